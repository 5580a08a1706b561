// Stand-in for the FontCombo vendor control (not available): a ComboBox listing the installed
// font families, each drawn in its own typeface when the list is owner-drawn.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace FontCombo
{
    public class FontComboBox : ComboBox
    {
        private bool apercu = true;

        /// <summary>Remplit la liste avec les familles installées ; apercu : dessiner chaque nom dans sa police.</summary>
        public void Populate(bool apercu)
        {
            this.apercu = apercu;
            Items.Clear();
            using (InstalledFontCollection polices = new InstalledFontCollection())
            {
                foreach (FontFamily famille in polices.Families)
                    Items.Add(famille.Name);
            }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = Math.Max(e.ItemHeight, Font.Height + 4);
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                string nom = Items[e.Index].ToString();
                Font police = null;
                try { if (apercu) police = new Font(nom, Font.Size); } catch (ArgumentException) { }
                TextRenderer.DrawText(e.Graphics, nom, police ?? e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                if (police != null) police.Dispose();
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
