// Stand-in for the vendor control SOFT_DESIGNUI.DigitBox (library not available): four 7-segment
// digits whose segments the user switches on and off by clicking; Values[i] is the segment mask of
// digit i (bit 0 = top, then clockwise, bit 6 = middle). Segments drawn in Active/InactiveSegmentColor.
using System.Drawing;
using System.Windows.Forms;

namespace SOFT_DESIGNUI
{
    public class DigitBox : Control
    {
        public Color ActiveSegmentColor { get; set; } = Color.Black;
        public Color InactiveSegmentColor { get; set; } = Color.LightGray;
        public ushort[] Values { get; } = new ushort[4];

        public DigitBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /* Rectangle du segment s du chiffre d */
        private Rectangle Segment(int d, int s)
        {
            int l = Width / Values.Length, x = d * l + l / 6, w = l * 2 / 3, h = (Height - 4) / 2, e = System.Math.Max(2, l / 10);
            switch (s)
            {
                case 0: return new Rectangle(x, 2, w, e);
                case 1: return new Rectangle(x + w - e, 2, e, h);
                case 2: return new Rectangle(x + w - e, 2 + h, e, h);
                case 3: return new Rectangle(x, 2 + 2 * h - e, w, e);
                case 4: return new Rectangle(x, 2 + h, e, h);
                case 5: return new Rectangle(x, 2, e, h);
                default: return new Rectangle(x, 2 + h - e / 2, w, e);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Le segment cliqué change d'état avant que l'événement ne soit transmis
            for (int d = 0; d < Values.Length; d++)
            {
                for (int s = 0; s < 7; s++)
                {
                    Rectangle r = Segment(d, s);
                    r.Inflate(2, 2);
                    if (r.Contains(e.Location))
                    {
                        Values[d] ^= (ushort)(1 << s);
                        Invalidate();
                        base.OnMouseClick(e);
                        return;
                    }
                }
            }
            base.OnMouseClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            for (int d = 0; d < Values.Length; d++)
            {
                for (int s = 0; s < 7; s++)
                {
                    using (SolidBrush b = new SolidBrush((Values[d] & (1 << s)) != 0 ? ActiveSegmentColor : InactiveSegmentColor))
                    {
                        e.Graphics.FillRectangle(b, Segment(d, s));
                    }
                }
            }
        }
    }
}
