// Stand-in for the vendor control SOFT_DESIGNUI.ComboBox.ComboxBoxLineWidth (library not available):
// a ComboBox whose items are line widths, each drawn as a line of that width.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SOFT_DESIGNUI.ComboBox
{
    public class ComboxBoxLineWidth : System.Windows.Forms.ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                float largeur = Convert.ToSingle(Items[e.Index]);
                int y = e.Bounds.Top + e.Bounds.Height / 2;
                using (Pen p = new Pen(e.ForeColor, largeur))
                    e.Graphics.DrawLine(p, e.Bounds.Left + 4, y, e.Bounds.Right - 4, y);
            }
            e.DrawFocusRectangle();
        }
    }
}
