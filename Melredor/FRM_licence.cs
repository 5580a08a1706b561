/*
 * Shows the licence dialog: a header with the installation code and current key, then one of three
 * stacked panels chosen from the licence type. One panel requests a key, one takes a key typed
 * into four boxes, and one confirms registration. The constructor builds the controls, applies
 * theme colors and translated texts, fills in the licence data and builds the request link, which
 * the request button and the copy handler both reuse. A confirmed key is checked and saved through
 * the shared licence object. On success the shared folder is copied if its path changed, and the
 * application restarts. The four key boxes work together through TextChanged handlers that cut
 * each box to four characters and move focus along.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Global;
using KT20;

namespace Melredor
{
	public class FRM_licence : Form
	{
		/// <summary>
		/// InitializeComponent has to run first, because the three Appliquer methods and the link
		/// lines all write to the controls it creates.
		/// </summary>
		public FRM_licence()
		{
			this.InitializeComponent();
			this.AppliquerTheme();
			this.AppliquerTraduction();
			this.AppliquerLicence();
			this._adresseSiteLicence = Global.OptionsGenerales.SiteLicence;
			// Spaces are stripped from the installation code before it goes into the link, e.g.
			// "12345 12345 12345" becomes "123451234512345". The application code text is appended
			// right after it.
			this._adresseSiteLicence += Global.OptionsGenerales.Licence.CodeInstallation.Replace(" ", "");
			this._adresseSiteLicence += Global.OptionsGraphiques.RecupTexte("CodeApplication");
			this.LBL_CopieLien.Text = this._adresseSiteLicence;
		}

		/// <summary>
		/// Replaces the designer's fixed colors with theme colors. Every text color uses
		/// CouleurFonce. The header button gets the same four gradient colors in its normal,
		/// selected, hover and click states, so it keeps one look whatever the mouse does.
		/// </summary>
		private void AppliquerTheme()
		{
			base.Icon = Global.OptionsGraphiques.RecupIcone();
			this.LBL_entete.ForeColor = Global.OptionsGraphiques.RecupCouleur("CouleurFonce");
			this.LBL_codeInstallation.ForeColor = Global.OptionsGraphiques.RecupCouleur("CouleurFonce");
			this.LBL_cleActivation.ForeColor = Global.OptionsGraphiques.RecupCouleur("CouleurFonce");
			this.TXB_codeInstallation.ForeColor = Global.OptionsGraphiques.RecupCouleur("CouleurFonce");
			this.TXB_cleActivation.ForeColor = Global.OptionsGraphiques.RecupCouleur("CouleurFonce");
			this.PNL_ImageEntete.BackColorTop1 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade1");
			this.PNL_ImageEntete.BackColorTop2 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade2");
			this.PNL_ImageEntete.BackColorBottom1 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade2");
			this.PNL_ImageEntete.BackColorBottom2 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade3");
			this.PNL_ImageEntete.SelectedColorTop1 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade1");
			this.PNL_ImageEntete.SelectedColorTop2 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade2");
			this.PNL_ImageEntete.SelectedColorBottom1 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade2");
			this.PNL_ImageEntete.SelectedColorBottom2 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade3");
			this.PNL_ImageEntete.HoverColorTop1 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade1");
			this.PNL_ImageEntete.HoverColorTop2 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade2");
			this.PNL_ImageEntete.HoverColorBottom1 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade2");
			this.PNL_ImageEntete.HoverColorBottom2 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade3");
			this.PNL_ImageEntete.ClickColorTop1 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade1");
			this.PNL_ImageEntete.ClickColorTop2 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade2");
			this.PNL_ImageEntete.ClickColorBottom1 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade2");
			this.PNL_ImageEntete.ClickColorBottom2 = Global.OptionsGraphiques.RecupCouleur("CouleurActifDegrade3");
			this.PNL_entete.BackGradientColor1 = Global.OptionsGraphiques.RecupCouleur("CouleurInactifDegrade1");
			this.PNL_entete.BackGradientColor2 = Global.OptionsGraphiques.RecupCouleur("CouleurInactifDegrade3");
			this.PNL_ImageEntete.Image = Global.OptionsGraphiques.RecupImage("autres", "licence");
		}

		/// <summary>
		/// Fills the dialog from the shared licence state, from the constructor and again after a
		/// key is saved. The text labels use Licence.Type, while the enabling and the panel choice
		/// use OptionsGenerales.TypeLicence.
		/// </summary>
		private void AppliquerLicence()
		{
			// Unlike the link, this box keeps the code's spaces, e.g. "12345 12345 12345" followed
			// by a space and the application code.
			this.TXB_codeInstallation.Text = Global.OptionsGenerales.Licence.CodeInstallation + " " + Global.OptionsGraphiques.RecupTexte("CodeApplication");
			this.TXB_cleActivation.Text = Global.OptionsGenerales.Licence.CleLicence;

			// The header reads as the Trad_Licence text, then " : ", then the type text from the
			// lookup below.
			this.LBL_entete.Text = Global.OptionsRegionales.RecupTraduction("Trad_Licence", "");
			// The licence type's numeric value picks the translation key, e.g. value 2 looks up
			// "TypeLicence_2".
			this.LBL_entete.Text = this.LBL_entete.Text + " : " + Global.OptionsRegionales.RecupTraduction("TypeLicence_" + ((byte)Global.OptionsGenerales.Licence.Type).ToString(), "");

			this.LBL_nowRegistered.Text = Global.OptionsRegionales.RecupTraduction("Trad_LicenceEnregistre", "");
			this.LBL_nowRegistered.Text = this.LBL_nowRegistered.Text + " : " + Global.OptionsRegionales.RecupTraduction("TypeLicence_" + ((byte)Global.OptionsGenerales.Licence.Type).ToString(), "");

			// With no licence site configured, the request button is hidden. The link text is
			// still built in the constructor.
			if (string.IsNullOrEmpty(Global.OptionsGenerales.SiteLicence))
			{
				this.BTN_demandeNouvelleCle.Visible = false;
			}
			else
			{
				this.BTN_demandeNouvelleCle.Visible = true;
			}
			// Key entry and link copying are enabled only when TypeLicence is 0.
			if (Global.OptionsGenerales.TypeLicence == (Global.Licence.TypesLicence)0)
			{
				this.BTN_demandeNouvelleCle.Enabled = true;
				this.BTN_valider.Enabled = true;
				this.TXB_cle1.Enabled = true;
				this.TXB_cle2.Enabled = true;
				this.TXB_cle3.Enabled = true;
				this.TXB_cle4.Enabled = true;
				this.LBL_copierLien.Enabled = true;
			}
			else
			{
				this.BTN_demandeNouvelleCle.Enabled = false;
				this.BTN_valider.Enabled = false;
				this.TXB_cle1.Enabled = false;
				this.TXB_cle2.Enabled = false;
				this.TXB_cle3.Enabled = false;
				this.TXB_cle4.Enabled = false;
				this.LBL_copierLien.Enabled = false;
			}

			// Types 1 and 2 show only the registered panel (PNL_License3). Every other type starts
			// on PNL_License1.
			if (Global.OptionsGenerales.TypeLicence == (Global.Licence.TypesLicence)1 ||
				Global.OptionsGenerales.TypeLicence == (Global.Licence.TypesLicence)2)
			{
				this.PNL_License1.Visible = false;
				this.PNL_License2.Visible = false;
				this.PNL_License3.Visible = true;
			}
			else
			{
				this.PNL_License1.Visible = true;
				this.PNL_License2.Visible = false;
				this.PNL_License3.Visible = false;
			}
		}

		/// <summary>
		/// Sets the translated caption and control texts in place of the designer defaults. The
		/// header label is left to AppliquerLicence, which adds the licence type to it.
		/// </summary>
		private void AppliquerTraduction()
		{
			base.Text = Global.OptionsRegionales.RecupTraduction("Trad_Licence", "");
			this.LBL_codeInstallation.Text = Global.OptionsRegionales.RecupTraduction("Trad_codeInstallation", "") + " : ";
			this.LBL_cleActivation.Text = Global.OptionsRegionales.RecupTraduction("Trad_CleLicence", "") + " : ";
			this.LBL_nouvelleLicence.Text = Global.OptionsRegionales.RecupTraduction("Trad_SaisirCle", "");
			this.BTN_demandeNouvelleCle.Text = Global.OptionsRegionales.RecupTraduction("Trad_DemanderLicence", "");
			this.BTN_valider.Text = Global.OptionsRegionales.RecupTraduction("Trad_Valider", "");
			this.LBL_copierLien.Text = Global.OptionsRegionales.RecupTraduction("Trad_copierLien", "");
			this.BTN_ok.Text = Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_OK", "");
			this.BTN_enterLicenseKey.Text = Global.OptionsRegionales.RecupTraduction("Trad_SaisirCle", "");
		}

		/// <summary>
		/// Copies files and subfolders recursively and overwrites files of the same name. Paths
		/// that differ only in letter case are treated as the same folder, and nothing is copied.
		/// </summary>
		public static void CopierDossier(DirectoryInfo source, DirectoryInfo destination)
		{
			if (source.FullName.ToLower() != destination.FullName.ToLower())
			{
				if (!Directory.Exists(destination.FullName))
				{
					Directory.CreateDirectory(destination.FullName);
				}
				// Files are copied with overwrite on, so a same-named file already in the
				// destination is replaced. Subfolders are handled by the recursion below, one
				// level per call.
				foreach (FileInfo fileInfo in source.GetFiles())
				{
					fileInfo.CopyTo(Path.Combine(destination.ToString(), fileInfo.Name), true);
				}
				foreach (DirectoryInfo directoryInfo in source.GetDirectories())
				{
					// CreateSubdirectory also returns a folder that already exists, so copying
					// into an existing tree merges into it.
					DirectoryInfo destination2 = destination.CreateSubdirectory(directoryInfo.Name);
					FRM_licence.CopierDossier(directoryInfo, destination2);
				}
			}
		}

		/// <summary>
		/// Checks the key typed into the four boxes and ends in one of three ways. An invalid key
		/// shows a warning and leaves the boxes as they are. A valid key that fails to save shows
		/// an error. A saved key copies the shared folder, refreshes the dialog and restarts the
		/// application.
		/// </summary>
		private void BTN_valider_Click(object sender, EventArgs e)
		{
			// The shared-folder path is read before ModifierLicence runs. If saving the licence
			// changes that path, the old folder's contents are copied to the new one. If it stays
			// the same, CopierDossier sees equal paths and does nothing.
			string cheminDossierPartages = Global.OptionsGenerales.CheminDossierPartages;
			// The four boxes are joined with no separator, so the checked key is exactly what the
			// boxes hold, e.g. "ABCD"+"1234"+"EFGH"+"5678" gives "ABCD1234EFGH5678".
			string cleLicenceClient = this.TXB_cle1.Text + this.TXB_cle2.Text + this.TXB_cle3.Text + this.TXB_cle4.Text;
			Global.Licence.TypesLicence typeLicence = Global.OptionsGenerales.Licence.VerifierCleLicence(cleLicenceClient);
			// Lite (what VerifierCleLicence returns for a bad key) and Aucune both count as a
			// rejected key. Any other type returned is taken as valid.
			if (typeLicence != Global.Licence.TypesLicence.Lite &&
				typeLicence != Global.Licence.TypesLicence.Aucune)
			{
				// When ModifierLicence returns false, the folder copy and the restart are skipped,
				// so the dialog stays open with the typed key.
				if (Global.OptionsGenerales.Licence.ModifierLicence(cleLicenceClient))
				{
					// The source uses the path captured before saving, while the destination reads
					// the setting again after it.
					DirectoryInfo source = new DirectoryInfo(cheminDossierPartages);
					DirectoryInfo destination = new DirectoryInfo(Global.OptionsGenerales.CheminDossierPartages);
					FRM_licence.CopierDossier(source, destination);
					// This refreshes the dialog from the saved licence before Application.Restart
					// closes and relaunches the application.
					this.AppliquerLicence();
					Application.Restart();
					return;
				}
				Global.OptionsGraphiques.AfficherMessageErreur(Global.OptionsRegionales.RecupTraduction("Trad_ErreurEnregLicence", ""));
				return;
			}
			else
			{
				Global.OptionsGraphiques.AfficherMessageAvertissement(Global.OptionsRegionales.RecupTraduction("Trad_LicenceNonValide", ""));
				return;
			}
		}

		/// <summary>
		/// Opens the link built in the constructor with the shell's default handler. The button is
		/// hidden when no licence site is set, so this runs only when the link has a site prefix.
		/// </summary>
		private void BTN_demandeNouvelleCle_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(this._adresseSiteLicence);
		}

		/// <summary>
		/// Handles typing and pasting into the first box. Stripping changes only the local copy, so
		/// typing "AB-CD" gives "ABCD" (length 4), which the second block writes back before moving
		/// on. After a full 16-character paste the second block also runs, so this call ends with
		/// focus in TXB_cle2.
		/// </summary>
		private void TXB_cle1_TextChanged(object sender, EventArgs e)
		{
			string text = this.TXB_cle1.Text;
			text = text.Replace(" ", "");
			text = text.Replace("-", "");
			// A pasted key with spaces or dashes is reduced first, so "ABCD-1234-EFGH-5678" (19
			// characters) becomes 16 and is spread over the four boxes. Setting each box's Text
			// raises that box's TextChanged handler while this one is still running.
			if (!string.IsNullOrWhiteSpace(text) && text.Length == 16)
			{
				this.TXB_cle1.Text = text.Substring(0, 4);
				this.TXB_cle2.Text = text.Substring(4, 4);
				this.TXB_cle3.Text = text.Substring(8, 4);
				this.TXB_cle4.Text = text.Substring(12, 4);
			}
			// Once four or more characters remain, the box keeps only the first four and focus
			// moves on to the next box.
			if (text.Length >= 4)
			{
				this.TXB_cle1.Text = (this.TXB_cle1.Text = text.Substring(0, 4));
				this.TXB_cle2.Focus();
				this.TXB_cle2.SelectAll();
			}
		}

		private void TXB_cle2_TextChanged(object sender, EventArgs e)
		{
			// This box keeps its first four characters and hands focus to the next box. TXB_cle4
			// has no handler; its MaxLength of 4 limits it instead.
			if (this.TXB_cle2.Text.Length >= 4)
			{
				this.TXB_cle2.Text = this.TXB_cle2.Text.Substring(0, 4);
				this.TXB_cle3.Focus();
				this.TXB_cle3.SelectAll();
			}
		}

		private void TXB_cle3_TextChanged(object sender, EventArgs e)
		{
			// Same rule as TXB_cle2: "EFGH9" is cut to "EFGH" and focus moves to TXB_cle4.
			if (this.TXB_cle3.Text.Length >= 4)
			{
				this.TXB_cle3.Text = this.TXB_cle3.Text.Substring(0, 4);
				this.TXB_cle4.Focus();
				this.TXB_cle4.SelectAll();
			}
		}

		private void LBL_CopieLien_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Puts on the clipboard the same link string that is shown in the read-only link box
			// and opened by the request button.
			Clipboard.SetText(this._adresseSiteLicence);
		}

		private void FRM_licence_Load(object sender, EventArgs e)
		{
			// Places the caret at the start with nothing selected in the read-only installation
			// code box.
			this.TXB_codeInstallation.Select(0, 0);
		}

		/// <summary>
		/// Swaps the first panel for the key-entry panel. All three panels share the same location,
		/// so only one is shown at a time.
		/// </summary>
		private void BTN_enterLicenseKey_Click(object sender, EventArgs e)
		{
			this.PNL_License1.Visible = false;
			this.PNL_License2.Visible = true;
			this.PNL_License3.Visible = false;
		}

		private void BTN_ok_Click(object sender, EventArgs e)
		{
			// Closes the dialog from the registered panel, the only panel that holds this button.
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container, which owns the context menu, before the
			// base form cleans up its controls.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls with designer defaults that the theme, translation and licence
		/// methods later overwrite. PNL_License1, PNL_License2 and PNL_License3 share location (4,
		/// 82) and size 496×201, so showing more than one would stack them. Key boxes 1 to 3 allow
		/// 100 characters, so a whole key can be pasted into the first box.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			this.LBL_codeInstallation = new global::System.Windows.Forms.Label();
			this.LBL_cleActivation = new global::System.Windows.Forms.Label();
			this.TXB_codeInstallation = new global::System.Windows.Forms.TextBox();
			this.TXB_cleActivation = new global::System.Windows.Forms.TextBox();
			this.BTN_demandeNouvelleCle = new global::System.Windows.Forms.Button();
			this.TXB_cle2 = new global::System.Windows.Forms.TextBox();
			this.TXB_cle3 = new global::System.Windows.Forms.TextBox();
			this.TXB_cle4 = new global::System.Windows.Forms.TextBox();
			this.TXB_cle1 = new global::System.Windows.Forms.TextBox();
			this.BTN_valider = new global::System.Windows.Forms.Button();
			this.PNL_entete = new global::SOFT_DESIGNUI.Panel.GraphicPanel();
			this.PNL_ImageEntete = new global::SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
			this.LBL_entete = new global::System.Windows.Forms.Label();
			this.LBL_nouvelleLicence = new global::SOFT_DESIGNUI.Label.GraphicLabel();
			this.CMS_copie = new global::System.Windows.Forms.ContextMenuStrip(this.components);
			this.copierToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.LBL_CopieLien = new global::System.Windows.Forms.TextBox();
			this.LBL_copierLien = new global::System.Windows.Forms.Label();
			this.PNL_License1 = new global::System.Windows.Forms.Panel();
			this.PNL_License2 = new global::System.Windows.Forms.Panel();
			this.PNL_License3 = new global::System.Windows.Forms.Panel();
			this.BTN_enterLicenseKey = new global::System.Windows.Forms.Button();
			this.LBL_nowRegistered = new global::System.Windows.Forms.Label();
			this.BTN_ok = new global::System.Windows.Forms.Button();
			this.PNL_entete.SuspendLayout();
			this.CMS_copie.SuspendLayout();
			this.PNL_License1.SuspendLayout();
			this.PNL_License2.SuspendLayout();
			this.PNL_License3.SuspendLayout();
			this.SuspendLayout();
			this.LBL_codeInstallation.BackColor = global::System.Drawing.Color.Transparent;
			this.LBL_codeInstallation.ForeColor = global::System.Drawing.Color.FromArgb(174, 12, 27);
			this.LBL_codeInstallation.Location = new global::System.Drawing.Point(9, 32);
			this.LBL_codeInstallation.Name = "LBL_codeInstallation";
			this.LBL_codeInstallation.Size = new global::System.Drawing.Size(126, 18);
			this.LBL_codeInstallation.TabIndex = 68;
			this.LBL_codeInstallation.Text = "Code d'installation :";
			this.LBL_codeInstallation.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.LBL_cleActivation.BackColor = global::System.Drawing.Color.Transparent;
			this.LBL_cleActivation.ForeColor = global::System.Drawing.Color.FromArgb(174, 12, 27);
			this.LBL_cleActivation.Location = new global::System.Drawing.Point(9, 53);
			this.LBL_cleActivation.Name = "LBL_cleActivation";
			this.LBL_cleActivation.Size = new global::System.Drawing.Size(126, 18);
			this.LBL_cleActivation.TabIndex = 69;
			this.LBL_cleActivation.Text = "Clé de license :";
			this.LBL_cleActivation.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.TXB_codeInstallation.BackColor = global::System.Drawing.Color.FromArgb(224, 224, 224);
			this.TXB_codeInstallation.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.TXB_codeInstallation.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.TXB_codeInstallation.ForeColor = global::System.Drawing.Color.FromArgb(174, 12, 27);
			this.TXB_codeInstallation.Location = new global::System.Drawing.Point(135, 33);
			this.TXB_codeInstallation.Name = "TXB_codeInstallation";
			this.TXB_codeInstallation.ReadOnly = true;
			this.TXB_codeInstallation.Size = new global::System.Drawing.Size(208, 16);
			this.TXB_codeInstallation.TabIndex = 71;
			this.TXB_codeInstallation.Text = "12345 12345 12345";
			this.TXB_codeInstallation.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.TXB_cleActivation.BackColor = global::System.Drawing.Color.FromArgb(215, 215, 215);
			this.TXB_cleActivation.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.TXB_cleActivation.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.TXB_cleActivation.ForeColor = global::System.Drawing.Color.FromArgb(174, 12, 27);
			this.TXB_cleActivation.Location = new global::System.Drawing.Point(135, 54);
			this.TXB_cleActivation.Name = "TXB_cleActivation";
			this.TXB_cleActivation.ReadOnly = true;
			this.TXB_cleActivation.Size = new global::System.Drawing.Size(208, 16);
			this.TXB_cleActivation.TabIndex = 72;
			this.TXB_cleActivation.Text = "ABCD 1234 EFGH 5678";
			this.TXB_cleActivation.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.BTN_demandeNouvelleCle.Location = new global::System.Drawing.Point(54, 29);
			this.BTN_demandeNouvelleCle.Name = "BTN_demandeNouvelleCle";
			this.BTN_demandeNouvelleCle.Size = new global::System.Drawing.Size(385, 23);
			this.BTN_demandeNouvelleCle.TabIndex = 75;
			this.BTN_demandeNouvelleCle.Text = "Request a license key";
			this.BTN_demandeNouvelleCle.UseVisualStyleBackColor = true;
			this.BTN_demandeNouvelleCle.Click += new global::System.EventHandler(this.BTN_demandeNouvelleCle_Click);
			this.TXB_cle2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.TXB_cle2.Location = new global::System.Drawing.Point(150, 65);
			this.TXB_cle2.MaxLength = 100;
			this.TXB_cle2.Name = "TXB_cle2";
			this.TXB_cle2.Size = new global::System.Drawing.Size(91, 23);
			this.TXB_cle2.TabIndex = 76;
			this.TXB_cle2.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.TXB_cle2.TextChanged += new global::System.EventHandler(this.TXB_cle2_TextChanged);
			this.TXB_cle3.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.TXB_cle3.Location = new global::System.Drawing.Point(247, 65);
			this.TXB_cle3.MaxLength = 100;
			this.TXB_cle3.Name = "TXB_cle3";
			this.TXB_cle3.Size = new global::System.Drawing.Size(91, 23);
			this.TXB_cle3.TabIndex = 77;
			this.TXB_cle3.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.TXB_cle3.TextChanged += new global::System.EventHandler(this.TXB_cle3_TextChanged);
			this.TXB_cle4.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.TXB_cle4.Location = new global::System.Drawing.Point(344, 65);
			this.TXB_cle4.MaxLength = 4;
			this.TXB_cle4.Name = "TXB_cle4";
			this.TXB_cle4.Size = new global::System.Drawing.Size(91, 23);
			this.TXB_cle4.TabIndex = 78;
			this.TXB_cle4.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.TXB_cle1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.TXB_cle1.Location = new global::System.Drawing.Point(53, 65);
			this.TXB_cle1.MaxLength = 100;
			this.TXB_cle1.Name = "TXB_cle1";
			this.TXB_cle1.Size = new global::System.Drawing.Size(91, 23);
			this.TXB_cle1.TabIndex = 80;
			this.TXB_cle1.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.TXB_cle1.TextChanged += new global::System.EventHandler(this.TXB_cle1_TextChanged);
			this.BTN_valider.Location = new global::System.Drawing.Point(169, 112);
			this.BTN_valider.Name = "BTN_valider";
			this.BTN_valider.Size = new global::System.Drawing.Size(146, 23);
			this.BTN_valider.TabIndex = 81;
			this.BTN_valider.Text = "Confirm";
			this.BTN_valider.UseVisualStyleBackColor = true;
			this.BTN_valider.Click += new global::System.EventHandler(this.BTN_valider_Click);
			this.PNL_entete.BackGradientColor1 = global::System.Drawing.Color.White;
			this.PNL_entete.BackGradientColor2 = global::System.Drawing.Color.Gainsboro;
			this.PNL_entete.BorderColor = global::System.Drawing.Color.Transparent;
			this.PNL_entete.BorderWidth = 0;
			this.PNL_entete.Controls.Add(this.PNL_ImageEntete);
			this.PNL_entete.Controls.Add(this.LBL_entete);
			this.PNL_entete.Controls.Add(this.LBL_codeInstallation);
			this.PNL_entete.Controls.Add(this.LBL_cleActivation);
			this.PNL_entete.Controls.Add(this.TXB_codeInstallation);
			this.PNL_entete.Controls.Add(this.TXB_cleActivation);
			this.PNL_entete.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.PNL_entete.Image = null;
			this.PNL_entete.Location = new global::System.Drawing.Point(0, 0);
			this.PNL_entete.Name = "PNL_entete";
			this.PNL_entete.RayonArc = 0f;
			this.PNL_entete.Shadow = false;
			this.PNL_entete.ShowBorder = false;
			this.PNL_entete.ShowTitle = false;
			this.PNL_entete.Sizable = false;
			this.PNL_entete.Size = new global::System.Drawing.Size(500, 80);
			this.PNL_entete.TabIndex = 82;
			this.PNL_entete.Title = "";
			this.PNL_entete.TitleBottomColor = global::System.Drawing.Color.Black;
			this.PNL_entete.TitleFont = new global::System.Drawing.Font("Arial", 20f, global::System.Drawing.FontStyle.Bold);
			this.PNL_entete.TitleForeColor = global::System.Drawing.Color.WhiteSmoke;
			this.PNL_entete.TitleMidColor = global::System.Drawing.Color.DimGray;
			this.PNL_entete.TitleTopColor = global::System.Drawing.Color.LightGray;
			this.PNL_ImageEntete.BackColor = global::System.Drawing.Color.Transparent;
			this.PNL_ImageEntete.BackColorBottom1 = global::System.Drawing.Color.Red;
			this.PNL_ImageEntete.BackColorBottom2 = global::System.Drawing.Color.FromArgb(192, 0, 0);
			this.PNL_ImageEntete.BackColorTop1 = global::System.Drawing.Color.FromArgb(255, 192, 192);
			this.PNL_ImageEntete.BackColorTop2 = global::System.Drawing.Color.FromArgb(255, 128, 128);
			this.PNL_ImageEntete.BorderHover = false;
			this.PNL_ImageEntete.BorderHoverInColor = global::System.Drawing.Color.FromArgb(146, 177, 196);
			this.PNL_ImageEntete.BorderHoverOutColor = global::System.Drawing.Color.FromArgb(83, 112, 131);
			this.PNL_ImageEntete.BorderNormal = false;
			this.PNL_ImageEntete.BorderNormalInColor = global::System.Drawing.Color.FromArgb(146, 177, 196);
			this.PNL_ImageEntete.BorderNormalOutColor = global::System.Drawing.Color.FromArgb(83, 112, 131);
			this.PNL_ImageEntete.BorderSelected = false;
			this.PNL_ImageEntete.BorderSelectedInColor = global::System.Drawing.Color.FromArgb(146, 177, 196);
			this.PNL_ImageEntete.BorderSelectedOutColor = global::System.Drawing.Color.FromArgb(83, 112, 131);
			this.PNL_ImageEntete.ClickColorBottom1 = global::System.Drawing.Color.FromArgb(12, 81, 109);
			this.PNL_ImageEntete.ClickColorBottom2 = global::System.Drawing.Color.FromArgb(49, 111, 135);
			this.PNL_ImageEntete.ClickColorTop1 = global::System.Drawing.Color.FromArgb(88, 115, 125);
			this.PNL_ImageEntete.ClickColorTop2 = global::System.Drawing.Color.FromArgb(63, 124, 149);
			this.PNL_ImageEntete.CouleurFondIcone = global::System.Drawing.Color.Empty;
			this.PNL_ImageEntete.DisabledColor = global::System.Drawing.Color.Gray;
			this.PNL_ImageEntete.Dock = global::System.Windows.Forms.DockStyle.Right;
			this.PNL_ImageEntete.HoverColorBottom1 = global::System.Drawing.Color.FromArgb(255, 192, 192);
			this.PNL_ImageEntete.HoverColorBottom2 = global::System.Drawing.Color.FromArgb(54, 117, 150);
			this.PNL_ImageEntete.HoverColorTop1 = global::System.Drawing.Color.FromArgb(242, 250, 255);
			this.PNL_ImageEntete.HoverColorTop2 = global::System.Drawing.Color.FromArgb(60, 122, 156);
			this.PNL_ImageEntete.HoverForeColor = global::System.Drawing.Color.White;
			this.PNL_ImageEntete.ImageAlign = global::System.Drawing.ContentAlignment.BottomRight;
			this.PNL_ImageEntete.Location = new global::System.Drawing.Point(420, 0);
			this.PNL_ImageEntete.Name = "PNL_ImageEntete";
			this.PNL_ImageEntete.Ombre = false;
			this.PNL_ImageEntete.SelectedColorBottom1 = global::System.Drawing.Color.FromArgb(80, 140, 210);
			this.PNL_ImageEntete.SelectedColorBottom2 = global::System.Drawing.Color.FromArgb(100, 200, 225);
			this.PNL_ImageEntete.SelectedColorTop1 = global::System.Drawing.Color.FromArgb(250, 250, 250);
			this.PNL_ImageEntete.SelectedColorTop2 = global::System.Drawing.Color.FromArgb(170, 225, 225);
			this.PNL_ImageEntete.SelectedHoverColorBottom1 = global::System.Drawing.Color.FromArgb(80, 180, 210);
			this.PNL_ImageEntete.SelectedHoverColorBottom2 = global::System.Drawing.Color.FromArgb(60, 120, 200);
			this.PNL_ImageEntete.SelectedHoverColorTop1 = global::System.Drawing.Color.FromArgb(255, 255, 255);
			this.PNL_ImageEntete.SelectedHoverColorTop2 = global::System.Drawing.Color.FromArgb(140, 195, 215);
			this.PNL_ImageEntete.Size = new global::System.Drawing.Size(80, 80);
			this.PNL_ImageEntete.TabIndex = 7;
			this.PNL_ImageEntete.ToolTipActive = true;
			this.LBL_entete.BackColor = global::System.Drawing.Color.Transparent;
			this.LBL_entete.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 14f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.LBL_entete.ForeColor = global::System.Drawing.Color.FromArgb(174, 12, 27);
			this.LBL_entete.Location = new global::System.Drawing.Point(0, 2);
			this.LBL_entete.Name = "LBL_entete";
			this.LBL_entete.Padding = new global::System.Windows.Forms.Padding(10, 0, 0, 0);
			this.LBL_entete.Size = new global::System.Drawing.Size(370, 27);
			this.LBL_entete.TabIndex = 8;
			this.LBL_entete.Text = "Licence";
			this.LBL_entete.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.LBL_nouvelleLicence.AlignementTexte = global::System.Drawing.StringAlignment.Near;
			this.LBL_nouvelleLicence.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.LBL_nouvelleLicence.BackColor = global::System.Drawing.Color.Transparent;
			this.LBL_nouvelleLicence.CouleurLigne = global::System.Drawing.Color.Gray;
			this.LBL_nouvelleLicence.EpaisseurLigne = 2;
			this.LBL_nouvelleLicence.Font = new global::System.Drawing.Font("Arial", 12f, global::System.Drawing.FontStyle.Bold | global::System.Drawing.FontStyle.Italic);
			this.LBL_nouvelleLicence.ForeColor = global::System.Drawing.Color.Gray;
			this.LBL_nouvelleLicence.Location = new global::System.Drawing.Point(0, 19);
			this.LBL_nouvelleLicence.Name = "LBL_nouvelleLicence";
			this.LBL_nouvelleLicence.OrientationTexte = global::System.Windows.Forms.Orientation.Horizontal;
			this.LBL_nouvelleLicence.Size = new global::System.Drawing.Size(484, 25);
			this.LBL_nouvelleLicence.StyleLigne = global::System.Drawing.Drawing2D.DashStyle.Dot;
			this.LBL_nouvelleLicence.TabIndex = 83;
			this.LBL_nouvelleLicence.Text = "Enter license key";
			this.CMS_copie.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
			{
				this.copierToolStripMenuItem
			});
			this.CMS_copie.Name = "CMS_copie";
			this.CMS_copie.Size = new global::System.Drawing.Size(110, 26);
			this.copierToolStripMenuItem.Name = "copierToolStripMenuItem";
			this.copierToolStripMenuItem.Size = new global::System.Drawing.Size(109, 22);
			this.copierToolStripMenuItem.Text = "Copier";
			this.LBL_CopieLien.BackColor = global::System.Drawing.Color.White;
			this.LBL_CopieLien.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.LBL_CopieLien.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.LBL_CopieLien.ForeColor = global::System.Drawing.Color.DimGray;
			this.LBL_CopieLien.Location = new global::System.Drawing.Point(54, 151);
			this.LBL_CopieLien.Name = "LBL_CopieLien";
			this.LBL_CopieLien.ReadOnly = true;
			this.LBL_CopieLien.Size = new global::System.Drawing.Size(382, 20);
			this.LBL_CopieLien.TabIndex = 84;
			this.LBL_copierLien.Location = new global::System.Drawing.Point(13, 135);
			this.LBL_copierLien.Name = "LBL_copierLien";
			this.LBL_copierLien.Size = new global::System.Drawing.Size(476, 13);
			this.LBL_copierLien.TabIndex = 85;
			this.LBL_copierLien.Text = "Copy/paste below link in your browser for direct web access";
			this.LBL_copierLien.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
			this.PNL_License1.Controls.Add(this.BTN_enterLicenseKey);
			this.PNL_License1.Controls.Add(this.BTN_demandeNouvelleCle);
			this.PNL_License1.Controls.Add(this.LBL_copierLien);
			this.PNL_License1.Controls.Add(this.LBL_CopieLien);
			this.PNL_License1.Location = new global::System.Drawing.Point(4, 82);
			this.PNL_License1.Name = "PNL_License1";
			this.PNL_License1.Size = new global::System.Drawing.Size(496, 201);
			this.PNL_License1.TabIndex = 86;
			this.PNL_License2.Anchor = (global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right));
			this.PNL_License2.Controls.Add(this.LBL_nouvelleLicence);
			this.PNL_License2.Controls.Add(this.TXB_cle2);
			this.PNL_License2.Controls.Add(this.TXB_cle3);
			this.PNL_License2.Controls.Add(this.TXB_cle4);
			this.PNL_License2.Controls.Add(this.TXB_cle1);
			this.PNL_License2.Controls.Add(this.BTN_valider);
			this.PNL_License2.Location = new global::System.Drawing.Point(4, 82);
			this.PNL_License2.Name = "PNL_License2";
			this.PNL_License2.Size = new global::System.Drawing.Size(496, 201);
			this.PNL_License2.TabIndex = 87;
			this.PNL_License3.Controls.Add(this.BTN_ok);
			this.PNL_License3.Controls.Add(this.LBL_nowRegistered);
			this.PNL_License3.Location = new global::System.Drawing.Point(4, 82);
			this.PNL_License3.Name = "PNL_License3";
			this.PNL_License3.Size = new global::System.Drawing.Size(496, 201);
			this.PNL_License3.TabIndex = 88;
			this.BTN_enterLicenseKey.Location = new global::System.Drawing.Point(54, 82);
			this.BTN_enterLicenseKey.Name = "BTN_enterLicenseKey";
			this.BTN_enterLicenseKey.Size = new global::System.Drawing.Size(385, 23);
			this.BTN_enterLicenseKey.TabIndex = 86;
			this.BTN_enterLicenseKey.Text = "Enter license key";
			this.BTN_enterLicenseKey.UseVisualStyleBackColor = true;
			this.BTN_enterLicenseKey.Click += new global::System.EventHandler(this.BTN_enterLicenseKey_Click);
			this.LBL_nowRegistered.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.LBL_nowRegistered.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 16f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.LBL_nowRegistered.ForeColor = global::System.Drawing.Color.Gray;
			this.LBL_nowRegistered.Location = new global::System.Drawing.Point(8, 57);
			this.LBL_nowRegistered.Name = "LBL_nowRegistered";
			this.LBL_nowRegistered.Size = new global::System.Drawing.Size(481, 35);
			this.LBL_nowRegistered.TabIndex = 0;
			this.LBL_nowRegistered.Text = "License is now registered : Standard";
			this.LBL_nowRegistered.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
			this.BTN_ok.Location = new global::System.Drawing.Point(203, 122);
			this.BTN_ok.Name = "BTN_ok";
			this.BTN_ok.Size = new global::System.Drawing.Size(75, 23);
			this.BTN_ok.TabIndex = 1;
			this.BTN_ok.Text = "OK";
			this.BTN_ok.UseVisualStyleBackColor = true;
			this.BTN_ok.Click += new global::System.EventHandler(this.BTN_ok_Click);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.White;
			base.ClientSize = new global::System.Drawing.Size(500, 282);
			base.Controls.Add(this.PNL_entete);
			base.Controls.Add(this.PNL_License2);
			base.Controls.Add(this.PNL_License1);
			base.Controls.Add(this.PNL_License3);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FRM_licence";
			this.Text = "Licence";
			base.Load += new global::System.EventHandler(this.FRM_licence_Load);
			this.PNL_entete.ResumeLayout(false);
			this.PNL_entete.PerformLayout();
			this.CMS_copie.ResumeLayout(false);
			this.PNL_License1.ResumeLayout(false);
			this.PNL_License1.PerformLayout();
			this.PNL_License2.ResumeLayout(false);
			this.PNL_License2.PerformLayout();
			this.PNL_License3.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Container for components that need disposal; Dispose releases it.
		/// </summary>
		private IContainer components;

		private Label LBL_codeInstallation;

		private Label LBL_cleActivation;

		private TextBox TXB_codeInstallation;

		private TextBox TXB_cleActivation;

		private Button BTN_demandeNouvelleCle;

		private TextBox TXB_cle2;

		private TextBox TXB_cle3;

		private TextBox TXB_cle4;

		private TextBox TXB_cle1;

		private Button BTN_valider;

		private SOFT_DESIGNUI.Panel.GraphicPanel PNL_entete;

		private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton PNL_ImageEntete;

		private Label LBL_entete;

		private SOFT_DESIGNUI.Label.GraphicLabel LBL_nouvelleLicence;

		private ContextMenuStrip CMS_copie;

		private ToolStripMenuItem copierToolStripMenuItem;

		private TextBox LBL_CopieLien;

		private Label LBL_copierLien;

		/// <summary>
		/// Request link made of the licence site, the installation code without spaces, then the
		/// application code. It is built once in the constructor, and both the request button and
		/// the copy handler read it.
		/// </summary>
		private string _adresseSiteLicence = "";

		/// <summary>
		/// Start panel with the request and enter-key buttons and the link box.
		/// </summary>
		private Panel PNL_License1;

		/// <summary>
		/// Key-entry panel with the four key boxes and the confirm button.
		/// </summary>
		private Panel PNL_License2;

		/// <summary>
		/// Registered panel with the licence type message and the OK button.
		/// </summary>
		private Panel PNL_License3;

		private Button BTN_enterLicenseKey;

		private Label LBL_nowRegistered;

		private Button BTN_ok;
	}
}
