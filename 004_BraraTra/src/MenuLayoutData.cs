/*
 * Holds two decimal values and an untyped list of MenuListItem entries. Items are built from raw
 * image bytes, and ResetList disposes their images before it clears the list.
 */
using System.Collections;

namespace BraraTra
{
    public class MenuLayoutData
    {
        public decimal xPrezzo;
        public decimal xCoperto;
        public ArrayList xMenuList = new ArrayList();

        public MenuLayoutData()
        {

        }

        public void AddMenuListItem(string text,string subtext, decimal price, byte[] foto)
        {
            xMenuList.Add(new MenuListItem(text, subtext,price, foto));
        }

        public void ResetList()
        {
            // The list must hold only MenuListItem objects, because this loop casts every element
            // to that type.
            foreach (MenuListItem item in xMenuList)
                if (item.xFoto != null) item.xFoto.Dispose();
            xMenuList.Clear();
        }
    }
}
