// Stand-in glue for PDFsharp (Core build): serves the machine's DejaVu Sans (Debian fonts-dejavu-core)
// for every font family, the italic styles being simulated.
using System.IO;
using PdfSharp.Fonts;

namespace KiPrint
{
    internal class ResolveurPolices : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string fFamille, bool gGras, bool iItalique)
        {
            return new FontResolverInfo(gGras ? "DejaVuSans-Bold" : "DejaVuSans", false, iItalique);
        }

        public byte[] GetFont(string nNom)
        {
            return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + nNom + ".ttf");
        }
    }
}
