/*
 * Switches the device configuration window between its screens and fills in the connected device's
 * information panel. ChangerEtatFenetre first hides and deselects every navigation button and
 * stops the measurement timer. It then brings forward the panels of the target state, sets their
 * translated titles and button labels, shows only the buttons that state offers, and stores the
 * state in _etatActuel. ActualiserInformationsAppareil reads _appareilConnecte and turns its
 * battery level, identity, firmware, display mode and class into labels, switches and pictures. It
 * dereferences _appareilConnecte without a check, so a device must already be set when it is
 * called.
 */
namespace Melredor
{
    using ElvaLia;
    using Global;
    using Produits;
    using SOFT_DESIGNUI.Label;
    using SOFT_DESIGNUI.Panel;
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class FRM_configurationAppareil : Form, FenetreMelredor
    {
        /// <summary>
        /// Works as reset-then-apply: every state begins from the same blank set of buttons, so a
        /// case only lists what it turns on. A value that matches no case leaves the window with
        /// every button hidden, but it is still stored as the current state.
        /// </summary>
        private void ChangerEtatFenetre(EtatsFenetre nNouvelleEtat)
        {
            // Paired with ResumeLayout at the end, so the dozens of visibility changes cause one
            // layout pass and no visible flicker.
            this.SuspendLayout();
            // Next must be re-enabled here because the summary step can disable it when battery
            // capacity is too low. Without this line, every later screen would inherit a disabled
            // Next.
            this.BTN_suivant.Enabled = true;
            this.BTN_suivant.Visible = false;
            this.BTN_precedent.Visible = false;
            this.BTN_chargerConfig.Visible = false;
            this.BTN_voies.Selected = false;
            this.BTN_enregistrement.Selected = false;
            this.BTN_recapitulatif.Selected = false;
            this.BTN_retour.Visible = false;
            this.BTN_enregistrement.Visible = false;
            this.BTN_voies.Visible = false;
            this.BTN_recapitulatif.Visible = false;
            this.BTN_etat.Selected = false;
            this.BTN_Decharger.Visible = false;
            this.BTN_configuration.Selected = false;
            this.BTN_majAppareil.Selected = false;
            this.BTN_effacerMemoire.Selected = false;
            this.BTN_dateHeure.Selected = false;
            this.BTN_etat.Visible = false;
            this.BTN_configuration.Visible = false;
            this.BTN_majAppareil.Visible = false;
            this.BTN_nouvelleConfig.Visible = false;
            this.BTN_effacerMemoire.Visible = false;
            this.BTN_dateHeure.Visible = false;
            this.BTN_enregistrerConfig.Visible = false;
            // The timer is off by default and only the device state screen turns it back on, so
            // leaving that screen always stops the periodic measurements.
            this.TIM_mesures.Enabled = false;
            switch (nNouvelleEtat)
            {
                case EtatsFenetre.EtatAppareil:
                    // The host panel is raised first and the screen-specific panel second, so the
                    // later call leaves the specific panel on top among its siblings.
                    this.PNL_appareil.BringToFront();
                    this.PNL_etat.BringToFront();
                    this.GL_Titre.Text = OptionsRegionales.RecupTraduction("Trad_EtatAppareil", "");
                    this.PNL_configAppareil.Title = OptionsRegionales.RecupTraduction("Trad_EtatAppareil", "");
                    this.BTN_precedent.Text = OptionsRegionales.RecupTraduction("Trad_menuPrin", "");
                    this.BTN_retour.Visible = true;
                    this.BTN_etat.Visible = true;
                    this.BTN_dateHeure.Visible = false;
                    this.BTN_configuration.Visible = true;
                    this.BTN_Decharger.Visible = true;
                    this.BTN_nouvelleConfig.Visible = true;
                    this.BTN_majAppareil.Visible = true;
                    this.BTN_etat.Selected = true;
                    // This is the only state that restarts TIM_mesures.
                    this.TIM_mesures.Enabled = true;
                    break;

                // The shuttle status screen offers memory erase and date/time instead of
                // configuration and unload, and the measurement timer stays off.
                case EtatsFenetre.EtatNavette:
                    this.PNL_appareil.BringToFront();
                    this.PNL_etatNavette.BringToFront();
                    this.GL_Titre.Text = OptionsRegionales.RecupTraduction("Trad_EtatAppareil", "");
                    this.PNL_configAppareil.Title = OptionsRegionales.RecupTraduction("Trad_EtatAppareil", "");
                    this.BTN_precedent.Text = OptionsRegionales.RecupTraduction("Trad_menuPrin", "");
                    this.BTN_retour.Visible = true;
                    this.BTN_etat.Visible = true;
                    this.BTN_effacerMemoire.Visible = true;
                    this.BTN_dateHeure.Visible = true;
                    this.BTN_etat.Selected = true;
                    this.BTN_majAppareil.Visible = true;
                    break;

                case EtatsFenetre.ConfigurationVoies:
                    this.PNL_appareil.BringToFront();
                    this.PNL_configVoie.BringToFront();
                    // Each of the three configuration steps raises its step panel and then
                    // PNL_configAppareil, whose Title names the current step.
                    this.PNL_configAppareil.BringToFront();
                    this.GL_Titre.Text = OptionsRegionales.RecupTraduction("Trad_configApp", "");
                    this.PNL_configAppareil.Title = OptionsRegionales.RecupTraduction("Trad_configVoie", "");
                    this.BTN_chargerConfig.Text = OptionsRegionales.RecupTraduction("Trad_chargerConfig", "");
                    this.BTN_suivant.Text = OptionsRegionales.RecupTraduction("Trad_Suivant", "");
                    this.BTN_suivant.Visible = true;
                    this.BTN_voies.Visible = true;
                    this.BTN_enregistrement.Visible = true;
                    this.BTN_recapitulatif.Visible = true;
                    this.BTN_enregistrement.Visible = true;
                    this.BTN_voies.Visible = true;
                    this.BTN_recapitulatif.Visible = true;
                    this.BTN_configuration.Selected = true;
                    this.BTN_voies.Selected = true;
                    this.BTN_precedent.Visible = true;
                    this.BTN_precedent.Text = OptionsRegionales.RecupTraduction("Trad_Precedent", "");
                    // In this first step, Precedent is shown with the "previous" label and Retour
                    // is hidden.
                    this.BTN_retour.Visible = false;
                    break;

                case EtatsFenetre.ConfigurationEnregistrement:
                    this.PNL_appareil.BringToFront();
                    this.PNL_enregistrement.BringToFront();
                    this.PNL_configAppareil.BringToFront();
                    this.GL_Titre.Text = OptionsRegionales.RecupTraduction("Trad_configApp", "");
                    this.PNL_configAppareil.Title = OptionsRegionales.RecupTraduction("Trad_enregistrement", "");
                    this.BTN_suivant.Text = OptionsRegionales.RecupTraduction("Trad_Suivant", "");
                    this.BTN_suivant.Visible = true;
                    this.BTN_enregistrement.Visible = true;
                    this.BTN_voies.Visible = true;
                    this.BTN_recapitulatif.Visible = true;
                    this.BTN_voies.Visible = true;
                    this.BTN_chargerConfig.Visible = true;
                    // Loading a saved configuration is shown in this step but enabled only when
                    // TypeLicence is nonzero.
                    this.BTN_chargerConfig.Enabled = OptionsGenerales.TypeLicence != 0;
                    this.BTN_enregistrement.Visible = true;
                    this.BTN_recapitulatif.Visible = true;
                    this.BTN_configuration.Selected = true;
                    this.BTN_enregistrement.Selected = true;
                    this.BTN_precedent.Visible = false;
                    this.BTN_precedent.Text = OptionsRegionales.RecupTraduction("Trad_Precedent", "");
                    this.BTN_retour.Visible = true;
                    // A start date in the past is replaced so the campaign starts now. For
                    // example, a start of yesterday 09:00 opened at 14:30 becomes start 14:30 and
                    // stop 14:31, so the stop date also stays after the start date.
                    if (this.DTP_departDate.Value < DateTime.Now)
                    {
                        this.DTP_departDate.Value = DateTime.Now;
                        this.DTP_arretDate.Value = DateTime.Now.AddMinutes(1.0);
                    }
                    // Called after the dates are corrected so the duration is computed from the
                    // adjusted values.
                    this.ActualiserDureeCampagne(true);
                    break;

                case EtatsFenetre.ConfigurationRecapitulatif:
                    this.PNL_appareil.BringToFront();
                    this.PNL_recapitulatif.BringToFront();
                    this.PNL_configAppareil.BringToFront();
                    this.GL_Titre.Text = OptionsRegionales.RecupTraduction("Trad_recap", "");
                    this.PNL_configAppareil.Title = OptionsRegionales.RecupTraduction("Trad_recap", "");
                    this.BTN_chargerConfig.Text = OptionsRegionales.RecupTraduction("Trad_enregistrerConfig", "");
                    this.BTN_precedent.Text = OptionsRegionales.RecupTraduction("Trad_Precedent", "");
                    this.BTN_suivant.Text = OptionsRegionales.RecupTraduction("Trad_Valider", "");
                    this.BTN_suivant.Visible = true;
                    this.BTN_precedent.Visible = true;
                    // The save-configuration button follows the same licence rule as the load
                    // button in the recording step.
                    this.BTN_enregistrerConfig.Visible = true;
                    this.BTN_enregistrerConfig.Enabled = OptionsGenerales.TypeLicence != 0;
                    this.BTN_enregistrement.Visible = true;
                    this.BTN_voies.Visible = true;
                    this.BTN_recapitulatif.Visible = true;
                    this.BTN_voies.Visible = true;
                    this.BTN_enregistrement.Visible = true;
                    this.BTN_recapitulatif.Visible = true;
                    this.BTN_configuration.Selected = true;
                    this.BTN_recapitulatif.Selected = true;
                    // Validation is blocked while _capaPileInsuffsante is true. The reset at the
                    // top of the method re-enables Next once the window leaves this step.
                    this.BTN_suivant.Enabled = !this._capaPileInsuffsante;
                    break;

                // The memory erase screen keeps the shuttle navigation buttons visible and uses
                // Next as a validation button.
                case EtatsFenetre.EffacerMemoireNavette:
                    this.PNL_appareil.BringToFront();
                    this.PNL_effacerMemoire.BringToFront();
                    this.GL_Titre.Text = OptionsRegionales.RecupTraduction("Trad_EffacerMemoire", "");
                    this.BTN_precedent.Text = OptionsRegionales.RecupTraduction("Trad_menuPrin", "");
                    this.BTN_suivant.Text = OptionsRegionales.RecupTraduction("Trad_Valider", "");
                    this.BTN_suivant.Visible = true;
                    this.BTN_retour.Visible = true;
                    this.BTN_etat.Visible = true;
                    this.BTN_dateHeure.Visible = true;
                    this.BTN_effacerMemoire.Visible = true;
                    this.BTN_effacerMemoire.Selected = true;
                    break;

                case EtatsFenetre.DateEtHeureAppareil:
                    this.PNL_appareil.BringToFront();
                    this.PNL_dateHeure.BringToFront();
                    this.GL_Titre.Text = OptionsRegionales.RecupTraduction("Trad_DateHeure", "");
                    this.BTN_precedent.Text = OptionsRegionales.RecupTraduction("Trad_menuPrin", "");
                    this.BTN_suivant.Text = OptionsRegionales.RecupTraduction("Trad_Valider", "");
                    this.BTN_suivant.Visible = true;
                    this.BTN_retour.Visible = true;
                    this.BTN_etat.Visible = true;
                    this.BTN_dateHeure.Visible = true;
                    this.BTN_dateHeure.Selected = true;
                    // The companion button depends on the device type: a Navette gets memory
                    // erase, and any other device gets configuration. A null _appareilConnecte
                    // fails the is test and takes the else branch.
                    if (this._appareilConnecte is Navette)
                    {
                        this.BTN_effacerMemoire.Visible = true;
                    }
                    else
                    {
                        this.BTN_configuration.Visible = true;
                    }
                    break;

                // This state sets no title or button text, so GL_Titre keeps whatever text the
                // previous screen left.
                case EtatsFenetre.MiseAJourAppareil:
                    this.PNL_appareil.BringToFront();
                    this.PNL_miseAJour.BringToFront();
                    this.BTN_retour.Visible = true;
                    this.BTN_etat.Visible = true;
                    this.BTN_dateHeure.Visible = false;
                    this.BTN_configuration.Visible = true;
                    this.BTN_majAppareil.Visible = true;
                    this.BTN_majAppareil.Selected = true;
                    break;
            }
            // Stored after the switch, so the value is recorded even when no case matched.
            this._etatActuel = nNouvelleEtat;
            // Repaints while layout is still suspended; the layout pass itself runs at
            // ResumeLayout.
            base.Refresh();
            this.ResumeLayout();
        }

        /// <summary>
        /// Refreshes the information panel from the connected device. The display switches must be
        /// set before the picture key is built, because the "_SA" choice reads SW_affichage.Etat.
        /// </summary>
        private void ActualiserInformationsAppareil()
        {
            string str = "";
            this.LBL_pourcentPile.Text = this._appareilConnecte.PourcentageBatterie.ToString() + " %";
            this.LBL_nomAppareil.Text = this._appareilConnecte.Designation;
            this.LBL_numSerie.Text = this._appareilConnecte.NumeroSerie;
            // The version is formatted with two decimals and any comma becomes a dot, so the
            // result does not depend on culture. Version 1.05 under a comma-decimal culture gives
            // "1,05", which becomes "1.05", and build 312 then yields "1.05 (312)".
            this.LBL_versFirm.Text = this._appareilConnecte.Version.ToString("0.00").Replace(",", ".") + " (" + this._appareilConnecte.Build.ToString() + ")";
            this.PNL_Boutons.Title = this._appareilConnecte.Designation;
            // Maps the display mode to the two switches: Inactif turns both off, Stop turns only
            // SW_affichage on, and On turns both on. Any other value leaves both switches
            // unchanged.
            switch (this._appareilConnecte.Campagne.ModeAffichage)
            {
                case Protocoles.Norneren.Module_Kistock2015.ModeAffichage.Inactif:
                    this.SW_affichage.Etat = false;
                    this.SW_protege.Etat = false;
                    break;

                case Protocoles.Norneren.Module_Kistock2015.ModeAffichage.Stop:
                    this.SW_affichage.Etat = true;
                    this.SW_protege.Etat = false;
                    break;

                case Protocoles.Norneren.Module_Kistock2015.ModeAffichage.On:
                    this.SW_affichage.Etat = true;
                    this.SW_protege.Etat = true;
                    break;
            }
            // The battery icon is chosen by band: 100 gives bat_100, 85–99 bat_90, 70–84 bat_75,
            // 45–69 bat_50, 20–44 bat_25, above 5 and below 20 bat_10, and 5 or less bat_0. For
            // example, 72 gives bat_75. A value above 100 matches no branch and keeps the previous
            // image.
            if (this._appareilConnecte.PourcentageBatterie == 100)
            {
                this.PB_pile.Image = OptionsGraphiques.RecupImage("autres", "bat_100");
            }
            else if ((this._appareilConnecte.PourcentageBatterie < 100) && (this._appareilConnecte.PourcentageBatterie >= 85))
            {
                this.PB_pile.Image = OptionsGraphiques.RecupImage("autres", "bat_90");
            }
            else if ((this._appareilConnecte.PourcentageBatterie < 85) && (this._appareilConnecte.PourcentageBatterie >= 70))
            {
                this.PB_pile.Image = OptionsGraphiques.RecupImage("autres", "bat_75");
            }
            else if ((this._appareilConnecte.PourcentageBatterie < 70) && (this._appareilConnecte.PourcentageBatterie >= 45))
            {
                this.PB_pile.Image = OptionsGraphiques.RecupImage("autres", "bat_50");
            }
            else if ((this._appareilConnecte.PourcentageBatterie < 45) && (this._appareilConnecte.PourcentageBatterie >= 20))
            {
                this.PB_pile.Image = OptionsGraphiques.RecupImage("autres", "bat_25");
            }
            else if ((this._appareilConnecte.PourcentageBatterie < 20) && (this._appareilConnecte.PourcentageBatterie > 5))
            {
                this.PB_pile.Image = OptionsGraphiques.RecupImage("autres", "bat_10");
            }
            else if (this._appareilConnecte.PourcentageBatterie <= 5)
            {
                this.PB_pile.Image = OptionsGraphiques.RecupImage("autres", "bat_0");
            }
            // A Navette hides both the display and LED panels. Other devices show the display
            // panel, and only Kistock_2015_C220_C320 also shows the LEDs.
            if (this._appareilConnecte is Navette)
            {
                this.PNL_affichage.Visible = false;
                this.PNL_leds.Visible = false;
            }
            else
            {
                this.PNL_affichage.Visible = true;
                if (this._appareilConnecte is Kistock_2015_C220_C320)
                {
                    this.PNL_leds.Visible = true;
                }
                else
                {
                    this.PNL_leds.Visible = false;
                }
            }
            // The picture key is the designation upper-cased, with hyphens turned into underscores
            // and spaces removed, so "ab-c d" becomes "AB_CD".
            str = this._appareilConnecte.Designation.ToUpper().Replace("-", "_").Replace(" ", "");
            // A device that has a display, is not a Navette and has its display switch off gets
            // the "_SA" picture variant. Because the Inactif mode sets the switch off above, such
            // a device ends with a key like "AB_CD_SA".
            if (!this.SW_affichage.Etat && (this._appareilConnecte.Afficheur && !(this._appareilConnecte is Navette)))
            {
                str = str + "_SA";
            }
            this.PB_appareil.Image = OptionsGraphiques.RecupImage("appareils", str);
            // If no picture exists for the key, a default is chosen by class: "Default" plus the
            // class number plus the class name, so Classe50 gives "Default50Classe50". Classes not listed
            // leave the picture null.
            if (this.PB_appareil.Image == null)
            {
                switch (this._appareilConnecte.CodeClasse)
                {
                    case Classe.Classe50:
                        this.PB_appareil.Image = OptionsGraphiques.RecupImage("appareils", "Default50" + this._appareilConnecte.CodeClasse.ToString());
                        break;

                    case Classe.Classe70_120:
                        this.PB_appareil.Image = OptionsGraphiques.RecupImage("appareils", "Default70" + this._appareilConnecte.CodeClasse.ToString());
                        break;

                    case Classe.Classe220:
                        this.PB_appareil.Image = OptionsGraphiques.RecupImage("appareils", "Default220" + this._appareilConnecte.CodeClasse.ToString());
                        break;

                    case Classe.Classe320:
                        this.PB_appareil.Image = OptionsGraphiques.RecupImage("appareils", "Default320" + this._appareilConnecte.CodeClasse.ToString());
                        break;
                }
            }
            // Display panel visibility is finally decided by Afficheur alone, overriding the
            // type-based choice made above, including the one made for a Navette.
            if (this._appareilConnecte.Afficheur)
            {
                this.PNL_affichage.Visible = true;
            }
            else
            {
                this.PNL_affichage.Visible = false;
            }
        }
    }
}
