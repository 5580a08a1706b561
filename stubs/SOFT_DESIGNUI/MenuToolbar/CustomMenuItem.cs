// Stand-in for the vendor menu item SOFT_DESIGNUI.MenuToolbar.CustomMenuItem (library not available):
// a MenuItem that draws an optional icon (Bitmap) left of its text.
using System.Drawing;
using System.Windows.Forms;

namespace SOFT_DESIGNUI.MenuToolbar
{
    public class CustomMenuItem : MenuItem
    {
        private Image bitmap;

        /// <summary>
        /// Icône affichée à gauche du texte ; le dessin est pris en charge dès qu'elle est définie.
        /// </summary>
        public Image Bitmap
        {
            get { return bitmap; }
            set { bitmap = value; OwnerDraw = value != null; }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            Size s = TextRenderer.MeasureText(Text ?? "", SystemInformation.MenuFont);
            e.ItemWidth = s.Width + 24;
            e.ItemHeight = System.Math.Max(s.Height + 4, 20);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (bitmap != null)
                e.Graphics.DrawImage(bitmap, e.Bounds.Left + 2, e.Bounds.Top + (e.Bounds.Height - 16) / 2, 16, 16);
            Color c = Enabled ? e.ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, Text ?? "", SystemInformation.MenuFont, new Rectangle(e.Bounds.Left + 22, e.Bounds.Top, e.Bounds.Width - 22, e.Bounds.Height), c, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
