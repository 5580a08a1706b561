/*
 * Event handlers for the device configuration form's buttons, checkboxes and combo boxes, all
 * reading and editing the connected device's campaign held in _appareilConnecte. Pages are
 * switched through ChangerEtatFenetre, and the current page is kept in _etatActuel. The Next, Back
 * and Return buttons move through the recording step, then the channels step, then the summary
 * step. The summary step ends by writing the configuration to the device. Per-channel handlers
 * work on VoieEnCours or on the selected row of KTC_voies and then refresh both channel tables.
 * CMB_modeEnregistrement rebuilds the start-type list and then calls the start-type handler
 * directly.
 */
using Global;
using KiTable;
using Melredor;
using Produits;
using Protocoles.Norneren;
using static Protocoles.Norneren.Module;
using SOFT_DESIGNUI.Switch;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Utilisateurs;

namespace Melredor
{
	public partial class FRM_configurationAppareil : Form, FenetreMelredor
	{
		/// <summary>
		/// Shows FRM_choixConfiguration for the connected device and loads the chosen configuration
		/// into the campaign. The campaign information on the form is refreshed only when loading
		/// succeeds. Cancelling the dialog does nothing, and the using block disposes the dialog
		/// once it closes.
		/// </summary>
		private void BTN_chargerConfig_Click(object sender, EventArgs e)
		{
			using (FRM_choixConfiguration fRMChoixConfiguration = new FRM_choixConfiguration(this._appareilConnecte))
			{
				if (fRMChoixConfiguration.ShowDialog() == DialogResult.OK)
				{
					if (this._appareilConnecte.Campagne.ChargerConfiguration(fRMChoixConfiguration.ConfigurationSelectionnee))
					{
						this.ActualiserInformationsCampagne();
						OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_confChargOK"));
					}
					else
					{
						OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_confChargErreur"));
					}
				}
			}
		}

		/// <summary>
		/// Like BTN_nouvelleConfig, this refreshes the maximum record count before opening the
		/// recording step; BTN_enregistrement opens the same step without that refresh.
		/// </summary>
		private void BTN_configuration_Click(object sender, EventArgs e)
		{
			this.ActualiserMaxEnregistrement();
			this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.ConfigurationEnregistrement);
		}

