namespace ApiServerCommon.Models.API
{
    /// <summary>
    /// A menu language offered by a venue.
    /// </summary>
    public class Lang
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsRtl { get; set; }
    }
}
