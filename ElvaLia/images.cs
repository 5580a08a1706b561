using System.Drawing;

namespace ElvaLia
{
    /// <summary>
    /// Icônes du menu contextuel. Les images d'origine manquent : ce sont des images vierges
    /// (16x16 transparentes) créées à la demande.
    /// </summary>
    internal static class images
    {
        private static Bitmap pVierge;

        private static Bitmap Vierge
        {
            get
            {
                if (pVierge == null)
                    pVierge = new Bitmap(16, 16, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                return pVierge;
            }
        }

        internal static Bitmap outils_black { get { return Vierge; } }
        internal static Bitmap chartlines_black { get { return Vierge; } }
        internal static Bitmap echelles_black { get { return Vierge; } }
        internal static Bitmap temps_black { get { return Vierge; } }
        internal static Bitmap affichage_black { get { return Vierge; } }
        internal static Bitmap note_black { get { return Vierge; } }
    }
}
