using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace NormeLia.Images
{
    /// <summary>
    /// Liste dessinée par le contrôle : chaque élément (nom d'un symbole d'alarme) est précédé,
    /// si withImage est vrai, de son symbole noir 32x32 pris dans les ressources KiGauges.Symboles.
    /// </summary>
    public class ComboBoxImage : ComboBox
    {
        public bool withImage = false;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                string texte = this.GetItemText(this.Items[e.Index]);
                Rectangle rectTexte = e.Bounds;
                if (withImage)
                {
                    Stream flux = Assembly.GetExecutingAssembly().GetManifestResourceStream("KiGauges.Symboles.s32x32." + texte + "_black.png");
                    if (flux != null)
                    {
                        using (Image symbole = Image.FromStream(flux))
                            e.Graphics.DrawImage(symbole, e.Bounds.X, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height);
                    }
                    rectTexte = new Rectangle(e.Bounds.X + e.Bounds.Height + 2, e.Bounds.Y, e.Bounds.Width - e.Bounds.Height - 2, e.Bounds.Height);
                }
                TextRenderer.DrawText(e.Graphics, texte, e.Font, rectTexte, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
