using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace miravelLib
{
    public static class clsConvertType
    {
        /// <summary>The whole number in the box; 0 when it is empty or not a number.</summary>
        public static int ConvertToInteger(TextBox box)
        {
            int value;
            return int.TryParse(box.Text, out value) ? value : 0;
        }

        /// <summary>The number in the box; 0 when it is empty or not a number.</summary>
        public static double ConvertToDouble(TextBox box)
        {
            double value;
            return double.TryParse(box.Text, out value) ? value : 0;
        }
    }
}

namespace BraraTra
{
    /// <summary>The settings the user picks, kept in the registry (under Mono, ~/.mono/registry).</summary>
    public class MyGlobal
    {
        private const string Key = @"Software\MenuManager";

        public static MyGlobal CurrentSettings = new MyGlobal();

        public string MyPrinterDetail = Registry.CurrentUser.OpenSubKey(Key)?.GetValue("PrinterName") as string ?? "";

        public void MyGeneralSettingsSaveToRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
                key.SetValue("PrinterName", MyPrinterDetail);
        }
    }

    public static class Miravel
    {
        /// <summary>The printer that printing uses: the one chosen in frmPrinterSelect.</summary>
        public static string gPrinterName
        {
            get { return MyGlobal.CurrentSettings.MyPrinterDetail; }
        }
    }
}

namespace Miscellanea
{
    public static class Miscellanea
    {
        /// <summary>The price with two decimals, in the program's culture.</summary>
        public static string FormattaPrezzo(decimal price)
        {
            return price.ToString("N2", BraraTra.clsGlobal.m_Culture);
        }
    }
}

namespace Utility
{
    public static class CropImage
    {
        /// <summary>Draws the middle of the image that has the box's proportions, filling the box.</summary>
        public static void DrawCroppedImage(Graphics g, Image image, int x, int y, int width, int height)
        {
            if (width <= 0 || height <= 0)
                return;
            float scale = Math.Max((float)width / image.Width, (float)height / image.Height);
            float sourceWidth = width / scale, sourceHeight = height / scale;
            RectangleF source = new RectangleF((image.Width - sourceWidth) / 2, (image.Height - sourceHeight) / 2, sourceWidth, sourceHeight);
            g.DrawImage(image, new RectangleF(x, y, width, height), source, GraphicsUnit.Pixel);
        }
    }
}
