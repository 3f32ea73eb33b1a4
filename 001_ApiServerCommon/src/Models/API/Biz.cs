/*
 * Data shape for one business: identifier, display strings, flags, coordinates, review provider
 * links and menu categories.
 */
using System.Collections.Generic;

namespace ApiServerCommon.Models.API
{
    public class Biz
    {
        public int Id { get; set; }
        public string ClTxt { get; set; }        
        public string Curr { get; set; }
        public string ClBg { get; set; }
        public string ImgBg { get; set; }
        public string ImgLogo { get; set; }
        public bool HasServices { get; set; }
        public bool HasImgs { get; set; }


        public double Longi { get; set; }
        public double Lati { get; set; }
      
        /// <summary>
        /// Nothing here initializes this list, so it stays null until set.
        /// </summary>
        public List<ReviewProvider> Reviews { get; set; }

        /// <summary>
        /// Each category nests menu items, which nest sections and section items, forming the menu
        /// tree.
        /// </summary>
        public List<MenuCat> Cats { get; set; }
    }
}
