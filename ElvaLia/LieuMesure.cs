/*
 * Holds one measurement location: a name, a done flag, and an initial and a modified pair of
 * theoretical value and tolerance. Each value has a plain get/set property with no checks.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ElvaLia
{
    /// <summary>
    /// Description résumée de LieuMesure.
    /// </summary>
    public class LieuMesure
    {
        #region variables de membres
        private string p_LieuNom;
        private float p_LieuValeurTheoriqueInit;
        private float p_LieuToleranceInit;
        private float p_LieuValeurTheoriqueModif;
        private float p_LieuToleranceModif;
        #endregion variables de membres
        #region propriétés
        public string NomLieu
        {
            get { return p_LieuNom; }
            set { p_LieuNom = value; }
        }
        public bool LieuEffectue
        {
            get { return p_LieuEffectue; }
            set { p_LieuEffectue = value; }
        }

        /// <summary>
        /// The initial and modified values are stored separately; setting one never changes the
        /// other.
        /// </summary>
        public float ValeurTheoriqueInitiale
        {
            get { return p_LieuValeurTheoriqueInit; }
            set { p_LieuValeurTheoriqueInit = value; }
        }
        public float ToleranceInitiale
        {
            get { return p_LieuToleranceInit; }
            set { p_LieuToleranceInit = value; }
        }
        public float ValeurTheoriqueModifiee
        {
            get { return p_LieuValeurTheoriqueModif; }
            set { p_LieuValeurTheoriqueModif = value; }
        }
        public float ToleranceModifiee
        {
            get { return p_LieuToleranceModif; }
            set { p_LieuToleranceModif = value; }
        }
        #endregion propriétés

        /// <summary>
        /// Starts true, so a new location counts as done until set otherwise. The float fields
        /// start at 0 and the name starts at null.
        /// </summary>
        private bool p_LieuEffectue = true;

        public LieuMesure()
        {
        }
    }



}
