// Stand-in for Mileria.GXW3.Standard.Managed, outside code that can't be had here: only the one
// member the dialog calls.
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Standard.Managed
{
    public static class FontSizeAdjustment
    {
        /// <summary>
        /// Gives the control the named font, keeping its size and style.
        /// </summary>
        public static void ChangeFontName(Control topControl, string fontName)
        {
            topControl.Font = new Font(fontName, topControl.Font.Size, topControl.Font.Style);
        }
    }
}
