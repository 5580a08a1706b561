/*
 * Paints a panel as two stacked vertical gradient bands: the upper one runs from
 * CouleurDegradeHaut1 to CouleurDegradeHaut2, and the lower one from CouleurDegradeBas1 to
 * CouleurDegradeBas2. OnResize splits the current height into the two band heights, and OnPaint
 * reads them to build the band rectangles and brushes. Each color setter repaints at once, so
 * color changes show without waiting for a resize.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows;

namespace Melredor.Controls
{
    public class CTRL_doubleBandeau : Panel
    {
        /// <summary>
        /// Band heights in pixels, set only by OnResize; they stay 0 until the control has been
        /// resized at least once.
        /// </summary>
        private int _hauteurDegrade1, _hauteurDegrade2;

        private Color _couleurDegradeHaut1 = Color.White;
        public Color CouleurDegradeHaut1
        {
            get
            {
                return _couleurDegradeHaut1;
            }
            set
            {
                _couleurDegradeHaut1 = value;
                // Refresh repaints synchronously, so the new color is visible immediately.
                Refresh();
            }
        }

        private Color _couleurDegradeHaut2 = Color.White;
        public Color CouleurDegradeHaut2
        {
            get
            {
                return _couleurDegradeHaut2;
            }
            set
            {
                _couleurDegradeHaut2 = value;
                Refresh();
            }
        }

        private Color _couleurDegradeBas1 = Color.White;
        public Color CouleurDegradeBas1
        {
            get
            {
                return _couleurDegradeBas1;
            }
            set
            {
                _couleurDegradeBas1 = value;
                Refresh();
            }
        }

        private Color _couleurDegradeBas2 = Color.White;
        public Color CouleurDegradeBas2
        {
            get
            {
                return _couleurDegradeBas2;
            }
            set
            {
                _couleurDegradeBas2 = value;
                Refresh();
            }
        }

        public CTRL_doubleBandeau()
        {
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect1 = new Rectangle(0, 0, this.Width, _hauteurDegrade1);
            // The lower band starts where the upper one ends, so the two never overlap.
            Rectangle rect2 = new Rectangle(0, _hauteurDegrade1, this.Width, _hauteurDegrade2);

            using (LinearGradientBrush bh = new LinearGradientBrush(rect1,
                   _couleurDegradeHaut1, _couleurDegradeHaut2, LinearGradientMode.Vertical))
            {
                using (LinearGradientBrush bb = new LinearGradientBrush(rect2,
                       _couleurDegradeBas1, _couleurDegradeBas2, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(bh, rect1);
                    e.Graphics.FillRectangle(bb, rect2);
                }
            }

        }



        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);

            // This is an 80/20 split with each part rounded separately; for a height of 101, 80.8
            // rounds to 81 and 20.2 to 20, filling all 101 pixels.
            _hauteurDegrade1 = Convert.ToInt32(this.Height * 0.8);
            _hauteurDegrade2 = Convert.ToInt32(this.Height * 0.2);
        }




    }
}
