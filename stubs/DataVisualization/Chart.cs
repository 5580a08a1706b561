// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's assembly throws
// NotImplementedException on Series.Add and ChartAreas.Add, so no chart can be built with it): a
// control that draws its first series as a pie, one slice per point (Y value, Color), each slice
// labelled with its Label where "#VALY" stands for the Y value. Only the members the program calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class DataPoint
    {
        public double[] YValues { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public string Label { get; set; } = "";

        public DataPoint(double xValue, double yValue)
        {
            YValues = new[] { yValue };
        }
    }

    public class Series
    {
        public List<DataPoint> Points { get; } = new List<DataPoint>();

        /* Attributs personnalisés (PieLabelStyle, PieLineColor...) ignorés : les étiquettes sont
           toujours dessinées à l'extérieur des parts */
        public string this[string nom]
        {
            set { }
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public List<Series> Series { get; } = new List<Series>();

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Series.Count == 0)
                return;
            double total = 0;
            foreach (DataPoint p in Series[0].Points)
                total += Math.Max(0, p.YValues[0]);
            int d = Math.Min(Width, Height) - 2 * (Font.Height + 8);
            if (total <= 0 || d <= 0)
                return;
            Rectangle r = new Rectangle((Width - d) / 2, (Height - d) / 2, d, d);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            float angle = -90;
            foreach (DataPoint p in Series[0].Points)
            {
                float balayage = (float)(Math.Max(0, p.YValues[0]) / total * 360);
                if (balayage <= 0)
                    continue;
                using (SolidBrush b = new SolidBrush(p.Color.IsEmpty ? ForeColor : p.Color))
                    e.Graphics.FillPie(b, r, angle, balayage);
                // Étiquette à l'extérieur de la part, au milieu de son arc
                double milieu = (angle + balayage / 2) * Math.PI / 180;
                string texte = (p.Label ?? "").Replace("#VALY", p.YValues[0].ToString());
                SizeF t = e.Graphics.MeasureString(texte, Font);
                float x = r.X + d / 2f + (float)Math.Cos(milieu) * (d / 2f + t.Width / 2 + 2) - t.Width / 2;
                float y = r.Y + d / 2f + (float)Math.Sin(milieu) * (d / 2f + t.Height / 2 + 2) - t.Height / 2;
                e.Graphics.DrawString(texte, Font, Brushes.Black, x, y);
                angle += balayage;
            }
        }
    }
}
