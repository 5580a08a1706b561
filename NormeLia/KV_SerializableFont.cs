/*
 * Stores a font as its family name, size and style in public fields so XmlSerializer can write it.
 * It converts implicitly to and from Font, so either type can be assigned to the other, and null
 * converts to null in both directions.
 */
using System.Drawing;

namespace NormeLia
{
    /// <summary>
    /// Police enregistrable en XML dans les fichiers de thème (famille, taille, style).
    /// </summary>
    public class KV_SerializableFont
    {
        public string NomPolice = "Arial";
        public float Taille = 10;
        public FontStyle Style = FontStyle.Regular;

        public KV_SerializableFont()
        {
        }

        public KV_SerializableFont(Font police)
        {
            NomPolice = police.FontFamily.Name;
            Taille = police.Size;
            Style = police.Style;
        }

        public Font FontValue
        {
            // Every read creates a new Font, which the caller owns and has to dispose.
            get { return new Font(NomPolice, Taille, Style); }
        }

        public static implicit operator KV_SerializableFont(Font police)
        {
            return police == null ? null : new KV_SerializableFont(police);
        }

        public static implicit operator Font(KV_SerializableFont police)
        {
            return police == null ? null : police.FontValue;
        }
    }
}
