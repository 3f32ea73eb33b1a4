using System.Collections.Generic;

namespace ApiServerCommon.Models.API
{
    /// <summary>
    /// Dish; Pr and OldPr may be null, so a dish can appear without a price.
    /// </summary>
    public class MenuItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public string ImgUrl { get; set; }
        public double? OldPr { get; set; }
        public double? Pr { get; set; }
        public bool IsPromo { get; set; }
        public string Sku { get; set; }


        /// <summary>
        /// E.g. VOL, 9, LOV, Special, etc.
        /// </summary>
        public virtual ICollection<Badge> Badges { get; set; }

        /// <summary>
        /// Will hold variety of sections - population depends on menu.
        /// </summary>
        public virtual ICollection<MenuSection> Secs { get; set; }
    }
}
