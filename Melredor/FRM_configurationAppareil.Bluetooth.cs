using System;
using SOFT_DESIGNUI.Switch;
using System.Windows.Forms;
using NormeLia;
using NormeLia.Gauges;
using Utilisateurs;
using Produits;
using Global;
using System.Windows.Forms.DataVisualization.Charting;
using Campagnes;
using Impressions;
using SOFT_DESIGNUI;
namespace Melredor
{
    /// <summary>
    /// Classe permettant de gérer la configuration des appareils connectés
    /// </summary>
    public partial class FRM_configurationAppareil : Form, FenetreMelredor
    {
        #region Evenements
        /// <summary>
        /// Evenement utilisé pour centrer la valeur sur le seuil mini
        /// </summary>
        private void DUD_seuilBas_Enter(object sender, EventArgs e)
        {
            // Entering or leaving the low threshold field sets the gauge's current value to the
            // first threshold.
            this.CKG_seuil.ValeurActuelle = this.CKG_seuil.ValeurSeuil1;
        }
        /// <summary>
        /// Evenement utilisé pour centrer la valeur sur le seuil maxi
        /// </summary>
        private void DUD_seuilHaut_Leave(object sender, EventArgs e)
        {
            // Leaving the high threshold field sets the gauge's current value to the second
            // threshold.
            this.CKG_seuil.ValeurActuelle = this.CKG_seuil.ValeurSeuil2;
        }
        /// <summary>
        /// Evenement utilisé pour centrer la valeur sur le seuil mini
        /// </summary>
        private void DUD_seuilBas_Leave(object sender, EventArgs e)
        {
            this.CKG_seuil.ValeurActuelle = this.CKG_seuil.ValeurSeuil1;
        }

        private void NUD_keyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                // Either '.' or ',' becomes the first character of the regional decimal separator,
                // so both keys type the separator the current culture expects.
                e.KeyChar = OptionsRegionales.SeparateurDecimal[0];
            }
        }
        /// <summary>
        /// Active ou désactive la saisie du code de protection du bluetooth
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SW_protegerBluetooth_Click(object sender, EventArgs e)
        {
            // All four code digits follow the protection switch, so none can be edited while
            // protection is off.
            NUD_pass1.Enabled = SW_protegerBluetooth.Etat;
            NUD_pass2.Enabled = SW_protegerBluetooth.Etat;
            NUD_pass3.Enabled = SW_protegerBluetooth.Etat;
            NUD_pass4.Enabled = SW_protegerBluetooth.Etat;
        }
        /// <summary>
        /// Active ou désactive le bluetooth de la campagne
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SW_activeBluetooth_Click(object sender, EventArgs e)
        {
            // The warning panel is shown only while Bluetooth is switched on.
            PNL_avertissementBluetooth.Visible = SW_activeBluetooth.Etat;

            // The campaign's Bluetooth flag is set before the duration is refreshed.
            _appareilConnecte.Campagne.BluetoothActiver = SW_activeBluetooth.Etat;

            //on réactualise la durée
            ActualiserDureeCampagne(true);
        }
        /// <summary>
        /// Active ou désactive la génération du pdf
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CHB_genPdf_CheckedChanged(object sender, EventArgs e)
        {
            // Only Kistock_2015_C70_C120 devices take this setting; for any other device the
            // checkbox changes nothing.
            if (_appareilConnecte is Kistock_2015_C70_C120)
            {
                (_appareilConnecte as Kistock_2015_C70_C120).ActiverGenerationPdf = CHB_genPdf.Checked;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
