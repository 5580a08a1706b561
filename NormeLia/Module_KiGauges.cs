using System.Drawing;

namespace NormeLia
{
    /// <summary>
    /// Enumérations et outils communs aux jauges et aux alarmes.
    /// </summary>
    public static class Module_KiGauges
    {
        public enum TypesJauges { simpleAfficheur, jaugeBarre, jaugeCirculaire, jaugeTournante }

        /// <summary>
        /// Valeur stockée dans GaugePeldaria._jaugeType ; l'ordre suit les listes du formulaire.
        /// </summary>
        public enum JaugeType { Simple = 0, Lineaire = 1, Circulaire = 2, Carroussel = 3, AlarmeCirculaire = 4, AlarmeRectangulaire = 5 }

        /// <summary>
        /// Position de la nervure, en quarts de bordure depuis l'intérieur (0 à 4).
        /// </summary>
        public enum Nervure { interne = 0, centre = 2 }

        public enum EtatVoyantAlarme { inactif, normal, alarmeFlash, alarmeBlink }

        public enum Orientations { horizontale = 0, verticale = 1 }

        public enum TypeContours { plein = 0, detoure = 1 }

        public enum ImagesAlarme { aucune = 0 }

        public enum CouleursImagesAlarme { black = 0 }

        public static StringFormat GetStringFormat(StringAlignment horizontal, StringAlignment vertical)
        {
            StringFormat format = new StringFormat();
            format.Alignment = horizontal;
            format.LineAlignment = vertical;
            return format;
        }
    }
}
