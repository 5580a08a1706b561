using System;

namespace Produits
{
    /// <summary>
    /// Plage de mesure ; NaN tant qu'elle n'est pas connue
    /// </summary>
    public class Plage
    {
        private float _minimum = float.NaN;
        private float _maximum = float.NaN;

        public float Minimum
        {
            get { return _minimum; }
            set { _minimum = value; }
        }

        public float Maximum
        {
            get { return _maximum; }
            set { _maximum = value; }
        }
    }
}
