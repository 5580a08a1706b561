// Stand-in for PrintTableTool and structs.MiseEnPage of the KiPrint print library (the maker's, not
// available): prints a DataGridView over as many pages as needed, by row bands and, when the
// columns are wider than the page, by column bands that repeat the fixed columns.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using KiPrint.structs;

namespace KiPrint.structs
{
    /// <summary>
    /// Géométrie de la page, dans l'unité de la surface de dessin.
    /// </summary>
    public struct MiseEnPage
    {
        public float hauteurPage;
        public float largeurPage;
        public float margeBottom;
        public float margeLeft;
        public float margeRight;
        public float margeTop;
        public float hauteurHeader;
        public float hauteurLine;
    }
}

namespace KiPrint
{
    public class PrintTableTool
    {
        public MiseEnPage miseEnPage;
        public bool finDtPrint;
        /// <summary>Première colonne de la bande suivante, 0 quand la bande de lignes est finie.</summary>
        public int indexDtColumn;
        /// <summary>Première ligne de la bande en cours.</summary>
        public int indexDtLine;
        public DataGridView TableToPrint;
        public Font fontTabHeader;
        public Font fontTabCell;
        public Color couleurTexteEntete;
        public Color couleurFondEntete;
        public Color couleurFondLigneAlterne;
        public bool forceLineBackColors;
        public bool useLineBackColors;
        public bool useCustomHeaderColors;
        public bool useGridLine;
        public List<int> largeursColonnes = new List<int>();
        public List<int> colonnesFixes = new List<int>();

        public PrintTableTool(MiseEnPage mMiseEnPage)
        {
            miseEnPage = mMiseEnPage;
        }

        /// <summary>
        /// Revient à la première bande de colonnes ; la ligne et la fin de tableau restent à la
        /// charge de l'appelant.
        /// </summary>
        public void ResetIndexPage()
        {
            indexDtColumn = 0;
        }

