using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Melredor
{
	/// <summary>
	/// Boite de dialogue des paramètres de l'application.
	/// </summary>
	public partial class FRM_parametres : Form, FenetreMelredor
	{
		#region FRM_parametres()
		/// <summary>
		/// Constructeur de la class FRM_parametres.
		/// </summary>
		public FRM_parametres()
		{
			// Order matters here. AppliquerTraduction fills the three CMB_typeDegrade items before
			// InitialiserDonnees puts "TypeDegrade" into SelectedIndex. On an empty list any index
			// other than -1 throws, and the rest of the load stops.
			InitializeComponent();
			
			// thème
			AppliquerTheme();

			// traductions
			AppliquerTraduction();

			// licences
			AppliquerLicence();

			// données
			InitialiserDonnees();
		}
		#endregion

		#region AppliquerTheme()
		/// <summary>
		/// Applique le thème aux différents éléments du formulaire.
		/// </summary>
		public void AppliquerTheme()
		{
			// icone
			this.Icon = Global.OptionsGraphiques.RecupIcone();
			
			// boutons
			Global.OptionsGraphiques.ChangerTheme(ref BTN_annuler);
			Global.OptionsGraphiques.ChangerTheme(ref BTN_effacerLogoPrint);
			Global.OptionsGraphiques.ChangerTheme(ref BTN_general);
			Global.OptionsGraphiques.ChangerTheme(ref BTN_graphique);
			Global.OptionsGraphiques.ChangerTheme(ref BTN_impression);
			Global.OptionsGraphiques.ChangerTheme(ref BTN_parcourir);
			Global.OptionsGraphiques.ChangerTheme(ref BTN_parcourirBaseUtilisateur);
			Global.OptionsGraphiques.ChangerTheme(ref BTN_parcourirLogoImp);
			Global.OptionsGraphiques.ChangerTheme(ref BTN_supprimerHistorique);
			Global.OptionsGraphiques.ChangerTheme(ref BTN_utilisateurs);
			Global.OptionsGraphiques.ChangerTheme(ref BTN_valider);

			// image des boutons
			this.BTN_general.Image = Global.OptionsGraphiques.RecupImage("boutons", "options");
			this.BTN_general.ImageSelected = Global.OptionsGraphiques.RecupImage("boutons", "options_over");
			this.BTN_graphique.Image = Global.OptionsGraphiques.RecupImage("boutons", "pref_graphique");
			this.BTN_graphique.ImageSelected = Global.OptionsGraphiques.RecupImage("boutons", "pref_graphique_over");
			this.BTN_impression.Image = Global.OptionsGraphiques.RecupImage("boutons", "pref_impressions");
			this.BTN_impression.ImageSelected = Global.OptionsGraphiques.RecupImage("boutons", "pref_impressions_over");
			this.BTN_utilisateurs.Image = Global.OptionsGraphiques.RecupImage("boutons", "client");
			this.BTN_utilisateurs.ImageSelected = Global.OptionsGraphiques.RecupImage("boutons", "client_over");

			// image entête
			this.CTRL_entete.Image = Global.OptionsGraphiques.RecupImage("autres", "preferences");

			// boutons liste utilisateur
			BTN_ajouterGroupe.Image = Global.OptionsGraphiques.RecupImage("boutons", "add");
			BTN_ajouterUtilisateur.Image = Global.OptionsGraphiques.RecupImage("boutons", "add");
		}
		#endregion

		#region AppliquerTraduction()
		/// <summary>
		/// Applique la traduction aux différents éléments du formulaire
		/// </summary>
		public void AppliquerTraduction()
		{
			// titre fenêtre
			this.Text = Global.OptionsGenerales.NomApplication;

			// entête
			this.CTRL_entete.Texte = Global.OptionsRegionales.RecupTraduction("Trad_optionApp", "");

			// onglets options
			this.BTN_general.Text = Global.OptionsRegionales.RecupTraduction("Trad_general", "");
			this.BTN_impression.Text = Global.OptionsRegionales.RecupTraduction("Trad_impression", "");
			this.BTN_graphique.Text = Global.OptionsRegionales.RecupTraduction("Trad_Graphique", "");
			this.BTN_utilisateurs.Text = Global.OptionsRegionales.RecupTraduction("Trad_utilisateurs", "");

			// section général
			this.LBL_emplacementFichiersDonnees.Text = Global.OptionsRegionales.RecupTraduction("Trad_EmplFicDonnees", "");
			this.RB_emplacementDefaut.Text = Global.OptionsRegionales.RecupTraduction("Trad_EmplDefaut", "");
			this.RB_emplacementPerso.Text = Global.OptionsRegionales.RecupTraduction("Trad_EmplPerso", "");
			this.BTN_parcourir.Text = Global.OptionsRegionales.RecupTraduction("Trad_Parcourir", "");

			this.LBL_MKT.Text = Global.OptionsRegionales.RecupTraduction("Trad_MKT", "");
			this.CHB_afficherMKT.Text = Global.OptionsRegionales.RecupTraduction("Trad_affMKT", "");

			this.LBL_historique.Text = Global.OptionsRegionales.RecupTraduction("Trad_HistFicRecent", "");
			this.BTN_supprimerHistorique.Text = Global.OptionsRegionales.RecupTraduction("Trad_SupprHist", "");

			this.BTN_valider.Text = Global.OptionsRegionales.RecupTraduction("Trad_Valider", "");
			this.BTN_annuler.Text = Global.OptionsRegionales.RecupTraduction("Trad_Annuler", "");

			// section graphique
			this.LBL_propDefCourbes.Text = Global.OptionsRegionales.RecupTraduction("Trad_PropDefautCourbe", "");
			this.LBL_couleur.Text = Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Couleur", "") + " : ";
			this.LBL_couleurTemps.Text = Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Couleur", "") + " : ";
			this.CHB_ombre.Text = Global.OptionsRegionales.RecupTraduction("Trad_Ombre", "");
			this.CHB_afficherNote.Text = Global.OptionsRegionales.RecupTraduction("Trad_AfficherNotesGraph", "");
			
			this.LBL_propDefAxeTemp.Text = Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_CtxMenu_ProprietesAxeTemps", "");
			this.CHB_quadrillage.Text = Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Quadrillage", "");
			
			this.LBL_propDefArrPlan.Text = Global.OptionsRegionales.RecupTraduction("Trad_PropDefautArrierePlan", "");
			this.LBL_degrade.Text = Global.OptionsRegionales.RecupTraduction("Trad_Degrade", "") + " : ";
			this.CHB_UtiliseCouleurAxeTempsQuadrillage.Text = Global.OptionsRegionales.RecupTraduction("Trad_UtilCoulAxeTempsQuadr", "");
			this.LBL_couleurQuadrillage.Text = Global.OptionsRegionales.RecupTraduction("Trad_CouleurPredefQuadr", "") + " : ";

			// section utilisateurs
			this.LBL_generalUtilisateur.Text = Global.OptionsRegionales.RecupTraduction("Trad_general", "");
			this.LBL_cheminBaseUtilisateur.Text = Global.OptionsRegionales.RecupTraduction("Trad_cheminBaseUtilisateur", "") + " : ";
			BTN_parcourirBaseUtilisateur.Text = Global.OptionsRegionales.RecupTraduction("Trad_Parcourir", "");
			this.LBL_dureeMDP.Text = Global.OptionsRegionales.RecupTraduction("Trad_dureeValMDP", "") + " : ";
			this.LBL_jours.Text = Global.OptionsRegionales.RecupTraduction("Trad_joursExp", "");
			this.LBL_delaiDeconnexionAuto.Text = Global.OptionsRegionales.RecupTraduction("Trad_decoAuto", "") + " : ";
			this.LBL_minutes.Text = Global.OptionsRegionales.RecupTraduction("Trad_minutesInacti", "");

			this.LBL_groupes.Text = Global.OptionsRegionales.RecupTraduction("Trad_groupes", "");
			this.LBL_utilisateurs.Text = Global.OptionsRegionales.RecupTraduction("Trad_utilisateurs", "");

			// section impression
			this.LBL_logoImpression.Text = Global.OptionsRegionales.RecupTraduction("Trad_PersoLogoImp", "");
			this.LBL_apercuLogoImp.Text = Global.OptionsRegionales.RecupTraduction("Trad_Apercu", "") + " : ";
			this.LBL_fichierImage.Text = Global.OptionsRegionales.RecupTraduction("Trad_FichierImage", "") + " : ";
			this.BTN_parcourirLogoImp.Text = Global.OptionsRegionales.RecupTraduction("Trad_Parcourir", "");
			this.BTN_effacerLogoPrint.Text = Global.OptionsRegionales.RecupTraduction("Trad_Effacer", "");

			this.LBL_optionImpression.Text = Global.OptionsRegionales.RecupTraduction("Trad_OptionsImpression", "");
			this.CHB_impArrPlan.Text = Global.OptionsRegionales.RecupTraduction("Trad_ImpArrPlanGraph", "");
			this.CHB_encadrerNoteGraph.Text = Global.OptionsRegionales.RecupTraduction("Trad_EncNoteGraph", "");
			this.LBL_OpaciteCadre.Text = Global.OptionsRegionales.RecupTraduction("Trad_OpCadreNote", "") + " : ";
			this.CHB_imprimerLegendeGraphique.Text = Global.OptionsRegionales.RecupTraduction("Trad_impLegendeGraph", "");

			// combo box type degrade
			CMB_typeDegrade.Items.Clear();
			// The order of these three lines fixes the meaning of the stored "TypeDegrade" index:
			// 0 vertical, 1 horizontal, 2 diagonal. Reordering them changes how saved settings are
			// read back.
			CMB_typeDegrade.Items.Add(Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_OrientationVerticale", ""));
			CMB_typeDegrade.Items.Add(Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_OrientationHorizontale", ""));
			CMB_typeDegrade.Items.Add(Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_OrientationDiagonale", ""));
		}
		#endregion

		#region AppliquerLicence()
		/// <summary>
		/// Applique la licence aux différents éléments du formulaire
		/// </summary>
		public void AppliquerLicence()
		{
			// si licence réseau
			if (Global.OptionsGenerales.TypeLicence == Global.Licence.TypesLicence.Reseau)
			{
				// affichage menu utilisateur
				this.BTN_utilisateurs.Visible = true;
			}
			else
			{
				// masquage menu utilisateur
				this.BTN_utilisateurs.Visible = false;
			}
		}
		#endregion

		#region InitialiserDonnees()
		/// <summary>
		/// Initialise les données du formulaire.
		/// </summary>
		public void InitialiserDonnees()
		{
			// dossier donnees
			TXB_cheminFichiersDonnees.Text = Global.OptionsGenerales.CheminDossierDonnees;

			// affichage section générale
			this.BTN_general.Selected = true;
			// Matches BTN_general.Selected just above, so the first tab shown is the one
			// highlighted.
			this.PNL_general.BringToFront();

			// paramètres
			ChargerParametres();

			// groupes
			ChargerGroupes();

			// si resolution plus petite que taille fenêtre, agrandissement forcé
			if ((Screen.PrimaryScreen.Bounds.Width <= this.Width) || (Screen.PrimaryScreen.Bounds.Height <= this.Height))
			{
				// If the form is at least as wide or as tall as the primary screen, it opens
				// maximised so that no part lies off screen.
				this.WindowState = FormWindowState.Maximized; // agrandissement fenêtre
			}
		}
		#endregion

		#region ChargerParametres()
		/// <summary>
		/// Charge les paramètres de l'application.
		/// </summary>
		/// <returns>vrai si tout ce passe bien</returns>
		private bool ChargerParametres()
		{
			bool reponse = true;

			// One try block covers every read, so the first failure skips all the values after it
			// and leaves those controls at their designer state. NumericUpDown throws for a value
			// outside Minimum..Maximum: 0..365 days, 0..600 minutes, and 0..100 for the opacity.
			// SelectedIndex throws for a "TypeDegrade" above 2.
			try
			{
				Global.Parametres.Charger(); // chargement du fichier de parametres

				// chemin de la base de données utilisateurs
				TXB_cheminBaseUtilisateur.Text = Global.OptionsGenerales.CheminBaseUtilisateurs;

				// durée de validitée du mdp
				this.NUD_dureeValMDP.Value = Global.Parametres.LireParametre<int>("ValiditeMotDePasse");

				// déconnexion auto
				this.NUD_deconnexionAuto.Value = Global.Parametres.LireParametre<int>("DelaiDeconnexion");

				// impression arrière plan graph
				this.CHB_impArrPlan.Checked = Global.Parametres.LireParametre<bool>("ImprimerArrierePlanGraphique");

				// encadrement de la note graphique
				this.CHB_encadrerNoteGraph.Checked = Global.Parametres.LireParametre<bool>("CadreNoteGraphique");

				// opacité du cadre de la note graphique
				this.NUD_opaciterCadre.Value = Global.Parametres.LireParametre<int>("TransparenceNoteGraphique");

				// ombre des courbes
				this.CHB_ombre.Checked = Global.Parametres.LireParametre<bool>("OmbreCourbe");

				// couleur de l'axe des temps
				this.BTN_couleurTemps.BackColor = Color.FromArgb(Global.Parametres.LireParametre<int>("CouleurAxeTemps"));

				// quadrillage
				this.CHB_quadrillage.Checked = Global.Parametres.LireParametre<bool>("Quadrillage");

				// dégradé
				this.CMB_typeDegrade.SelectedIndex = Global.Parametres.LireParametre<int>("TypeDegrade");

				// couleur dégradé 1
				this.BTN_couleur1Degrade.BackColor = Color.FromArgb(Global.Parametres.LireParametre<int>("CouleurDegrade1"));

				// couleur dégradé 2
				this.BTN_couleur2Degrade.BackColor = Color.FromArgb(Global.Parametres.LireParametre<int>("CouleurDegrade2"));

				// utilisation couleur du temps
				this.CHB_UtiliseCouleurAxeTempsQuadrillage.Checked = Global.Parametres.LireParametre<bool>("UtiliserCouleurAxeTempsQuadrillage");

				// couleur quadrillage
				this.BTN_couleurQuadrillage.BackColor = Color.FromArgb(Global.Parametres.LireParametre<int>("CouleurQuadrillage"));

				// affichage ou pas du MKT
				this.CHB_afficherMKT.Checked = Global.Parametres.LireParametre<bool>("AfficherMKT");

				// affichage ou pas des notes graphiques
				this.CHB_afficherNote.Checked = Global.Parametres.LireParametre<bool>("AfficherNotesGraphiques");

				// légende avec graph
				this.CHB_imprimerLegendeGraphique.Checked = Global.Parametres.LireParametre<bool>("AfficherLegendeImpression");

				// emplacement fichiers donnees
				if(Global.Parametres.LireParametre<bool>("UtiliserDossierCampagnePerso") == true)
				{
					// Checking this clears RB_emplacementDefaut, whose CheckedChanged handler
					// enables BTN_parcourir. The designer starts that button disabled, so this
					// step is what allows a custom folder to be browsed.
					RB_emplacementPerso.Checked = true;
					TXB_cheminFichiersDonnees.Text = Global.Parametres.LireParametre<string>("CheminDossierCampagnePerso");
				}
				else
				{
					RB_emplacementDefaut.Checked = true;
					// This builds the same default path as RB_emplacementDefaut_CheckedChanged: a
					// shared folder X gives X\Data.
					TXB_cheminFichiersDonnees.Text = Global.OptionsGenerales.CheminDossierPartages + "\\Data";
				}

				// courbes
				int i = 1;
				CMB_courbes.Items.Clear();
				// Curve keys are read as CouleurCourbe1, CouleurCourbe2, ... up to the first
				// missing number, so a gap ends the list. With keys 1, 2 and 4, only two curves
				// appear, and key 4 is neither shown nor rewritten on save.
				while (Global.Parametres.ContientParametre("CouleurCourbe" + i.ToString()))
				{
					// ajout de la courbe
					CMB_courbes.Items.Add(new ListItem(String.Format(Global.OptionsRegionales.RecupTraduction("Txt_Courbe", ""), i),
						i, System.Drawing.Color.FromArgb(Global.Parametres.LireParametre<int>("CouleurCourbe" + i.ToString()))));
					i++;
				}
				if (CMB_courbes.Items.Count > 0)
				{
					// Selecting the first curve raises SelectedIndexChanged, which paints
					// BTN_couleurCourbe with that curve's colour. With no curves, the button keeps
					// its designer colour.
					CMB_courbes.SelectedIndex = 0;
				}

				// cheminImage impression
				if (System.IO.File.Exists(Global.Parametres.LireParametre<string>("ImageImpression")))
				{
					if (Image.FromFile(Global.Parametres.LireParametre<string>("ImageImpression")) != null)
					{
						// aperçu
						PB_imageImpression.Image = Image.FromFile(Global.Parametres.LireParametre<string>("ImageImpression"));

						// chemin image
						TXB_cheminImageImp.Text = Global.Parametres.LireParametre<string>("ImageImpression");
					}
					else
					{
						PB_imageImpression.Image = Global.OptionsGraphiques.RecupImage("autres", "logo_impression");
						TXB_cheminImageImp.Text = "";
					}
				}
				else
				{
					// An empty path means no custom logo. It is the value EnregistrerParametres
					// writes as "ImageImpression", and the same one BTN_effacerLogoPrint_Click
					// leaves.
					PB_imageImpression.Image = Global.OptionsGraphiques.RecupImage("autres", "logo_impression");
					TXB_cheminImageImp.Text = "";
				}
			}
			catch (Exception ex)
			{
				// The user sees the error here and the method returns false. InitialiserDonnees
				// does not test that result, so the dialog still opens with whatever was loaded
				// before the failure.
				Global.OptionsGraphiques.AfficherMessageErreur(Global.OptionsRegionales.RecupTraduction("Trad_erreurChargParamApp", ""), ex);
				reponse = false;
			}

			return reponse;
		}
		#endregion

		#region EnregistrerParametres()
		/// <summary>
		/// Enregistre les paramètres de l'application.
		/// </summary>
		/// <returns>vrai si tout ce passe bien</returns>
		private bool EnregistrerParametres()
		{
			bool reponse = true;

			// Enregistrer runs only after every value has been set. An exception on any line
			// before it skips the file write and returns false.
			try
			{
				// utilisation base utilisateur perso
				if (TXB_cheminBaseUtilisateur.Text == Global.OptionsGenerales.CheminDossierBases + "\\MELREDOR.sdf")
				{
					// The base counts as the default only when the text equals CheminDossierBases
					// + "\MELREDOR.sdf" exactly. String == is ordinal and case-sensitive, so the same
					// file written in another case counts as a custom base.
					Global.Parametres.ModifierParametre("UtiliserBaseMELREDORPerso", false);
				}
				else
				{
					Global.Parametres.ModifierParametre("UtiliserBaseMELREDORPerso", true);
				}

				// dossier de la base de donnée utilisateur (lu par OptionsGenerales.CheminDossierBases)
				Global.Parametres.ModifierParametre("CheminBasePerso", System.IO.Path.GetDirectoryName(TXB_cheminBaseUtilisateur.Text));

				// durée de validitée du mot de passe
				Global.Parametres.ModifierParametre("ValiditeMotDePasse", System.Convert.ToInt32(NUD_dureeValMDP.Value));

				// délai déconnexion
				Global.Parametres.ModifierParametre("DelaiDeconnexion", System.Convert.ToInt32(NUD_deconnexionAuto.Value));

				// impression arrière plan graph
				Global.Parametres.ModifierParametre("ImprimerArrierePlanGraphique", this.CHB_impArrPlan.Checked);

				// encadrer note graphique
				Global.Parametres.ModifierParametre("CadreNoteGraphique", this.CHB_encadrerNoteGraph.Checked);

				// opacité du cadre note graphique
				Global.Parametres.ModifierParametre("TransparenceNoteGraphique", System.Convert.ToInt32(this.NUD_opaciterCadre.Value));

				// ombre des courbes
				Global.Parametres.ModifierParametre("OmbreCourbe", this.CHB_ombre.Checked);

				// couleur de l'axe des temps
				Global.Parametres.ModifierParametre("CouleurAxeTemps", this.BTN_couleurTemps.BackColor.ToArgb());

				// quadrillage
				Global.Parametres.ModifierParametre("Quadrillage", this.CHB_quadrillage.Checked);

				// dégradé
				Global.Parametres.ModifierParametre("TypeDegrade", this.CMB_typeDegrade.SelectedIndex);

				//couleur dégradé 1
				Global.Parametres.ModifierParametre("CouleurDegrade1", this.BTN_couleur1Degrade.BackColor.ToArgb());

				// couleur dégradé 2
				Global.Parametres.ModifierParametre("CouleurDegrade2", this.BTN_couleur2Degrade.BackColor.ToArgb());

				// utilisation couleur du temps
				Global.Parametres.ModifierParametre("UtiliserCouleurAxeTempsQuadrillage", this.CHB_UtiliseCouleurAxeTempsQuadrillage.Checked);

				// couleur quadrillage
				Global.Parametres.ModifierParametre("CouleurQuadrillage", this.BTN_couleurQuadrillage.BackColor.ToArgb());

				// afficher MKT
				Global.Parametres.ModifierParametre("AfficherMKT", this.CHB_afficherMKT.Checked);

				// cheminImage impression
				Global.Parametres.ModifierParametre("ImageImpression", this.TXB_cheminImageImp.Text.ToString());

				// affichage ou pas des notes graphiques
				Global.Parametres.ModifierParametre("AfficherNotesGraphiques", this.CHB_afficherNote.Checked);

				// légende avec graph
				Global.Parametres.ModifierParametre("AfficherLegendeImpression", this.CHB_imprimerLegendeGraphique.Checked);

				// emplacement fichiers donnees
				if (RB_emplacementPerso.Checked)
				{
					// The custom path is written only in custom mode. Choosing the default leaves
					// the last "CheminDossierCampagnePerso" as it was, and ChargerParametres
					// ignores it while the flag is false.
					Global.Parametres.ModifierParametre("UtiliserDossierCampagnePerso", true);
					Global.Parametres.ModifierParametre("CheminDossierCampagnePerso", TXB_cheminFichiersDonnees.Text);
				}
				else
				{
					Global.Parametres.ModifierParametre("UtiliserDossierCampagnePerso", false);
				}

				//courbes
				foreach (ListItem i in this.CMB_courbes.Items)
				{
					// Valeur is the number the item was built with, so each colour goes back under
					// its own key. Colours are stored as one signed int from Color.ToArgb, with
					// alpha in the top byte, and read back with Color.FromArgb(int). Opaque red,
					// 0xFFFF0000, is stored as -65536.
					Global.Parametres.ModifierParametre("CouleurCourbe" + i.Valeur.ToString(), ((Color)i.Tag).ToArgb() );
				}

				// écriture du fichier de paramètres
				Global.Parametres.Enregistrer();
			}
			catch (Exception Ex)
			{
				// After an error, BTN_valider_Click gets false and keeps the dialog open with the
				// user's entries.
				Global.OptionsGraphiques.AfficherMessageErreur(Global.OptionsRegionales.RecupTraduction("Trad_erreurEnrParam", ""), Ex);
				reponse = false;
			}
			return reponse;
		}
		#endregion
		
		#region ChargerGroupes()
		/// <summary>
		/// Charge la liste des groupes d'utilisateurs dans la boite de dialogue.
		/// </summary>
		/// <returns>vrai si tout ce passe bien</returns>
		private bool ChargerGroupes()
		{
			bool reponse = true;
			Utilisateurs.Groupe[] listeGroupes = new Utilisateurs.Groupe[0];

			try
			{
				// Clearing first keeps a reload from listing groups twice.
				this.FLP_listeGroupe.Controls.Clear();

				// récupération de la liste des groupes
				listeGroupes = Utilisateurs.Groupe.RecupListeGroupes();

				// chargement de la liste
				foreach (Utilisateurs.Groupe g in listeGroupes)
				{
					CTRL_Groupe ctrlGroupe = new CTRL_Groupe(g);

					ctrlGroupe.Margin = new Padding(1);
					// Each row is the list width minus the panel's right margin minus a vertical
					// scroll bar, so rows still fit once the list scrolls. With the designer's 305
					// px, a margin of 3 and a 17 px scroll bar, each row is 285 px wide.
					ctrlGroupe.Width = (this.FLP_listeGroupe.Width
						- this.FLP_listeGroupe.Margin.Right
						- SystemInformation.VerticalScrollBarWidth);

					ctrlGroupe.GroupeSelectionne += new EventHandler(ctrl_GroupeSelectionne);
					ctrlGroupe.MouseDoubleClick += new MouseEventHandler(ctrlGroupe_MouseDoubleClick);
					ctrlGroupe.DeleteCalled += new EventHandler(Ctrl_DeleteCalled);

					this.FLP_listeGroupe.Controls.Add(ctrlGroupe);
				}

			}
			catch(Exception Ex)
			{
				// Errors go to the event log only, with no message. The list keeps whatever rows
				// were added before the failure.
				Utilisateurs.Evenement.AjouterEvenement("Exception", Ex);
				reponse = false;
			}

			return reponse;
		}

		private void Ctrl_DeleteCalled(object sender, EventArgs e)
		{
			ReInitForm();
		}

		/// <summary>
		/// Reinitializes the form.
		/// </summary>
		public void ReInitForm()
		{
			// Shows the users of the first group RecupListeGroupes returns. With no groups, the
			// user list is left as it is and the group list is not rebuilt.
			Utilisateurs.Groupe[] listeGroupes = Utilisateurs.Groupe.RecupListeGroupes();
			if (listeGroupes.Length > 0)
			{
				ChargerUtilisateurs(listeGroupes[0]);
			}
		}
		#endregion

		#region ChargerUtilisateurs()
		/// <summary>
		/// Charge la liste des utilisateurs dans la boite de dialogue.
		/// </summary>
		/// <param name="groupe">groupe dont il faut afficher les utilisateurs</param>
		/// <returns>vrai si tout ce passe bien</returns>
		private bool ChargerUtilisateurs(Utilisateurs.Groupe groupe)
		{
			bool reponse = true;
			Utilisateurs.Utilisateur[] listeUtilisateurs = new Utilisateurs.Utilisateur[0];

			try
			{
				// Clearing first keeps a reload, for example after editing a user, from listing
				// users twice.
				this.FLP_listeUtilisateur.Controls.Clear();

				// récupération de la liste des utilisateurs
				listeUtilisateurs = Utilisateurs.Utilisateur.RecupListeUtilisateurs(groupe);

				// chargement de la liste
				foreach (Utilisateurs.Utilisateur u in listeUtilisateurs)
				{
					CTRL_Utilisateur ctrlUtilisateur = new CTRL_Utilisateur(u);

					ctrlUtilisateur.Margin = new Padding(1);
					ctrlUtilisateur.Width = (this.FLP_listeUtilisateur.Width
						- this.FLP_listeUtilisateur.Margin.Right
						- SystemInformation.VerticalScrollBarWidth);

					ctrlUtilisateur.MouseDoubleClick += new MouseEventHandler(ctrlUtilisateur_MouseDoubleClick);

					this.FLP_listeUtilisateur.Controls.Add(ctrlUtilisateur);
				}

			}
			catch(Exception Ex)
			{
				// Errors go to the event log only; the list keeps the rows added before the
				// failure.
				Utilisateurs.Evenement.AjouterEvenement("Exception", Ex);
				reponse = false;
			}

			return reponse;
		}
		#endregion
		// --------------
		#region Evènements
		// --------------
		
		#region ctrlGroupe_MouseDoubleClick()
		/// <summary>
		/// Appelée lors d'un double clic sur un contrôle groupe d'utilisateurs.
		/// </summary>
		/// <param name="sender">contrôle groupe d'utilisateurs affiché</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void ctrlGroupe_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Only CTRL_Groupe controls subscribe this handler, so the cast does not give null
			// here.
			Utilisateurs.Groupe groupe = (sender as CTRL_Groupe).Groupe;

			// si le groupe n'est pas le groupe administrateur, édition du groupe
			if (groupe.Nom != Global.OptionsRegionales.RecupTraduction("Cat_0", "") 
				&& groupe.Nom != "Admins")
			{
				// The administrators group, matched by its translated "Cat_0" name or by "Admins",
				// never opens an editor.
				using (FRM_paramsGroupe frmParamsGroupe = new FRM_paramsGroupe(groupe))
				{
					frmParamsGroupe.ShowDialog();
				}
			}
		}
		#endregion

		#region ctrlUtilisateur_MouseDoubleClick()
		/// <summary>
		/// Appelée lors d'un double clic sur un contrôle d'utilisateur.
		/// </summary>
		/// <param name="sender">contrôle utilisateur affiché</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void ctrlUtilisateur_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			Utilisateurs.Utilisateur utilisateur = (sender as CTRL_Utilisateur).Utilisateur;

			// The group is read before the dialog opens, so the list reloaded afterwards is the
			// one that was on screen at the double click.
			Utilisateurs.Groupe groupe = utilisateur.Groupe;

			using (FRM_paramsUtilisateur frmParamsUtilisateur = new FRM_paramsUtilisateur(utilisateur))
			{
				frmParamsUtilisateur.ShowDialog();
				// The list is reloaded whatever the dialog result.
				this.ChargerUtilisateurs(groupe);
			}
		}
		#endregion

		#region BTN_general_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton général.
		/// </summary>
		/// <param name="sender">bouton général</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_general_Click(Object sender, EventArgs e)
		{
			// All four panels share the same place and size (129,72 and 655×468), so the
			// BringToFront at the end decides which one shows. Refresh repaints the tab buttons
			// with their new Selected state.
			this.BTN_general.Selected = true;
			this.BTN_impression.Selected = false;
			this.BTN_graphique.Selected = false;
			this.BTN_utilisateurs.Selected = false;
			this.FLP_onglets.Refresh();

			this.PNL_general.BringToFront();
		}
		#endregion

		#region BTN_impression_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton impression.
		/// </summary>
		/// <param name="sender">bouton impression</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_impression_Click(Object sender, EventArgs e)
		{
			// Same pattern: unselect the other tabs, repaint, raise this panel.
			this.BTN_general.Selected = false;
			this.BTN_impression.Selected = true;
			this.BTN_graphique.Selected = false;
			this.BTN_utilisateurs.Selected = false;
			this.FLP_onglets.Refresh();

			this.PNL_impression.BringToFront();
		}
		#endregion

		#region BTN_graphique_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton graphique.
		/// </summary>
		/// <param name="sender">bouton graphique</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_graphique_Click(Object sender, EventArgs e)
		{
			// Same pattern: unselect the other tabs, repaint, raise this panel.
			this.BTN_general.Selected = false;
			this.BTN_impression.Selected = false;
			this.BTN_graphique.Selected = true;
			this.BTN_utilisateurs.Selected = false;
			this.FLP_onglets.Refresh();

			this.PNL_graphique.BringToFront();
		}
		#endregion

		#region BTN_utilisateurs_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton utilisateurs.
		/// </summary>
		/// <param name="sender">bouton utilisateurs</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_utilisateurs_Click(Object sender, EventArgs e)
		{
			// si il a les droits de gestion des utilisateurs
			if (Utilisateurs.Utilisateur.ActionAutorisee(Utilisateurs.Droit.GestionUtilisateurs, false, true))
			{
				// Without the user-management right, nothing changes: the current tab stays
				// selected and visible.
				this.BTN_general.Selected = false;
				this.BTN_impression.Selected = false;
				this.BTN_graphique.Selected = false;
				this.BTN_utilisateurs.Selected = true;
				this.FLP_onglets.Refresh();

				this.PNL_utilisateurs.BringToFront();
			}
		}
		#endregion

		#region BTN_valider_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton valider.
		/// </summary>
		/// <param name="sender">bouton valider</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_valider_Click(object sender, EventArgs e)
		{
			// si il a les droits de modif des params appli
			if (Utilisateurs.Utilisateur.ActionAutorisee(Utilisateurs.Droit.ConfigurationApplication, true, true))
			{		
				// Settings are saved only after ActionAutorisee agrees. The event is logged and
				// the dialog closes only when the save succeeds.
				if (this.EnregistrerParametres())
				{
					//ajout de l'évènement aux logs
					Utilisateurs.Evenement.AjouterEvenement("", Utilisateurs.Evenement.TypesSources.Application, Utilisateurs.Evenement.TypesEvenements.ChangementParametresApplication, "");
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				else
				{
					Global.OptionsGraphiques.AfficherMessageErreur(Global.OptionsRegionales.RecupTraduction("Trad_erreurEnrParam", ""));
				}
			}
		}
		#endregion
		
		#region BTN_annuler_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton annuler.
		/// </summary>
		/// <param name="sender">bouton annuler</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_annuler_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion

		#region ctrl_GroupeSelectionne()
		/// <summary>
		/// Appelée lors de la selection d'un groupe d'utilisateurs.
		/// </summary>
		/// <param name="sender">contrôle groupe d'utilisateurs</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void ctrl_GroupeSelectionne(object sender, EventArgs e)
		{
			Utilisateurs.Groupe groupe = (sender as CTRL_Groupe).Groupe;

			// affichage des utilisateurs correspondants
			ChargerUtilisateurs(groupe);
		}
		#endregion

		#region CMB_courbes_SelectedIndexChanged()
		/// <summary>
		/// Appelée lors de la sélection d'une autre courbe.
		/// </summary>
		/// <param name="sender">combobox courbe</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void CMB_courbes_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.CMB_courbes.SelectedItem != null)
			{
				ListItem item = (ListItem)this.CMB_courbes.SelectedItem;

				this.BTN_couleurCourbe.BackColor = (Color)item.Tag;
			}
			else
			{
				this.BTN_couleurCourbe.BackColor = Color.White;
			}

		}
		#endregion

		#region BTN_couleurCourbe_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton couleur.
		/// </summary>
		/// <param name="sender">bouton couleur</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_couleurCourbe_Click(object sender, EventArgs e)
		{
			using (ColorDialog CLD = new ColorDialog())
			{
				// The dialog opens on the colour currently shown for the selected curve.
				CLD.Color = this.BTN_couleurCourbe.BackColor ;

				if(CLD.ShowDialog() == DialogResult.OK)
				{
					// Null when CMB_courbes holds no curve; the picked colour is then dropped.
					ListItem item = (ListItem)this.CMB_courbes.SelectedItem;
					if (item != null)
					{
						// A ComboBox does not notice a changed Tag. The same item is inserted
						// again at the selected position and one copy is removed, which leaves it
						// once at the same place, and then it is selected again.
						item.Tag = CLD.Color ;
						this.CMB_courbes.Items.Insert(CMB_courbes.SelectedIndex, item);
						this.CMB_courbes.Items.Remove(CMB_courbes.SelectedItem);
						this.CMB_courbes.SelectedItem = item;
					}
				}
			}
		}
		
		#endregion

		#region BTN_parcourirBaseUtilisateur_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton parcourir base utilisateur.
		/// </summary>
		/// <param name="sender">bouton parcourir</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_parcourirBaseUtilisateur_Click(Object sender, EventArgs e)
		{
			using (OpenFileDialog OFD = new OpenFileDialog())
			{
				// Browsing starts in the folder of the current file when that file exists,
				// otherwise in CheminDossierBases.
				if (System.IO.File.Exists(TXB_cheminBaseUtilisateur.Text))
				{
					OFD.InitialDirectory = System.IO.Path.GetDirectoryName(TXB_cheminBaseUtilisateur.Text);
				}
				else
				{
					OFD.InitialDirectory = Global.OptionsGenerales.CheminDossierBases;
				}

				if (OFD.ShowDialog() == DialogResult.OK)
				{
					// Only the text changes here; the path is written by EnregistrerParametres on
					// Valider.
					TXB_cheminBaseUtilisateur.Text = OFD.FileName;
				}
			}
		}
		#endregion
		
		#region BTN_couleur_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton couleur.
		/// </summary>
		/// <param name="sender">bouton couleur</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_couleur_Click(object sender, EventArgs e)
		{
			using (ColorDialog CLD = new ColorDialog())
			{
				// One handler serves the axis, both gradient and the grid buttons. The button's
				// BackColor is itself the stored value, read back with ToArgb on save.
				CLD.Color = (sender as Button).BackColor;

				if (CLD.ShowDialog() == DialogResult.OK)
				{
					(sender as Button).BackColor = CLD.Color;
				}
			}
		}
		#endregion

		#region BTN_parcourirLogoImp_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton parcourir logo impression.
		/// </summary>
		/// <param name="sender">bouton parcourir</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_parcourirLogoImp_Click(Object sender, EventArgs e)
		{
			using (OpenFileDialog OFD = new OpenFileDialog())
			{
				// Only .jpg and .bmp files are offered.
				OFD.Filter = Global.OptionsRegionales.RecupTraduction("Trad_FichiersImage", "") + "|*.jpg;*.bmp;";
				OFD.FilterIndex = 0;
				if (System.IO.File.Exists(TXB_cheminImageImp.Text))
				{
					OFD.InitialDirectory = System.IO.Path.GetDirectoryName(TXB_cheminImageImp.Text);
				}
				else
				{
					OFD.InitialDirectory = Global.OptionsGenerales.CheminDossierPartages;
				}

				if (OFD.ShowDialog() == DialogResult.OK)
				{
					TXB_cheminImageImp.Text = OFD.FileName;
					// The preview shows the file chosen now; its path is stored only on Valider.
					PB_imageImpression.Image = Image.FromFile(OFD.FileName);
				}
			}
		}
		#endregion
		
		#region BTN_effacerLogoPrint_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton effacer.
		/// </summary>
		/// <param name="sender">bouton effacer</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_effacerLogoPrint_Click(Object sender, EventArgs e)
		{
			// chemin image
			TXB_cheminImageImp.Text = "";

			// aperçu
			PB_imageImpression.Image = Global.OptionsGraphiques.RecupImage("autres", "logo_impression");
		}
		#endregion
		
		#region BTN_parcourir_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton parcourir les fichiers de données.
		/// </summary>
		/// <param name="sender">bouton parcourir</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_parcourir_Click(Object sender, EventArgs e)
		{
			using (FolderBrowserDialog FBD = new FolderBrowserDialog())
			{
				// An empty or missing path fails Directory.Exists, and browsing then starts in
				// CheminDossierDonnees.
				if (System.IO.Directory.Exists(TXB_cheminFichiersDonnees.Text))
				{
					FBD.SelectedPath = TXB_cheminFichiersDonnees.Text;
				}
				else
				{
					FBD.SelectedPath = Global.OptionsGenerales.CheminDossierDonnees;
				}

				if (FBD.ShowDialog() == DialogResult.OK)
				{
					TXB_cheminFichiersDonnees.Text = FBD.SelectedPath;
				}
			}
		}
		#endregion

		#region RB_emplacementDefaut_CheckedChanged()
		/// <summary>
		/// Appelée au changement de la valeur du radio bouton emplacement par défaut.
		/// </summary>
		/// <param name="sender">radio bouton emplacement par défaut</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void RB_emplacementDefaut_CheckedChanged(object sender, EventArgs e)
		{
			// The designer wires this only to RB_emplacementDefaut. Because the two radios exclude
			// each other, it fires on both changes, and it alone keeps BTN_parcourir enabled just
			// in custom mode.
			BTN_parcourir.Enabled = RB_emplacementPerso.Checked;

			// affichage de l'emplacement par défaut
			if (RB_emplacementDefaut.Checked)
			{
				// Going back to the default replaces the path shown; the stored custom path is
				// kept.
				TXB_cheminFichiersDonnees.Text = Global.OptionsGenerales.CheminDossierPartages + "\\Data";
			}
		}
		#endregion

		#region BTN_supprimerHistorique_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton supprimer historique.
		/// </summary>
		/// <param name="sender">bouton supprimer historique</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_supprimerHistorique_Click(Object sender, EventArgs e)
		{
			// fichiers récents
			Global.Parametres.ModifierParametre("FichiersRecents", "");
			
			// Only ModifierParametre is called here, without Enregistrer.
			Global.OptionsGraphiques.AfficherMessageInformation(Global.OptionsRegionales.RecupTraduction("Trad_histSuppr", ""));
		}
		#endregion

		#region BTN_ajouterGroupe_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton ajouter un groupe.
		/// </summary>
		/// <param name="sender">bouton ajouter un groupe</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_ajouterGroupe_Click(Object sender, EventArgs e)
		{
			using (FRM_paramsGroupe frmParamsGroupe = new FRM_paramsGroupe(null))
			{
				if (frmParamsGroupe.ShowDialog() == DialogResult.OK)
				{
					// The new group is appended at the end of the list without a reload.
					CTRL_Groupe ctrlGroupe = new CTRL_Groupe(frmParamsGroupe.GroupeCreer);

					ctrlGroupe.GroupeSelectionne += new EventHandler(ctrl_GroupeSelectionne);
					ctrlGroupe.MouseDoubleClick += new MouseEventHandler(ctrlGroupe_MouseDoubleClick);
					ctrlGroupe.Margin = new Padding(1);
					ctrlGroupe.Width = FLP_listeGroupe.Width
						- FLP_listeGroupe.Margin.Right
						- SystemInformation.VerticalScrollBarWidth;

					FLP_listeGroupe.Controls.Add(ctrlGroupe);
				}
			}
		}
		#endregion

		#region BTN_ajouterUtilisateur_Click()
		/// <summary>
		/// Appelée lors du clic sur le bouton ajouter un utilisateur.
		/// </summary>
		/// <param name="sender">bouton ajouter un utilisateur</param>
		/// <param name="e">paramètres de l'évènement</param>
		private void BTN_ajouterUtilisateur_Click(Object sender, EventArgs e)
		{
			// recuperation de la selection
			Utilisateurs.Groupe groupeSelectionne = FLP_listeGroupe.Controls
				.Cast<CTRL_Groupe>()
				.Where(ctrl => ctrl.Selectionne)
				.Select(ctrl => ctrl.Groupe)
				.FirstOrDefault();

			// Cast<CTRL_Groupe> expects FLP_listeGroupe to hold only CTRL_Groupe controls, which
			// is all this form adds. The query gives null when no group is selected, and the
			// button then does nothing.
			if (groupeSelectionne != null)
			{
				using (FRM_nouveauUtilisateur frmNouveauUtilisateur = new FRM_nouveauUtilisateur(groupeSelectionne))
				{
					if (frmNouveauUtilisateur.ShowDialog() == DialogResult.OK)
					{
						CTRL_Utilisateur ctrlUtilisateur = new CTRL_Utilisateur(frmNouveauUtilisateur.UtilisateurCreer);

						ctrlUtilisateur.MouseDoubleClick += new MouseEventHandler(ctrlUtilisateur_MouseDoubleClick);
						ctrlUtilisateur.Margin = new Padding(1);
						ctrlUtilisateur.Width = FLP_listeUtilisateur.Width
							- FLP_listeUtilisateur.Margin.Right
							- SystemInformation.VerticalScrollBarWidth;

						// The new user is appended to the list currently shown, without a reload.
						FLP_listeUtilisateur.Controls.Add(ctrlUtilisateur);
					}
				}
			}
		}
		#endregion

		#endregion
	}
}
