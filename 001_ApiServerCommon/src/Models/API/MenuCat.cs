using System.Collections.Generic;

namespace ApiServerCommon.Models.API
{
    public class MenuCat
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ImgUrl { get; set; }        
        public  List<MenuItem> Items { get; set; }

        
        /// <summary>
        /// Zero means no Biz return these. null means NoSense when doing top level call.
        /// </summary>
        public int? TotItms { get; set; }

        /// <summary>
        /// Page Number If we ever going to support client paging
        /// </summary> 
        public int Page { get; set; }
    }
}
