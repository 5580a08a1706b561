using System;

namespace Campagnes
{
    /// <summary>
    /// Classe représentant les décalages horaires opérés lors d'une reprise anticipée depuis une pause
    /// </summary>
    public class DecalageHoraire
    {
        #region Propriétés
        private DateTime _dateDecalage;
        /// <summary>
        /// Propriété pour la date à laquelle le décalage à eu lieu
        /// </summary>
        public DateTime DateHeure
        {
            get
            {
                return _dateDecalage;
            }

            set
            {
                _dateDecalage = value;
            }
        }

        /// <summary>
        /// A shift in milliseconds stored in an int limits it to about 24.8 days (int.MaxValue / 86
        /// 400 000 ≈ 24.86).
        /// </summary>
        private int _decalage;
        /// <summary>
        /// Propriété pour le décalage en milisecondes
        /// </summary>
        public int Decalage
        {
            get
            {
                return _decalage;
            }

            set
            {
                _decalage = value;
            }
        }
        #endregion
        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public DecalageHoraire()
        {

        }
        #endregion
    }
}
