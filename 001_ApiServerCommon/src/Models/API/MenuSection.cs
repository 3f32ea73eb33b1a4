/*
 * Named group of section items, held in a menu item's Secs collection.
 */
using System.Collections.Generic;

namespace ApiServerCommon.Models.API
{
    public class MenuSection
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public  List<MenuSectionItem> Items { get; set; }
    }
}
