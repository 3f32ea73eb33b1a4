using System;
namespace Melnevan.NetStandard.Communications.Rest
{
    /// <summary>
    /// Credentials sent to the token endpoint, and the token it hands back
    /// </summary>
    public class CdToken
    {
        public string Usr { get; set; }
        public string Pwd { get; set; }
        public string Data { get; set; }
        public DateTime ExpDate { get; set; }
    }
}
