namespace ApiServerCommon.Models.API
{
    /// <summary>
    /// Contact request body; every field may be left null.
    /// </summary>
    public class Contact
    {
        /// <summary>
        /// Optional
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        public string Tel { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        public string Msg { get; set; }
    }
}
