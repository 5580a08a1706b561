/*
 * Declares, inside the form class, a byte-backed enumeration of its eight window states, numbered
 * 1 to 8 in order.
 */
using Campagnes;
using Global;
using Protocoles;
using System.Windows.Forms;

namespace Melredor
{
    public partial class FRM_configurationAppareil : Form, FenetreMelredor
    {
        enum EtatsFenetre : byte
        {
            /// <summary>
            /// Starting at 1 leaves 0, the enum's default value, without a name.
            /// </summary>
            EtatAppareil = 1,
            EtatNavette,
            ConfigurationVoies,
            ConfigurationEnregistrement,
            ConfigurationRecapitulatif,
            MiseAJourAppareil,
            EffacerMemoireNavette,
            DateEtHeureAppareil,
        }
    }
}
