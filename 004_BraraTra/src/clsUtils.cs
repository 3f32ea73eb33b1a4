using System.Drawing;
using System.IO;

namespace BraraTra
{
    public static class clsUtils
    {
        /// <summary>The image stored in bytes; null for no bytes (a dish without a photo).</summary>
        public static Image ConvertByteToImage(byte[] data)
        {
            if (data == null || data.Length == 0)
                return null;
            return Image.FromStream(new MemoryStream(data));
        }
    }
}
