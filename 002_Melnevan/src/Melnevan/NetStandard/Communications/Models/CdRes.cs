namespace Melnevan.NetStandard.Communications.Models
{
    /// <summary>
    /// Answer envelope of the REST endpoints; Id holds an ApiBaseMessage code
    /// </summary>
    public class CdRes
    {
        public int Id { get; set; }
    }

    public class CdRes<T> : CdRes
    {
        public T Data { get; set; }
    }

    public enum ApiBaseMessage { Success = 1 }
}
