// Stand-in for the vendor control SOFT_DESIGNUI.ComboBox.ComboxBoxLineStyle (library not available):
// a ComboBox whose items are DashStyle names, each drawn as a line in that style.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SOFT_DESIGNUI.ComboBox
{
    public class ComboxBoxLineStyle : System.Windows.Forms.ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            DashStyle style;
            if (e.Index >= 0 && Enum.TryParse(Items[e.Index].ToString(), out style))
            {
                int y = e.Bounds.Top + e.Bounds.Height / 2;
                using (Pen p = new Pen(e.ForeColor, 2) { DashStyle = style })
                    e.Graphics.DrawLine(p, e.Bounds.Left + 4, y, e.Bounds.Right - 4, y);
            }
            e.DrawFocusRectangle();
        }
    }
}
