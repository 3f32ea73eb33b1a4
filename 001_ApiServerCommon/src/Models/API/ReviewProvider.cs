namespace ApiServerCommon.Models.API
{
    /// <summary>
    /// Review link; ImgUrl points at an image sized for 2x display.
    /// </summary>
    public class ReviewProvider
    {
        /// <summary>
        /// As being presented 2x -> 100px e.g. : /views/_mock_/google/100_d.png
        /// </summary>
        public string ImgUrl { get; set; }

        /// <summary>
        /// An url to the details
        /// </summary>
        public string Url { get; set; }
    }
}
