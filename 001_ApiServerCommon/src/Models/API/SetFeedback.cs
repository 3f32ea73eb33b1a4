namespace ApiServerCommon.Models.API
{
    public class SetFeedBack
    {        
        public int Id { get; set; }

        /// <summary>
        /// The value part of scale with 4 as max (enough not to over think the choose?) [or clicks on  a stars like]
        /// </summary>
        public byte Rate { get; set; }
    }
}
