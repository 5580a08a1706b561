// Stand-in for the vendor control SOFT_DESIGNUI.MenuToolbar.HoverButtonBand (library not available):
// a Panel painted with a two-part vertical gradient (top and bottom halves) and a double border.
using System.Drawing;
using System.Windows.Forms;

namespace SOFT_DESIGNUI.MenuToolbar
{
    public class HoverButtonBand : System.Windows.Forms.Panel
    {
        public Color BackColorTop1 { get; set; } = Color.White;
        public Color BackColorTop2 { get; set; } = Color.Gainsboro;
        public Color BackColorBottom1 { get; set; } = Color.Gainsboro;
        public Color BackColorBottom2 { get; set; } = Color.Silver;
        public Color BorderInsideColor { get; set; } = Color.White;
        public Color BorderNormalColor { get; set; } = Color.Gray;

        public HoverButtonBand()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Width < 2 || Height < 2)
                return;
            DesignModule.RemplirDeuxDegrades(e.Graphics, Width, Height, BackColorTop1, BackColorTop2, BackColorBottom1, BackColorBottom2);
            if (BackgroundImage != null)
                e.Graphics.DrawImage(BackgroundImage, ClientRectangle);
            using (Pen p = new Pen(BorderNormalColor))
                e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            using (Pen p = new Pen(BorderInsideColor))
                e.Graphics.DrawRectangle(p, 1, 1, Width - 3, Height - 3);
        }
    }
}
