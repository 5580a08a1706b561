/*
 * Holds five precomputed figures for one property: minimum, maximum, mean, standard deviation and
 * MKT. The class does no calculation of its own. Every figure starts as NaN, so an unassigned
 * value reads as NaN. Values come either all at once through the five-argument constructor or one
 * by one through the public setters.
 */
namespace Campagnes
{
    /// <summary>
    /// Classe pour stocker les statistiques d'une propriété 
    /// </summary>
    public class Statistiques
    {
        /// <summary>
        /// NaN marks a statistic that was never assigned; detecting it needs float.IsNaN, because
        /// NaN == NaN is false.
        /// </summary>
        private float _minimum = float.NaN, _maximum = float.NaN, _moyenne = float.NaN, _ecartType = float.NaN, _MKT = float.NaN;

        /// <summary>
        /// Minimum
        /// </summary>
        public float Minimum
        {
            get { return _minimum; }
            set { _minimum = value; }
        }

        /// <summary>
        /// Maximum
        /// </summary>
        public float Maximum
        {
            get { return _maximum; }
            set { _maximum = value; }
        }

        /// <summary>
        /// Moyenne
        /// </summary>
        public float Moyenne
        {
            get { return _moyenne; }
            set { _moyenne = value; }
        }
        /// <summary>
        /// Ecart type
        /// </summary>
        public float EcartType
        {
            get { return _ecartType; }
            set { _ecartType = value; }
        }
        /// <summary>
        /// Valeur moyenne de température. (MKT).
        /// </summary>
        public float MKT
        {
            get { return _MKT; }
            set { _MKT = value; }
        }
        
        public Statistiques() { }

        /// <summary>
        /// Chains to the parameterless constructor, then overwrites all five NaN defaults.
        /// Arguments are stored as given, with no check such as minimum ≤ maximum.
        /// </summary>
        public Statistiques(float mMinimum, float mMaximum, float mMoyenne, float eEcartType, float mMKT) : this()
        {
            this._minimum = mMinimum;
            this._maximum = mMaximum;
            this._moyenne = mMoyenne;
            this._ecartType = eEcartType;
            this._MKT = mMKT;
        }
    }
}