		private void BTN_dateHeure_Click(object sender, EventArgs e)
		{
			this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.DateEtHeureAppareil);
		}

		/// <summary>
		/// Stops the measurement timer, then asks the open FRM_main form to unload the device if
		/// the current user holds the unload right. The timer is restarted only when
		/// DechargerAppareil returns false through its out flag; when ActionAutorisee returns
		/// false, nothing in this method re-enables it.
		/// </summary>
		private void BTN_Decharger_Click(object sender, EventArgs e)
		{
			TIM_mesures.Enabled = false;

			// Blocks the UI thread for one second after the timer is disabled, before the
			// permission check runs.
			Thread.Sleep(1000);

			if (Utilisateur.ActionAutorisee(Droit.DechargerAppareil, true, true))
			{
				// flag receives the out result of DechargerAppareil on the first FRM_main found in
				// Application.OpenForms.
				bool flag = false;

				(((System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where<Form>(p => p is FRM_main))).FirstOrDefault() as FRM_main).DechargerAppareil(out flag);

				if (!flag)
				{
					TIM_mesures.Enabled = true;
				}
			}
		}

		private void BTN_effacerMemoire_Click(object sender, EventArgs e)
		{
			this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.EffacerMemoireNavette);
		}

		private void BTN_enregistrement_Click(object sender, EventArgs e)
		{
			this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.ConfigurationEnregistrement);
		}

		/// <summary>
		/// Saves the current campaign settings to an XML file whose name the user enters. For
		/// Kistock_2015_C220_C320 devices, the Bluetooth switches and password are first copied
		/// into the campaign, so the saved file carries the values shown on screen.
		/// </summary>
		private void BTN_enregistrerConfig_Click(object sender, EventArgs e)
		{
			// The password is built from four digit fields: digits 1, 2, 3, 4 give 1*1000 + 2*100
			// + 3*10 + 4 = 1234, which is then converted to Int16.
			if ((this._appareilConnecte as Kistock_2015_C220_C320) != null)
			{
				(this._appareilConnecte as Kistock_2015_C220_C320).Campagne.BluetoothActiver = this.SW_activeBluetooth.Etat;
				(this._appareilConnecte as Kistock_2015_C220_C320).Campagne.BluetoothProteger = this.SW_protegerBluetooth.Etat;
				(this._appareilConnecte as Kistock_2015_C220_C320).Campagne.MotDePasseBluetooth = Convert.ToInt16(this.NUD_pass1.Value * new decimal(1000) + this.NUD_pass2.Value * new decimal(100) + this.NUD_pass3.Value * new decimal(10) + this.NUD_pass4.Value);
			}
			// The input dialog is prefilled with the campaign name. The same dialog instance is
			// shown again on each loop pass and is disposed only when the method ends.
			using (FRM_saisie fRMSaisie = new FRM_saisie(OptionsRegionales.RecupTraduction("Trad_saisirNomConf"), this._appareilConnecte.Campagne.Nom, 20))
			{
				bool flag = true;
				string cheminDossierConfigAppareils = "";
				// The loop repeats until the name is free, an overwrite is confirmed, or the
				// dialog is cancelled. An empty name shows a warning and asks again, and answering
				// No to the overwrite question also asks again.
				while (flag)
				{
					if (fRMSaisie.ShowDialog() == DialogResult.OK)
					{
						if (!string.IsNullOrEmpty(fRMSaisie.TexteSaisie))
						{
							// With device Designation "D" and the name "Essai", the path becomes
							// the configuration folder + "\D\Essai.xml", so each device model has
							// its own subfolder.
							cheminDossierConfigAppareils = string.Concat(new string[]
							{
								OptionsGenerales.CheminDossierConfigAppareils,
								"\\",
								this._appareilConnecte.Designation,
								"\\",
								fRMSaisie.TexteSaisie,
								".xml"
							});
							if (!File.Exists(cheminDossierConfigAppareils))
							{
								flag = false;
							}
							else if (OptionsGraphiques.AfficherMessageChoixOuiNon(OptionsRegionales.RecupTraduction("Trad_confExiste")) == DialogResult.Yes)
							{
								flag = false;
							}
						}
						else
						{
							OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_nomConfInvalide"));
						}
					}
					else
					{
						// Cancelling clears the path so nothing is saved below, even when an
						// earlier pass had built a path for a name the user then refused to
						// overwrite.
						flag = false;
						cheminDossierConfigAppareils = "";
					}
				}
				// The path is non-empty only when the loop ended on an accepted name. The device
				// subfolder is created on the first save.
				if (!string.IsNullOrEmpty(cheminDossierConfigAppareils))
				{
					if (!Directory.Exists(Path.GetDirectoryName(cheminDossierConfigAppareils)))
					{
						Directory.CreateDirectory(Path.GetDirectoryName(cheminDossierConfigAppareils));
					}
					// EnregistrerConfiguration's boolean result decides whether the success or the
					// error message is shown.
					if (this._appareilConnecte.Campagne.EnregistrerConfiguration(cheminDossierConfigAppareils))
					{
						OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_enregReussi"));
					}
					else
					{
						OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_erreurEnrConf"));
					}
				}
			}
		}

		/// <summary>
		/// Navette devices get the shuttle state page; every other device gets the generic state
		/// page.
		/// </summary>
		private void BTN_etat_Click(object sender, EventArgs e)
		{
			if (this._appareilConnecte as Navette != null)
			{
				this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.EtatNavette);
				return;
			}
			this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.EtatAppareil);
		}

		private void BTN_majAppareil_Click(object sender, EventArgs e)
		{
			this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.MiseAJourAppareil);
		}

		private void BTN_nouvelleConfig_Click(object sender, EventArgs e)
		{
			this.ActualiserMaxEnregistrement();
			this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.ConfigurationEnregistrement);
		}

		/// <summary>
		/// Back only works inside the wizard: channels goes back to recording, and summary goes
		/// back to channels. Every other state ignores the click.
		/// </summary>
		private void BTN_precedent_Click(object sender, EventArgs e)
		{
			switch (this._etatActuel)
			{
				case FRM_configurationAppareil.EtatsFenetre.ConfigurationVoies:
					{
						this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.ConfigurationEnregistrement);
						return;
					}
				case FRM_configurationAppareil.EtatsFenetre.ConfigurationRecapitulatif:
					{
						this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.ConfigurationVoies);
						return;
					}
				default:
					{
						return;
					}
			}
		}
		private void BTN_recapitulatif_Click(object sender, EventArgs e)
		{
			this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.ConfigurationRecapitulatif);
		}

		/// <summary>
		/// From the four top-level pages, Return disposes the form. From the recording step it goes
		/// back to the device state page, and from the erase page back to the shuttle state page.
		/// The channels and summary steps ignore it.
		/// </summary>
		private void BTN_retour_Click(object sender, EventArgs e)
		{
			switch (this._etatActuel)
			{
				case FRM_configurationAppareil.EtatsFenetre.EtatAppareil:
				case FRM_configurationAppareil.EtatsFenetre.EtatNavette:
				case FRM_configurationAppareil.EtatsFenetre.MiseAJourAppareil:
				case FRM_configurationAppareil.EtatsFenetre.DateEtHeureAppareil:
					{
						base.Dispose();
						return;
					}
				case FRM_configurationAppareil.EtatsFenetre.ConfigurationEnregistrement:
					{
						this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.EtatAppareil);
						return;
					}
				case FRM_configurationAppareil.EtatsFenetre.EffacerMemoireNavette:
					{
						this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.EtatNavette);
						return;
					}
				default:
					{
						return;
					}
			}
		}

		/// <summary>
		/// Carries out the current page's action. Moving focus to the button first makes the
		/// previously focused control lose focus, so its pending edit is handled before the values
		/// are read.
		/// </summary>
		private void BTN_suivant_Click(object sender, EventArgs e)
		{
			this.BTN_suivant.Focus();
			switch (this._etatActuel)
			{
				case FRM_configurationAppareil.EtatsFenetre.DateEtHeureAppareil:
					{
						// Uses the current time unless custom mode is checked. In that case the
						// date comes from the calendar's selection start and the time of day from
						// DTP_heure.
						DateTime dateHeure = DateTime.Now;
						if (this.RB_DateHeurePersonnaliser.Checked)
						{
							dateHeure = new DateTime(this.CAL_date.SelectionStart.Year, this.CAL_date.SelectionStart.Month, this.CAL_date.SelectionStart.Day, this.DTP_heure.Value.Hour, this.DTP_heure.Value.Minute, this.DTP_heure.Value.Second);
						}
						if (this._appareilConnecte.EcrireDateHeure(dateHeure) == Resultat.Ok)
						{
							OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_SynchroReussie"));
						}
						else
						{
							OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_ErreurSynchronisationHeure"));
						}
						break;
					}
				case FRM_configurationAppareil.EtatsFenetre.EffacerMemoireNavette:
					{
						if (OptionsGraphiques.AfficherMessageChoixOuiNon(OptionsRegionales.RecupTraduction("Trad_SupprSelection") + " ?") == DialogResult.Yes)
						{
							// Each checked item's Tag is a FileInfo. The file is deleted and the
							// shuttle information is refreshed after each deletion.
							foreach (object checkedItem in this.LV_effacerCampagnes.CheckedItems)
							{
								(((ListViewItem)checkedItem).Tag as FileInfo).Delete();
								this.ActualiserInformationsNavette();
							}
							break;
						}
						else
						{
							break;
						}
					}
				case FRM_configurationAppareil.EtatsFenetre.ConfigurationEnregistrement:
					{
						this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.ConfigurationVoies);
						break;
					}
				case FRM_configurationAppareil.EtatsFenetre.ConfigurationVoies:
					{
						this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.ConfigurationRecapitulatif);
						break;
					}
				case FRM_configurationAppareil.EtatsFenetre.ConfigurationRecapitulatif:
					{
						// A DUREE stop condition with a duration of 0 is raised to 1 before
						// anything is written to the device.
						if (this._appareilConnecte.Campagne.ConditionArret == Protocoles.Norneren.Module_Kistock2015.ConditionArret.DUREE && this._appareilConnecte.Campagne.Duree == 0L)
						{
							this._appareilConnecte.Campagne.Duree = 1L;
						}
						// Stops with a warning naming the device when VerifierAppareilIdentique
						// returns false. At that point nothing has been sent yet.
						if (!this._appareilConnecte.VerifierAppareilIdentique())
						{
							OptionsGraphiques.AfficherMessageAvertissement(string.Format(OptionsRegionales.RecupTraduction("Trad_appNonComp"), this._appareilConnecte.Designation));
							return;
						}
						// Every failure path below hides this loading window before returning.
						OptionsGraphiques.AfficherFenetreChargement(OptionsGenerales.NomApplication, OptionsRegionales.RecupTraduction("Trad_configApp"));

						// The Bluetooth values are copied again here, as in the save handler, so
						// the written configuration matches the switches and password digits on
						// screen.
						if ((this._appareilConnecte as Kistock_2015_C220_C320) != null)
						{
							(this._appareilConnecte as Kistock_2015_C220_C320).Campagne.BluetoothActiver = this.SW_activeBluetooth.Etat;
							(this._appareilConnecte as Kistock_2015_C220_C320).Campagne.BluetoothProteger = this.SW_protegerBluetooth.Etat;
							(this._appareilConnecte as Kistock_2015_C220_C320).Campagne.MotDePasseBluetooth = Convert.ToInt16(this.NUD_pass1.Value * new decimal(1000) + this.NUD_pass2.Value * new decimal(100) + this.NUD_pass3.Value * new decimal(10) + this.NUD_pass4.Value);
						}
						// The daylight-saving shift list is rebuilt on every write, so it stays
						// empty when the checkbox is unchecked.
						this._appareilConnecte.Campagne.DecalagesHoraires.Clear();
						if (this.CHB_heureEteHiver.Checked)
						{
							// Covers the current year and the next four. Each future daylight
							// start is added with +Delta minutes and each future end with −Delta;
							// for example, a 60-minute Delta gives +60 at the start and −60 at the
							// end. Transitions already past are skipped, so there are at most ten
							// entries.
							for (int i = 0; i < 5; i++)
							{
								DaylightTime daylightChanges = TimeZone.CurrentTimeZone.GetDaylightChanges(DateTime.Now.Year + i);
								if (DateTime.Now < daylightChanges.Start)
								{
									Campagnes.DecalageHoraire decalageHoraire = new Campagnes.DecalageHoraire();
									decalageHoraire.DateHeure = daylightChanges.Start;
									decalageHoraire.Decalage = (int)daylightChanges.Delta.TotalMinutes;
									this._appareilConnecte.Campagne.DecalagesHoraires.Add(decalageHoraire);
								}
								if (DateTime.Now < daylightChanges.End)
								{
									Campagnes.DecalageHoraire decalageHoraire1 = new Campagnes.DecalageHoraire();
									decalageHoraire1.DateHeure = daylightChanges.End;
									decalageHoraire1.Decalage = (int)daylightChanges.Delta.TotalMinutes * -1;
									this._appareilConnecte.Campagne.DecalagesHoraires.Add(decalageHoraire1);
								}
							}
						}
						// The campaign state is read from the device. If a campaign is running,
						// the loading window is hidden for the question. No aborts without
						// changing the device; Yes stops the campaign and shows the loading window
						// again.
						this._appareilConnecte.LireEtatCampagne();
						if (this._appareilConnecte.Campagne.Etat == Protocoles.Norneren.Module_Kistock2015.EtatCampagne.EN_COURS)
						{
							OptionsGraphiques.MasquerFenetreChargement();
							if (OptionsGraphiques.AfficherMessageChoixOuiNon(OptionsRegionales.RecupTraduction("Trad_campEnCour")) == DialogResult.No)
							{
								return;
							}
							this._appareilConnecte.ArreterCampagne();
							OptionsGraphiques.AfficherFenetreChargement(OptionsGenerales.NomApplication, OptionsRegionales.RecupTraduction("Trad_configApp"));
						}
						// Synchronises the device clock to the current time for every model except
						// Kistock_2015_C70_C120. A failure aborts before the configuration is
						// written.
						if (!(this._appareilConnecte is Kistock_2015_C70_C120) && this._appareilConnecte.EcrireDateHeure(DateTime.Now) != Resultat.Ok)
						{
							OptionsGraphiques.MasquerFenetreChargement();
							OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_ErreurSynchronisationHeure"));
							return;
						}

						// Under a DEMO licence, every channel loses its names and its conversion
						// before the write.
						if (OptionsGenerales.TypeLicence == Licence.TypesLicence.DEMO)
						{
							foreach (Campagnes.Voie voie in this._appareilConnecte.Campagne.Voies)
							{
								voie.Nom = "";
								voie.NomModifier = "";
								voie.Convertir = false;
							}
						}

						// The LED switches are copied into the campaign just before
						// EcrireConfiguration sends it.
						this._appareilConnecte.Campagne.UtiliserLedON = this.SW_ledON.Etat;
						this._appareilConnecte.Campagne.UtiliserLedAlarme = this.SW_ledAlarm.Etat;

						// If the write fails, the loading window is hidden, an error is shown and
						// the form stays on the summary step.
						if (this._appareilConnecte.EcrireConfiguration() != Resultat.Ok)
						{
							OptionsGraphiques.MasquerFenetreChargement();
							OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_ErreurEcrireCamp"));
							return;
						}

						OptionsGraphiques.MasquerFenetreChargement();
						// Launching is offered only for a MANUEL start condition on C50, C220_C320
						// or C70_C120 devices. Because of short-circuit evaluation, LancerCampagne
						// runs only after a Yes, and the error shows only if it fails. The success
						// message at the next step appears in every case.
						if (this._appareilConnecte.Campagne.ConditionDepart == Protocoles.Norneren.Module_Kistock2015.ConditionDepart.MANUEL && ((this._appareilConnecte is Kistock_2015_C50 || this._appareilConnecte is Kistock_2015_C220_C320) || this._appareilConnecte is Kistock_2015_C70_C120) && (OptionsGraphiques.AfficherMessageChoixOuiNon(OptionsRegionales.RecupTraduction("Trad_lanceCamp")) == DialogResult.Yes && this._appareilConnecte.LancerCampagne() != Resultat.Ok))
						{
							OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_ErreurLancementCamp"));
						}
						OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_confAppOK"));
						// For those three models the user may configure another device: No
						// disposes the form, and Yes leaves it open on the summary step. Other
						// models dispose the form straight away.
						if (this._appareilConnecte is Kistock_2015_C220_C320 || this._appareilConnecte is Kistock_2015_C50 || this._appareilConnecte is Kistock_2015_C70_C120)
						{
							if (OptionsGraphiques.AfficherMessageChoixOuiNon(OptionsRegionales.RecupTraduction("Trad_confAutreApp")) == DialogResult.No)
							{
								base.Dispose();
								return;
							}
						}
						else
						{
							base.Dispose();
						}
						break;
					}
				default:
					{
						break;
					}
			}
		}

		/// <summary>
		/// Jumps straight to the channels step without passing through the recording step.
		/// </summary>
		private void BTN_voies_Click(object sender, EventArgs e)
		{
			this.ChangerEtatFenetre(FRM_configurationAppareil.EtatsFenetre.ConfigurationVoies);
		}

		/// <summary>
		/// With a LANCEMENT_SEUIL start condition, thresholds cannot be turned off, so the box is
		/// checked again. That re-raises this handler, which then runs with Checked true. Both
		/// thresholds of the current channel follow the box, and the tables are refreshed.
		/// </summary>
		private void CHB_activerSeuil_CheckedChanged(object sender, EventArgs e)
		{
			if (this._appareilConnecte.Campagne.ConditionDepart == Protocoles.Norneren.Module_Kistock2015.ConditionDepart.LANCEMENT_SEUIL && !this.CHB_activerSeuil.Checked)
			{
				this.CHB_activerSeuil.Checked = true;
			}
			this.PNL_configSeuil.Enabled = this.CHB_activerSeuil.Checked;
			if (this.VoieEnCours != null)
			{
				this.VoieEnCours.SeuilBas.Activer = this.CHB_activerSeuil.Checked;
				this.VoieEnCours.SeuilHaut.Activer = this.CHB_activerSeuil.Checked;
			}
			this.ActualiserTableauxVoies();
		}

		/// <summary>
		/// Stores the stop-button flag in the campaign and shows the matching Active or Inactive
		/// text in both the state box and the summary box.
		/// </summary>
		private void CHB_arretBouton_CheckedChanged(object sender, EventArgs e)
		{
			this._appareilConnecte.Campagne.UtiliserBoutonStop = this.CHB_arretBouton.Checked;

			if (_appareilConnecte.Campagne.UtiliserBoutonStop)
			{
				this.TXB_arretBoutonEtat.Text = OptionsRegionales.RecupTraduction("Trad_Active");
				this.TXB_arretBoutonRecap.Text = OptionsRegionales.RecupTraduction("Trad_Active");
			}
			else
			{
				this.TXB_arretBoutonEtat.Text = OptionsRegionales.RecupTraduction("Trad_Desactive");
				this.TXB_arretBoutonRecap.Text = OptionsRegionales.RecupTraduction("Trad_Desactive");
			}
		}

		/// <summary>
		/// Toggles conversion for the current channel and calls ActualiserSeuils. It then rewrites
		/// columns 4, 6 and 7 of row _currentChannelIndex in both tables. For example, min 0, max
		/// 100 and unit "%" give "0/100 %"; disabled items show "---".
		/// </summary>
		private void CHB_convertir_CheckedChanged(object sender, EventArgs e)
		{
			this.PNL_configConversion.Enabled = this.CHB_convertir.Checked;
			if (this.VoieEnCours != null)
			{
				Row item = this.KTC_voies.Rows[this._currentChannelIndex];
				Row row = this.KTC_voiesRecap.Rows[this._currentChannelIndex];

				this.VoieEnCours.Convertir = this.CHB_convertir.Checked;
				ActualiserSeuils();

				if (this.VoieEnCours.Convertir)
				{
					item.Cells[4].Value = this.VoieEnCours.ConversionMin.ToString() + "/" + this.VoieEnCours.ConversionMax.ToString() + " " + this.VoieEnCours.UniteConversion.Designation;
					row.Cells[4].Value = this.VoieEnCours.ConversionMin.ToString() + "/" + this.VoieEnCours.ConversionMax.ToString() + " " + this.VoieEnCours.UniteConversion.Designation;
				}
				else
				{
					item.Cells[4].Value = "---";
					row.Cells[4].Value = "---";
				}

				if (this.VoieEnCours.SeuilBas.Activer)
				{
					item.Cells[6].Value = VoieEnCours.FormateValeur(this.VoieEnCours.SeuilBas.Valeur);
					row.Cells[6].Value = VoieEnCours.FormateValeur(this.VoieEnCours.SeuilBas.Valeur);
				}
				else
				{
					item.Cells[6].Value = "---";
					row.Cells[6].Value = "---";
				}
				if (this.VoieEnCours.SeuilHaut.Activer)
				{
					item.Cells[7].Value = VoieEnCours.FormateValeur(this.VoieEnCours.SeuilHaut.Valeur);
					row.Cells[7].Value = VoieEnCours.FormateValeur(this.VoieEnCours.SeuilHaut.Valeur);
				}
				else
				{
					item.Cells[7].Value = "---";
					row.Cells[7].Value = "---";
				}

				this.KTC_voies.Refresh();
				this.KTC_voiesRecap.Refresh();
			}
		}

		/// <summary>
		/// Applies the recording checkbox to the channel of the selected row. The display checkbox
		/// is enabled only on Kistock_2015_C220_C320 while recording is on. The measure and
		/// threshold panels follow the checkbox.
		/// </summary>
		private void CHB_enregistrerVoie_CheckedChanged(object sender, EventArgs e)
		{
			if (this._appareilConnecte as Kistock_2015_C220_C320 != null)
			{
				this.CHB_afficherVoie.Enabled = this.CHB_enregistrerVoie.Checked;
			}
			else
			{
				this.CHB_afficherVoie.Enabled = false;
			}

			// Setting CHB_afficherVoie.Checked raises its own handler when the value changes, so
			// the channel's Visible flag follows its Enregistrer flag.
			this.CHB_afficherVoie.Checked = this.CHB_enregistrerVoie.Checked;
			this.PNL_mesure.Enabled = this.CHB_enregistrerVoie.Checked;
			this.PNL_seuils.Enabled = this.CHB_enregistrerVoie.Checked;
			if (this.KTC_voies.SelectedRow != null)
			{
				Campagnes.Unite uniteSelectionnee = (Campagnes.Unite)this.CMB_unite.SelectedItem;
				// The channel is found by the selected row index, which assumes KTC_voies rows are
				// in the same order as Campagne.Voies.
				this._appareilConnecte.Campagne.Voies[this.KTC_voies.SelectedRowIndex].Enregistrer = this.CHB_enregistrerVoie.Checked;
				if (uniteSelectionnee != null)
				{
					// Only the temperature units listed here tie the conversion panel to the
					// recording checkbox; other units leave the panel as it is.
					switch (uniteSelectionnee.Code)
					{
						case Protocoles.Norneren.Module.Unites.CELSIUS:
						case Protocoles.Norneren.Module.Unites.FAHRENHEIT:
						case Protocoles.Norneren.Module.Unites.KELVINS:
						case Protocoles.Norneren.Module.Unites.CELSIUS_SECOND:
						case Protocoles.Norneren.Module.Unites.FAHRENHEIT_SECOND:
							{
								if (!this.CHB_enregistrerVoie.Checked)
								{
									this.PNL_conversion.Enabled = false;
								}
								else
								{
									this.PNL_conversion.Enabled = true;
								}
								break;
							}
						default:
							{
								break;
							}
					}
				}
			}
			// On class 50 and class 70/120 devices the display option stays disabled, overriding the
			// choice made above.
			if (this._appareilConnecte.CodeClasse == Produits.Classe.Classe50 || this._appareilConnecte.CodeClasse == Produits.Classe.Classe70_120)
			{
				this.CHB_afficherVoie.Enabled = false;
			}
			this.ActualiserVoie();
			this.ActualiserNombreEnregistrement();
			this.ActualiserTableauxVoies();
			// Processes pending window messages so the refreshed controls repaint before the
			// handler returns.
			Application.DoEvents();
		}

		/// <summary>
		/// Stores the display flag on the selected row's channel; nothing happens when no row is
		/// selected.
		/// </summary>
		private void CHB_afficherVoie_CheckedChanged(object sender, EventArgs e)
		{
			if (this.KTC_voies.SelectedRow != null)
			{
				this._appareilConnecte.Campagne.Voies[this.KTC_voies.SelectedRowIndex].Visible = this.CHB_afficherVoie.Checked;
				this.ActualiserTableauxVoies();
			}
		}

		/// <summary>
		/// Stores the chosen recording mode, cast from the item's Valeur through byte. It then
		/// rebuilds the start-type list from the conditions the device accepts for that mode,
		/// reselecting the campaign's current condition when it is listed.
		/// </summary>
		private void CMB_modeEnregistrement_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.CMB_modeEnregistrement.SelectedItem != null)
			{
				ListItem selectedItem = (ListItem)this.CMB_modeEnregistrement.SelectedItem;
				this._appareilConnecte.Campagne.MethodeEnregistrement = (Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement)((byte)selectedItem.Valeur);
				this.CMB_typeDepart.Items.Clear();
				foreach (Protocoles.Norneren.Module_Kistock2015.ConditionDepart conditionDepart in this._appareilConnecte.ConditionsDepartsCompatibles(this._appareilConnecte.Campagne.MethodeEnregistrement))
				{
					ComboBox.ObjectCollection items = this.CMB_typeDepart.Items;
					string str = "Trad_conditionDepart";
					byte num = (byte)conditionDepart;
					// Each label's translation key is "Trad_conditionDepart" followed by the
					// condition's numeric value.
					items.Add(new ListItem(OptionsRegionales.RecupTraduction(string.Concat(str, num.ToString("")), ""), (int)(byte)conditionDepart));
					if (conditionDepart != this._appareilConnecte.Campagne.ConditionDepart)
					{
						continue;
					}
					this.CMB_typeDepart.SelectedIndex = this.CMB_typeDepart.Items.Count - 1;
				}
				// If the current start condition is not in the compatible list, the first entry is
				// selected instead.
				if (this.CMB_typeDepart.SelectedIndex == -1)
				{
					this.CMB_typeDepart.SelectedIndex = 0;
				}
				// In RESUME mode, the interval labels switch to the alarm-interval text and the
				// threshold delay controls are hidden; every other mode shows them.
				if (this._appareilConnecte.Campagne.MethodeEnregistrement != Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.RESUME)
				{
					this.LBL_intervalleMesure.Text = OptionsRegionales.RecupTraduction("Trad_intervMesure") + " : ";
					this.LBL_intervMesureRecap.Text = OptionsRegionales.RecupTraduction("Trad_intervMesure") + " : ";
					this.NUD_tempoSeuilBas.Visible = true;
					this.NUD_tempoSeuilHaut.Visible = true;
					this.LBL_tempoTempsBas.Visible = true;
					this.LBL_tempoTempsHaut.Visible = true;
					this.LBL_tempo.Visible = true;
				}
				else
				{
					this.LBL_intervalleMesure.Text = OptionsRegionales.RecupTraduction("Trad_intervAlarme") + " : ";
					this.LBL_intervMesureRecap.Text = OptionsRegionales.RecupTraduction("Trad_intervAlarme") + " : ";
					this.NUD_tempoSeuilBas.Visible = false;
					this.NUD_tempoSeuilHaut.Visible = false;
					this.LBL_tempoTempsBas.Visible = false;
					this.LBL_tempoTempsHaut.Visible = false;
					this.LBL_tempo.Visible = false;
				}
				// Sets the help tooltip for the chosen mode. For RESUME, three translated lines
				// are joined with line breaks.
				switch (this._appareilConnecte.Campagne.MethodeEnregistrement)
				{
					case Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.PAS_FIXE:
						{
							this.TT_aide.SetToolTip(this.PB_aideModeEnr, OptionsRegionales.RecupTraduction("ToolTip_HelpMode0"));
							break;
						}
					case Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.VARIABLE1:
						{
							this.TT_aide.SetToolTip(this.PB_aideModeEnr, OptionsRegionales.RecupTraduction("ToolTip_HelpMode2"));
							break;
						}
					case Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.VARIABLE2:
						{
							this.TT_aide.SetToolTip(this.PB_aideModeEnr, OptionsRegionales.RecupTraduction("ToolTip_HelpMode1"));
							break;
						}
					case Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.FPA:
						{
							this.TT_aide.SetToolTip(this.PB_aideModeEnr, OptionsRegionales.RecupTraduction("ToolTip_HelpMode3"));
							break;
						}
					case Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.RESUME:
						{
							this.TT_aide.SetToolTip(this.PB_aideModeEnr, string.Concat(new string[]
							{
								OptionsRegionales.RecupTraduction("ToolTip_HelpMode4.1"),
								Environment.NewLine,
								OptionsRegionales.RecupTraduction("ToolTip_HelpMode4.2"),
								Environment.NewLine,
								OptionsRegionales.RecupTraduction("ToolTip_HelpMode4.3")
							}));
							break;
						}
				}
				// The start-type handler is called directly so the fields that depend on it are
				// refreshed even when the rebuilt list ends on the same index.
				this.TXB_modeEnregistrementRecap.Text = selectedItem.Label;
				this.CMB_typeDepart_SelectedIndexChanged(this.CMB_typeDepart, new EventArgs());
			}
		}

		/// <summary>
		/// First resets every stop-related control: the date is hidden, the duration and count
		/// fields are disabled, and the count is shown. It then enables what the selected Valeur
		/// needs. Value 1 shows the date picker and adds the date to the summary; 2 enables the
		/// duration fields; 3 enables the count; 4 sets the count to its maximum; 5 and 6 hide the
		/// count.
		/// </summary>
		private void CMB_typeArret_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.DTP_arretDate.Visible = false;
			this.NUD_jour.Enabled = false;
			this.NUD_heure.Enabled = false;
			this.NUD_minute.Enabled = false;
			this.NUD_seconde.Enabled = false;
			this.LBL_nbEnregistrement.Visible = true;
			this.NUD_nombreEnregistrement.Enabled = false;
			this.NUD_nombreEnregistrement.Visible = true;
			if (this.CMB_typeArret.SelectedItem != null)
			{
				ListItem selectedItem = (ListItem)this.CMB_typeArret.SelectedItem;
				if (selectedItem.Valeur == 1)
				{
					this.TXB_typeArretRecap.Text = selectedItem.Label + " (" + this.DTP_arretDate.Value.ToString() + ")";
					this.DTP_arretDate.Visible = true;
				}
				else if (selectedItem.Valeur == 2)
				{
					this.TXB_typeArretRecap.Text = selectedItem.Label;
					this.NUD_jour.Enabled = true;
					this.NUD_heure.Enabled = true;
					this.NUD_minute.Enabled = true;
					this.NUD_seconde.Enabled = true;
					// A duration of all zeros is raised to one second, so a selected duration is
					// never zero.
					if (this.NUD_jour.Value == new decimal(0) && this.NUD_heure.Value == new decimal(0) && this.NUD_minute.Value == new decimal(0) && this.NUD_seconde.Value == new decimal(0))
					{
						this.NUD_seconde.Value = new decimal(1);
					}
				}
				else if (selectedItem.Valeur == 3)
				{
					this.TXB_typeArretRecap.Text = selectedItem.Label;
					this.NUD_nombreEnregistrement.Enabled = true;
				}
				else if (selectedItem.Valeur == 5)
				{
					this.TXB_typeArretRecap.Text = selectedItem.Label;
					this.LBL_nbEnregistrement.Visible = false;
					this.NUD_nombreEnregistrement.Visible = false;
				}
				else if (selectedItem.Valeur == 4)
				{
					this.TXB_typeArretRecap.Text = selectedItem.Label;
					this.NUD_nombreEnregistrement.Value = this.NUD_nombreEnregistrement.Maximum;
				}
				else if (selectedItem.Valeur == 6)
				{
					this.TXB_typeArretRecap.Text = selectedItem.Label;
					this.LBL_nbEnregistrement.Visible = false;
					this.NUD_nombreEnregistrement.Visible = false;
				}
				// The campaign's ConditionArret is written only when _chargementEnCours is false.
				// The control changes above apply in both cases.
				if (!this._chargementEnCours)
				{
					this._appareilConnecte.Campagne.ConditionArret = (Protocoles.Norneren.Module_Kistock2015.ConditionArret)((byte)selectedItem.Valeur);
				}
			}
			// Duration and record count are refreshed on every call, even when nothing is
			// selected.
			this.ActualiserDureeCampagne(true);
			this.ActualiserNombreEnregistrement();
		}
	}
}
