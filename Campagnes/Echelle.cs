using System;

namespace Campagnes
{
    /// <summary>
    /// Classe décrivant les échelles des graphiques
    /// </summary>
    public class Echelle
    {
        #region Propriétés
        /// <summary>
        /// -1 means the scale is not yet linked to any Y axis.
        /// </summary>
        private int _index = -1;
        /// <summary>
        /// Propriété pour l'index de l'axe Y lié à l'échelle actuelle
        /// </summary>
        public int Index
        {
            get
            {
                return _index;
            }

            set
            {
                _index = value;
            }
        }

        private bool _echelleDedie;
        /// <summary>
        /// Propriété pour savoir si l'échelle associée est dédiée
        /// </summary>
        public bool EchelleDedie
        {
            get
            {
                return _echelleDedie;
            }

            set
            {
                _echelleDedie = value;
            }
        }

        private System.Drawing.Color _couleur = System.Drawing.Color.Black;
        /// <summary>
        /// Propriété pour la couleur de l'échelle associée
        /// </summary>
        public System.Drawing.Color Couleur
        {
            get
            {
                return _couleur;
            }

            set
            {
                _couleur = value;
            }
        }

        private bool _quadrillage;
        /// <summary>
        /// Propriété pour savoir si on affiche le quadrillage
        /// </summary>
        public bool Quadrillage
        {
            get
            {
                return _quadrillage;
            }

            set
            {
                _quadrillage = value;
            }
        }

        /// <summary>
        /// NaN marks the bound as unset. Test it with float.IsNaN, because NaN == NaN is false.
        /// </summary>
        private float _maximum = float.NaN;
        /// <summary>
        /// Propriété pour la valeur maximum de l'échelle associée
        /// </summary>
        public float Maximum
        {
            get
            {
                return _maximum;
            }

            set
            {
                _maximum = value;
            }
        }

        /// <summary>
        /// Unset is also NaN here; the bounds are not checked against each other, so Minimum may
        /// exceed Maximum.
        /// </summary>
        private float _minimum = float.NaN;
        /// <summary>
        /// Propriété pour la valeur minimum de l'échelle associée
        /// </summary>
        public float Minimum
        {
            get
            {
                return _minimum;
            }

            set
            {
                _minimum = value;
            }
        }

        private bool _intervalleAuto;
        /// <summary>
        /// Propriété pour savoir si l'intervalle est automatique pour l'échelle associée
        /// </summary>
        public bool IntervalleAuto
        {
            get
            {
                return _intervalleAuto;
            }

            set
            {
                _intervalleAuto = value;
            }
        }

        private int _nombreSousDivision;
        /// <summary>
        /// Propriété pour savoir combien de sous division il y a en plus des flèches pour l'axe
        /// </summary>
        public int NombreSousDivision
        {
            get
            {
                return _nombreSousDivision;
            }

            set
            {
                _nombreSousDivision = value;
            }
        }

        /// <summary>
        /// NaN until a value is assigned; the same float.IsNaN test applies.
        /// </summary>
        private float _intervalle = float.NaN;
        /// <summary>
        /// Propriété pour la valeur de l'intervalle automatique 
        /// </summary>
        public float Intervalle
        {
            get
            {
                return _intervalle;
            }

            set
            {
                _intervalle = value;
            }
        }
        #endregion
    }
}
