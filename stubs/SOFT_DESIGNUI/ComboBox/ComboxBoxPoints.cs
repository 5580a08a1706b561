// Stand-in for the vendor control SOFT_DESIGNUI.ComboBox.ComboxBoxPoints (library not available):
// a ComboBox whose items are point style names, each drawn as its marker shape.
using System.Drawing;
using System.Windows.Forms;

namespace SOFT_DESIGNUI.ComboBox
{
    public class ComboxBoxPoints : System.Windows.Forms.ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                int t = System.Math.Min(e.Bounds.Height - 6, 10);
                int x = e.Bounds.Left + (e.Bounds.Width - t) / 2, y = e.Bounds.Top + (e.Bounds.Height - t) / 2;
                Rectangle r = new Rectangle(x, y, t, t);
                Point[] losange = { new Point(x + t / 2, y), new Point(x + t, y + t / 2), new Point(x + t / 2, y + t), new Point(x, y + t / 2) };
                using (SolidBrush b = new SolidBrush(e.ForeColor))
                using (Pen p = new Pen(e.ForeColor, 2))
                {
                    switch (Items[e.Index].ToString())
                    {
                        case "FullCercle": e.Graphics.FillEllipse(b, r); break;
                        case "FullCarre": e.Graphics.FillRectangle(b, r); break;
                        case "Croix": e.Graphics.DrawLine(p, x + t / 2, y, x + t / 2, y + t); e.Graphics.DrawLine(p, x, y + t / 2, x + t, y + t / 2); break;
                        case "X": e.Graphics.DrawLine(p, x, y, x + t, y + t); e.Graphics.DrawLine(p, x, y + t, x + t, y); break;
                        case "EmptyCercle": e.Graphics.DrawEllipse(p, r); break;
                        case "EmptyCarre": e.Graphics.DrawRectangle(p, r); break;
                        case "FullLosange": e.Graphics.FillPolygon(b, losange); break;
                        case "EmptyLosange": e.Graphics.DrawPolygon(p, losange); break;
                    }
                }
            }
            e.DrawFocusRectangle();
        }
    }
}
