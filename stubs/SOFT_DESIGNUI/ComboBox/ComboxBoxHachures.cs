// Stand-in for the vendor control SOFT_DESIGNUI.ComboBox.ComboxBoxHachures (library not available):
// a ComboBox listing the HatchStyle values, each drawn as a hatched sample.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace SOFT_DESIGNUI.ComboBox
{
    public class ComboxBoxHachures : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Remplit la liste avec les styles de hachure (sans les doublons Min/Max de l'énumération).
        /// </summary>
        public void RemplitCombobox()
        {
            Items.Clear();
            foreach (HatchStyle h in Enum.GetValues(typeof(HatchStyle)).Cast<HatchStyle>().Distinct())
                Items.Add(h);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && Items[e.Index] is HatchStyle)
            {
                Rectangle r = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
                using (HatchBrush b = new HatchBrush((HatchStyle)Items[e.Index], ForeColor, BackColor))
                    e.Graphics.FillRectangle(b, r);
                e.Graphics.DrawRectangle(Pens.Gray, r);
            }
            e.DrawFocusRectangle();
        }
    }
}