        /// <summary>
        /// Imprime, à partir de indexDtLine, les lignes qui tiennent entre le haut (marge haute +
        /// hauteurAuDessus + decalageY) et le bas (page - marge basse - hauteurEnDessous), pour la
        /// bande de colonnes qui commence à indexDtColumn, puis avance les index.
        /// </summary>
        public void ImprimerPageTableau(KiGraphics gGraphics, int hauteurAuDessus, int hauteurEnDessous, int decalageY)
        {
            List<DataGridViewRow> lignes = TableToPrint.Rows.Cast<DataGridViewRow>().Where(l => !l.IsNewRow).ToList();
            List<int> colonnes = colonnesFixes.Where(c => c < TableToPrint.Columns.Count && TableToPrint.Columns[c].Visible).ToList();
            float largeurDispo = miseEnPage.largeurPage - miseEnPage.margeLeft - miseEnPage.margeRight;
            float largeurTableau = colonnes.Sum(c => Largeur(c));
            bool colonneAjoutee = false;
            int colonne = indexDtColumn;

            // Bande de colonnes : au moins une colonne non fixe, puis tant qu'elles tiennent.
            for (; colonne < TableToPrint.Columns.Count; colonne++)
            {
                if (colonnesFixes.Contains(colonne) || !TableToPrint.Columns[colonne].Visible)
                {
                    continue;
                }
                if (colonneAjoutee && largeurTableau + Largeur(colonne) > largeurDispo)
                {
                    break;
                }
                colonnes.Add(colonne);
                largeurTableau += Largeur(colonne);
                colonneAjoutee = true;
            }
            bool resteColonnes = Enumerable.Range(colonne, Math.Max(0, TableToPrint.Columns.Count - colonne))
                                           .Any(c => !colonnesFixes.Contains(c) && TableToPrint.Columns[c].Visible);

            float y = miseEnPage.margeTop + hauteurAuDessus + decalageY;
            float bas = miseEnPage.hauteurPage - miseEnPage.margeBottom - hauteurEnDessous;
            int nbLignes = Math.Min(lignes.Count - indexDtLine,
                                    Math.Max(1, (int)((bas - y - miseEnPage.hauteurHeader) / miseEnPage.hauteurLine)));

            // En-tête
            float x = miseEnPage.margeLeft;
            foreach (int c in colonnes)
            {
                Color texte = TableToPrint.Columns[c].HeaderCell.Style.ForeColor;
                if (useCustomHeaderColors || texte.IsEmpty)
                {
                    texte = couleurTexteEntete;
                }
                DessinerCellule(gGraphics, TableToPrint.Columns[c].HeaderText, fontTabHeader, texte, couleurFondEntete,
                                x, y, Largeur(c), miseEnPage.hauteurHeader);
                x += Largeur(c);
            }

            // Lignes
            float yLigne = y + miseEnPage.hauteurHeader;
            for (int l = indexDtLine; l < indexDtLine + nbLignes; l++, yLigne += miseEnPage.hauteurLine)
            {
                x = miseEnPage.margeLeft;
                foreach (int c in colonnes)
                {
                    DataGridViewCell cellule = lignes[l].Cells[c];
                    Color fond = (useLineBackColors && l % 2 == 1) ? couleurFondLigneAlterne : Color.Empty;
                    if (!forceLineBackColors && !cellule.Style.BackColor.IsEmpty)
                    {
                        fond = cellule.Style.BackColor;
                    }
                    Color texte = !cellule.Style.ForeColor.IsEmpty ? cellule.Style.ForeColor : TableToPrint.DefaultCellStyle.ForeColor;
                    object valeur = cellule.Value == null ? TableToPrint.DefaultCellStyle.NullValue : cellule.FormattedValue;
                    DessinerCellule(gGraphics, Convert.ToString(valeur), fontTabCell, texte, fond,
                                    x, yLigne, Largeur(c), miseEnPage.hauteurLine);
                    x += Largeur(c);
                }
            }

            if (useGridLine)
            {
                using (Pen stylo = new Pen(Color.Gray, 1))
                {
                    int gauche = (int)miseEnPage.margeLeft, droite = (int)(miseEnPage.margeLeft + largeurTableau);
                    gGraphics.DrawLine(stylo, gauche, (int)y, droite, (int)y);
                    for (float yTrait = y + miseEnPage.hauteurHeader; yTrait <= yLigne + 0.5f; yTrait += miseEnPage.hauteurLine)
                    {
                        gGraphics.DrawLine(stylo, gauche, (int)yTrait, droite, (int)yTrait);
                    }
                    x = miseEnPage.margeLeft;
                    gGraphics.DrawLine(stylo, (int)x, (int)y, (int)x, (int)yLigne);
                    foreach (int c in colonnes)
                    {
                        x += Largeur(c);
                        gGraphics.DrawLine(stylo, (int)x, (int)y, (int)x, (int)yLigne);
                    }
                }
            }

            // Bande de colonnes suivante sur les mêmes lignes, sinon bande de lignes suivante.
            if (resteColonnes)
            {
                indexDtColumn = colonne;
            }
            else
            {
                indexDtColumn = 0;
                indexDtLine += nbLignes;
                finDtPrint = indexDtLine >= lignes.Count;
            }
        }

        private float Largeur(int iColonne)
        {
            return iColonne < largeursColonnes.Count ? largeursColonnes[iColonne] : 100;
        }

        private static void DessinerCellule(KiGraphics gGraphics, string tTexte, Font fPolice, Color cTexte, Color cFond,
                                            float x, float y, float largeur, float hauteur)
        {
            Rectangle zone = new Rectangle((int)x, (int)y, (int)largeur, (int)hauteur);
            if (!cFond.IsEmpty)
            {
                using (SolidBrush fond = new SolidBrush(cFond))
                {
                    gGraphics.FillRectangle(fond, zone);
                }
            }
            using (SolidBrush pinceau = new SolidBrush(cTexte.IsEmpty ? Color.Black : cTexte))
            using (StringFormat format = new StringFormat())
            {
                format.LineAlignment = StringAlignment.Center;
                zone.Inflate(-2, 0);
                gGraphics.DrawString(tTexte, fPolice, pinceau, zone, format);
            }
        }
    }
}
