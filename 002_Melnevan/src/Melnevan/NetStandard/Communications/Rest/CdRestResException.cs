/*
 * Exception carrying Id, SupportId and Msg, filled from a JSON response body.
 */
using System;
namespace Melnevan.NetStandard.Communications.Rest
{
    public class CdRestResException : Exception
    {
        public int Id { get; set; }
        public long SupportId { get; set; }
        public string Msg { get; set; }
    }
}
