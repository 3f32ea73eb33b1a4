namespace ApiServerCommon.Models.API
{
    /// <summary>
    /// Waiter or bill call; ServTyp values 1 and 2 travel as integers, so keep them.
    /// </summary>
    public class BizService
    {
        public string Guid { get; set; }
        public ServiceType ServTyp { get; set; }
    }

    public enum ServiceType : int
    {
        /// <summary>
        /// Just ping
        /// </summary>
        Waiter = 1,

        /// <summary>
        /// Ask for bill
        /// </summary>
        Bill = 2,
    }
}
