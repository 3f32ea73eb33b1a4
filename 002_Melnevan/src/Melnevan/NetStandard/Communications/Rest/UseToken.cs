namespace Melnevan.NetStandard.Communications.Rest
{
    /// <summary>
    /// Which token a request carries: the internal one, an external JWT, or none
    /// </summary>
    public enum UseToken { Internal, External, None }
}
