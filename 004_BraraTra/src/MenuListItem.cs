/*
 * One menu entry: two strings, a price, and an Image that the constructor builds from the given
 * bytes with clsUtils.ConvertByteToImage.
 */
using System.Drawing;
namespace BraraTra
{
    public class MenuListItem
    {
        public string xText;
        public string  xSubText;
        public decimal xPrice;
        public Image xFoto;

        public MenuListItem(string text,string subtext, decimal price, byte[] foto)
        {
            xText = text;
            xSubText = subtext;
            xPrice = price;
            xFoto = clsUtils.ConvertByteToImage(foto);
        }
    }
}
