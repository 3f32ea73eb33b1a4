/*
 * Event data that carries one Image reference, stored in a public field.
 */
using System;
using System.Drawing;

namespace zaldaRex
{
    public class ImageSelectedEventArgs:EventArgs
    {
        public Image _Image;

        public ImageSelectedEventArgs(Image img)
        {
            _Image = img;
        }
    }
}
