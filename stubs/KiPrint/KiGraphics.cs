// Stand-in for KiGraphics of the KiPrint print library (the maker's, not available): one drawing
// surface over a System.Drawing.Graphics (printer, preview) or a PDFsharp XGraphics (PDF export).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace KiPrint
{
    /// <summary>
    /// Support de sortie : PDF ou graphique GDI (imprimante, aperçu).
    /// </summary>
    public enum KiPrintSupport
    {
        Pdf,
        PrinterGraphics,
        Physique = PrinterGraphics,
        kiScreen = PrinterGraphics
    }

    public class KiGraphics
    {
        /// <summary>
        /// Graphique GDI de l'imprimante ou de l'aperçu, null pour un PDF.
        /// </summary>
        public Graphics graphicsGDI;

        private XGraphics _graphicsPdf;

        static KiGraphics()
        {
            // PDFsharp finds no system font on Mono/Linux without a resolver.
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new ResolveurPolices();
            }
        }

        public KiGraphics(Graphics gGraphics)
        {
            graphicsGDI = gGraphics;
        }

        public KiGraphics(XGraphics gGraphics)
        {
            _graphicsPdf = gGraphics;
        }

        public KiPrintSupport PrintSupport
        {
            get { return graphicsGDI != null ? KiPrintSupport.PrinterGraphics : KiPrintSupport.Pdf; }
        }

        public SmoothingMode SmoothingMode
        {
            set { if (graphicsGDI != null) graphicsGDI.SmoothingMode = value; }
        }

        public TextRenderingHint TextRenderingHint
        {
            set { if (graphicsGDI != null) graphicsGDI.TextRenderingHint = value; }
        }

        public SizeF MeasureString(string tTexte, Font fPolice)
        {
            if (graphicsGDI != null)
            {
                return graphicsGDI.MeasureString(tTexte, fPolice);
            }
            XSize taille = _graphicsPdf.MeasureString(tTexte, PolicePdf(fPolice));
            return new SizeF((float)taille.Width, (float)taille.Height);
        }

        /// <summary>
        /// Ecrit le texte coupé en lignes dans le rectangle, aligné selon le format.
        /// </summary>
        public void DrawString(string tTexte, Font fPolice, Brush bPinceau, Rectangle rZone, StringFormat fFormat)
        {
            if (graphicsGDI != null)
            {
                graphicsGDI.DrawString(tTexte, fPolice, bPinceau, rZone, fFormat);
                return;
            }

            XFont police = PolicePdf(fPolice);
            double hauteurLigne = police.GetHeight();
            List<string> lignes = CouperLignes(tTexte ?? "", police, rZone.Width);
            // The lines kept are those the rectangle holds at least half of, at least one.
            int nbLignes = Math.Max(1, Math.Min(lignes.Count, (int)(rZone.Height / hauteurLigne + 0.5)));
            double y = rZone.Y;

            if (fFormat.LineAlignment == StringAlignment.Center)
            {
                y += (rZone.Height - nbLignes * hauteurLigne) / 2;
            }
            else if (fFormat.LineAlignment == StringAlignment.Far)
            {
                y += rZone.Height - nbLignes * hauteurLigne;
            }

            XStringFormat format = new XStringFormat();
            format.Alignment = (XStringAlignment)fFormat.Alignment;
            format.LineAlignment = XLineAlignment.Near;

            for (int i = 0; i < nbLignes; i++, y += hauteurLigne)
            {
                _graphicsPdf.DrawString(lignes[i], police, new XSolidBrush(CouleurPdf(bPinceau)),
                                        new XRect(rZone.X, y, rZone.Width, hauteurLigne), format);
            }
        }

        public void DrawLine(Pen pStylo, int x1, int y1, int x2, int y2)
        {
            if (graphicsGDI != null)
            {
                graphicsGDI.DrawLine(pStylo, x1, y1, x2, y2);
                return;
            }
            XPen stylo = new XPen(XColor.FromArgb(pStylo.Color.ToArgb()), pStylo.Width);
            if (pStylo.DashStyle != DashStyle.Custom)
            {
                stylo.DashStyle = (XDashStyle)pStylo.DashStyle;
            }
            _graphicsPdf.DrawLine(stylo, x1, y1, x2, y2);
        }

        public void DrawImage(Image iImage, Rectangle rZone)
        {
            if (graphicsGDI != null)
            {
                graphicsGDI.DrawImage(iImage, rZone);
                return;
            }
            MemoryStream flux = new MemoryStream();
            iImage.Save(flux, ImageFormat.Png);
            flux.Position = 0;
            _graphicsPdf.DrawImage(XImage.FromStream(flux), rZone.X, rZone.Y, rZone.Width, rZone.Height);
        }

        public void FillRectangle(Brush bPinceau, Rectangle rZone)
        {
            if (graphicsGDI != null)
            {
                graphicsGDI.FillRectangle(bPinceau, rZone);
                return;
            }
            _graphicsPdf.DrawRectangle(new XSolidBrush(CouleurPdf(bPinceau)), rZone.X, rZone.Y, rZone.Width, rZone.Height);
        }

        /// <summary>
        /// Panels name zones of the page for the print editor; the stand-in draws without them.
        /// </summary>
        public void AddPanel(string nNom, int x, int y)
        {
        }

        public void SetCurrentPanel(string nNom)
        {
        }

        private static XFont PolicePdf(Font fPolice)
        {
            return new XFont(fPolice.Name, fPolice.SizeInPoints, (XFontStyleEx)fPolice.Style);
        }

        private static XColor CouleurPdf(Brush bPinceau)
        {
            SolidBrush pinceau = bPinceau as SolidBrush;
            return XColor.FromArgb(pinceau != null ? pinceau.Color.ToArgb() : Color.Black.ToArgb());
        }

        /// <summary>
        /// Coupe le texte en lignes qui tiennent dans la largeur : aux retours à la ligne, aux
        /// espaces, et dans un mot trop long pour la largeur.
        /// </summary>
        private List<string> CouperLignes(string tTexte, XFont fPolice, double dLargeur)
        {
            List<string> lignes = new List<string>();

            foreach (string paragraphe in tTexte.Replace("\r\n", "\n").Split('\n'))
            {
                string ligne = "";
                foreach (string mot in paragraphe.Split(' '))
                {
                    string essai = ligne.Length == 0 ? mot : ligne + " " + mot;
                    if (ligne.Length > 0 && _graphicsPdf.MeasureString(essai, fPolice).Width > dLargeur)
                    {
                        lignes.Add(ligne);
                        essai = mot;
                    }
                    while (essai.Length > 1 && _graphicsPdf.MeasureString(essai, fPolice).Width > dLargeur)
                    {
                        int n = essai.Length - 1;
                        while (n > 1 && _graphicsPdf.MeasureString(essai.Substring(0, n), fPolice).Width > dLargeur)
                        {
                            n--;
                        }
                        lignes.Add(essai.Substring(0, n));
                        essai = essai.Substring(n);
                    }
                    ligne = essai;
                }
                lignes.Add(ligne);
            }
            return lignes;
        }
    }
}
