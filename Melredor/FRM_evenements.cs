/*
 * Shows the application's event log in a grid, lets the user narrow it by period, user and
 * category, and prints the rows that stay visible. The constructor builds the controls, fills the
 * period combo (its handler then sets the date pickers), and finally loads one row per event
 * together with the user and category filter entries. Filtering never reloads data: each filter
 * change reaches AppliquerFiltres, directly or through the pickers' ValueChanged, and that method
 * only toggles row visibility from the Evenement kept in each row's Tag. Printing reads the same
 * visible rows and Tags, so the grid is the only state shared by loading, filtering, double click
 * and print.
 */
#region Using Directives

using Campagnes;
using Global;
using Impressions;
using SOFT_DESIGNUI.Label;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utilisateurs;

#endregion Directives

namespace Melredor
{
    /// <summary>
    /// The four public Appliquer and Initialiser methods are the form's setup steps, and the
    /// constructor runs them in a fixed order that the filter code depends on.
    /// </summary>
    public class FRM_evenements : Form, FenetreMelredor
    {
        #region Constructeur

        public FRM_evenements()
        {
            InitializeComponent();
            // AppliquerTheme selects period 0. Its handler sets both pickers, so AppliquerFiltres
            // runs before any row or filter entry exists. The null check on the filter combos
            // makes those early calls do nothing, and InitialiserDonnees has to stay after it.
            AppliquerTheme();
            AppliquerTraduction();
            AppliquerLicence();

            InitialiserDonnees();
        }

        #endregion Constructeur

        #region Méthodes publiques

        /// <summary>
        /// Applique le thème graphique à l'interface
        /// </summary>
        public void AppliquerTheme()
        {
            // The icon and the header image come from OptionsGraphiques, so the theme can change
            // them without touching the designer resources.
            this.Icon = OptionsGraphiques.RecupIcone();
            CTRL_entete.Image = OptionsGraphiques.RecupImage("autres", "evenements");

            // Clearing first keeps a repeated call from duplicating the five entries. The
            // selection that follows then returns the form to manual period, which resets both
            // pickers.
            CMB_periode.Items.Clear();
            // There are five entries whose values 0 to 4 match the keys Trad_periode0 to
            // Trad_periode4. The period handler switches on these values, and AppliquerFiltres
            // treats 4 as no date bound.
            for (int i = 0; i < 5; i++)
                CMB_periode.Items.Add(new ListItem(OptionsRegionales.RecupTraduction("Trad_periode" + i.ToString()), i));
            // Selecting index 0 runs case 0 of the period handler, so after this line the pickers
            // are enabled and span today at midnight up to now, for example 00:00 to 14:30 when
            // the form opens at 14:30.
            CMB_periode.SelectedIndex = 0;

            // The regional short date plus long time replaces the designer's format, so the
            // pickers show the time part that the date filter compares.
            DTP_dateDepart.CustomFormat = OptionsRegionales.FormatDateCourte + "  " + OptionsRegionales.FormatHeureLongue;
            DTP_dateFin.CustomFormat = OptionsRegionales.FormatDateCourte + "  " + OptionsRegionales.FormatHeureLongue;
            
        }


        /// <summary>
        /// Applique la traduction à l'interface
        /// </summary>
        public void AppliquerTraduction()
        {
            // The window title is the application name, while the log title goes to the label and
            // the header control.
            this.Text = OptionsGenerales.NomApplication;
            LBL_titre.Text = OptionsRegionales.RecupTraduction("Trad_journalEvenements");
            CTRL_entete.Texte = OptionsRegionales.RecupTraduction("Trad_journalEvenements");

            LBL_filtres.Text = OptionsRegionales.RecupTraduction("Trad_filtres");
            LBL_evenements.Text = OptionsRegionales.RecupTraduction("Trad_evenements");

            // Each filter label gets the translated word plus " : ", so translations hold only the
            // bare word.
            LBL_periode.Text = OptionsRegionales.RecupTraduction("Trad_periode") + " : ";
            LBL_utilisateur.Text = OptionsRegionales.RecupTraduction("Trad_utilisateur") + " : ";
            LBL_categorie.Text = OptionsRegionales.RecupTraduction("Trad_categorie") + " : ";
            LBL_du.Text = OptionsRegionales.RecupTraduction("Trad_du") + " : ";
            LBL_au.Text = OptionsRegionales.RecupTraduction("Trad_au") + " : ";

            // Headers are set by index and start at 1 because column 0 is the hidden Selection
            // column, so the designer's column order must match.
            DGV_evenements.Columns[1].HeaderText = OptionsRegionales.RecupTraduction("Trad_conditionArret1");
            DGV_evenements.Columns[2].HeaderText = OptionsRegionales.RecupTraduction("Trad_utilisateur");
            DGV_evenements.Columns[3].HeaderText = OptionsRegionales.RecupTraduction("Trad_categorie");
            DGV_evenements.Columns[4].HeaderText = OptionsRegionales.RecupTraduction("Trad_detail");

            BTN_imprimer.Text = OptionsRegionales.RecupTraduction("Trad_Imprimer");
        }


        /// <summary>
        /// Applique la licence à l'interface
        /// </summary>
        public void AppliquerLicence()
        {
        }


        /// <summary>
        /// Initialise les données de l'interface.
        /// </summary>
        public void InitialiserDonnees()
        {
            // Besides filling rows, ChargerEvenements selects the "all" entry in both filter
            // combos, and that selection runs the first filter pass.
            ChargerEvenements();

            // The window is maximised when its designed size reaches the primary screen in either
            // width or height.
            if(Screen.PrimaryScreen.Bounds.Width <= this.Width || Screen.PrimaryScreen.Bounds.Height <= this.Height)
                this.WindowState = FormWindowState.Maximized;
        }


        #endregion Méthodes publiques

        #region Méthodes privées

        /// <summary>
        /// Rows are only hidden or shown, never removed, and every pass rereads the filter combos,
        /// the period and both picker values, so any handler can call it at any time.
        /// </summary>
        private void AppliquerFiltres()
        {
            // Both filter combos are only filled and selected at the end of ChargerEvenements, and
            // until then this returns without touching rows. Selecting the user entry there fires
            // a pass that still stops here, so the first real filtering happens when the category
            // entry is selected.
            if(CMB_filtreUtilisateur.SelectedItem != null && CMB_filtreCategorie.SelectedItem != null)
            {
                // All three combos hold only ListItem entries, which makes these casts hold for
                // every selection the code can make.
                ListItem itemUtilisateur = (ListItem)CMB_filtreUtilisateur.SelectedItem;
                ListItem itemCategorie = (ListItem)CMB_filtreCategorie.SelectedItem;
                ListItem itemPeriode = (ListItem)CMB_periode.SelectedItem;

                // The loop visits hidden rows too, so a row hidden by an earlier pass reappears
                // once the filters allow it again.
                foreach (DataGridViewRow Ligne in DGV_evenements.Rows)
                {
                    // Every row receives its Evenement as Tag in ChargerEvenements, and both this
                    // loop and the print button cast it without a check.
                    Evenement e = (Ligne.Tag as Evenement);

                    // Each pass starts from visible and lets any failing filter hide the row. The
                    // filters therefore combine as AND, and a hide is never undone later in the
                    // pass.
                    Ligne.Visible = true;

                    // An event without a user identifier only survives when the "all" entry (-1)
                    // is chosen, and any specific user hides it.
                    if(!string.IsNullOrEmpty(e.IdentifiantUtilisateur))
                    {
                        // User entries are matched by their label, which is the identifier itself.
                        // Their Valeur is 0, and only the "all" entry carries -1.
                        if(itemUtilisateur.Valeur != -1 && e.IdentifiantUtilisateur != itemUtilisateur.Label)
                            Ligne.Visible = false;
                    }
                    else
                    {
                        if(itemUtilisateur.Valeur != -1)
                            Ligne.Visible = false;
                    }

                    // Category entries carry the event type as an integer, hence the comparison
                    // with (int)e.Type.
                    if(itemCategorie.Valeur != -1 && ((int)e.Type != itemCategorie.Valeur))
                        Ligne.Visible = false;

                    // Period value 4 means no date bound. Otherwise both bounds are inclusive, so
                    // an event exactly at DTP_dateFin stays visible.
                    if(itemPeriode.Valeur != 4 && (e.Date < DTP_dateDepart.Value | e.Date > DTP_dateFin.Value))
                        Ligne.Visible = false;
                }
            }
        }


        /// <summary>
        /// Rebuilds the grid from Evenement.RecupListeEvenements, keeping the list's order, and
        /// collects the distinct users and categories met on the way as filter entries placed after
        /// "all" in order of first appearance.
        /// </summary>
        private void ChargerEvenements()
        {
            // Only rows are cleared here; the filter combo items are not, which is why the "all"
            // entries below assume a single call.
            DGV_evenements.Rows.Clear();

            // The "all" entries reuse the label of period option 4 and carry -1, the value
            // AppliquerFiltres treats as no filter. They are appended without clearing, so the
            // combos expect one call per form.
            CMB_filtreUtilisateur.Items.Add(new ListItem(OptionsRegionales.RecupTraduction("Trad_periode4"), -1));
            CMB_filtreCategorie.Items.Add(new ListItem(OptionsRegionales.RecupTraduction("Trad_periode4"), -1));

            foreach (Evenement evenement in Evenement.RecupListeEvenements())
            {
                // Rows.Add() returns the index of the new empty row, which is then fetched to fill
                // its cells.
                DataGridViewRow Ligne = DGV_evenements.Rows[DGV_evenements.Rows.Add()];
                // The Tag is the row's link to its event: filtering, double click and printing all
                // read it instead of the cell texts.
                Ligne.Tag = evenement;
                // Column 0 is the hidden Selection checkbox, and each row starts unchecked.
                Ligne.Cells[0].Value = false;

                Ligne.Cells[1].Value = evenement.Date;
                // The "---" shown for an event without a user is display text only, and the user
                // filter reads IdentifiantUtilisateur from the Tag, so it never matches a user
                // entry.
                if(!string.IsNullOrEmpty(evenement.IdentifiantUtilisateur))
                    Ligne.Cells[2].Value = evenement.IdentifiantUtilisateur;
                else
                    Ligne.Cells[2].Value = "---";
                // The category key is "Cat_" plus the type value as a byte, so a type of value 12
                // reads "Cat_12". The category filter entry below builds the same text.
                Ligne.Cells[3].Value = OptionsRegionales.RecupTraduction("Cat_" + ((byte)evenement.Type).ToString());
                // Only the description is shown in the grid, and the longer Detail text appears
                // when the row is double clicked.
                Ligne.Cells[4].Value = evenement.Description;

                // Pale green covers the recording, Modbus, mutation, loading, phase, valve,
                // pump-scheme and planning types listed. Pale blue covers campaign, stand-by and
                // battery states, pale orange a planning not executed, and white everything else.
                switch (evenement.Type)
                {
                    case Evenement.TypesEvenements.V800_ModbusDemarrerEnregistrement:
                    case Evenement.TypesEvenements.V800_ModbusArreterEnregistrement:
                    case Evenement.TypesEvenements.V800_ModbusActiverVoyants:
                    case Evenement.TypesEvenements.V800_ModbusEteindreVoyants:
                    case Evenement.TypesEvenements.V800_AppliquerMutation:
                    case Evenement.TypesEvenements.V800_ProblemeMutation:
                    case Evenement.TypesEvenements.V800_ReinitialiserMutation:
                    case Evenement.TypesEvenements.V800_InitialisationMutation:
                    case Evenement.TypesEvenements.V800_InterrogationMutation:
                    case Evenement.TypesEvenements.V800_ArretMutation:
                    case Evenement.TypesEvenements.V800_CommandeArretEnregistrement:
                    case Evenement.TypesEvenements.V800_ChargementPreconditionnement:
                    case Evenement.TypesEvenements.V800_ChargementEnregistrement:
                    case Evenement.TypesEvenements.V800_ChargementPilotageValves:
                    case Evenement.TypesEvenements.V800_ChargementPhase:
                    case Evenement.TypesEvenements.V800_PhasesTerminees:
                    case Evenement.TypesEvenements.V800_OuvertureValvesOxymetrie:
                    case Evenement.TypesEvenements.V800_SchemaProportionnelbusPompeInitialisee:
                    case Evenement.TypesEvenements.V800_SchemaProportionnelbusPompeDemarree:
                    case Evenement.TypesEvenements.V800_SchemaProportionnelbusPompeArretee:
                    case Evenement.TypesEvenements.V800_SchemaTRSbusPompeDemarree:
                    case Evenement.TypesEvenements.V800_SchemaTRSbusPompeArretee:
                    case Evenement.TypesEvenements.V800_SchemaTRSbusPompeInitialisee:
                    case Evenement.TypesEvenements.V800_SchemaTRSbusPompeACycle:
                    case Evenement.TypesEvenements.V800_SchemaTRSbusPompeLCycle:
                    case Evenement.TypesEvenements.StartArretEnregistrement:
                    case Evenement.TypesEvenements.StopArretEnregistrement:
                    case Evenement.TypesEvenements.V800_ExecuterPlanification:
                    case Evenement.TypesEvenements.V800_ChoixProtocole:
                    case Evenement.TypesEvenements.V800_DebutPeriodeSansAcquisition:
                    case Evenement.TypesEvenements.V800_FinPeriodeSansAcquisition:
                    case Evenement.TypesEvenements.V800_ListeMemorisationModifiee:
                        // Rows are coloured through DefaultCellStyle, so the colour applies to
                        // every cell of the row and survives sorting and filtering.
                        Ligne.DefaultCellStyle.BackColor = Color.FromArgb(220, 255, 220);
                        break;
                    case Evenement.TypesEvenements.NouvelleCampagne:
                    case Evenement.TypesEvenements.OuvertureCampagne:
                    case Evenement.TypesEvenements.V800_StandByActif:
                    case Evenement.TypesEvenements.V800_PileFaible:
                    case Evenement.TypesEvenements.V800_PileHorsTension:
                        Ligne.DefaultCellStyle.BackColor = Color.FromArgb(220, 220, 255);
                        break;
                    case Evenement.TypesEvenements.V800_PlanificationNonExecutee:
                        Ligne.DefaultCellStyle.BackColor = Color.FromArgb(255, 220, 200);
                        break;
                    default:
                        Ligne.DefaultCellStyle.BackColor = Color.White;
                        break;
                }

                if(!string.IsNullOrEmpty(evenement.IdentifiantUtilisateur))
                {
                    // User entries carry 0 as value, so the filter tells them from "all" (-1) and
                    // then compares the label against the event's identifier.
                    ListItem utilisateur = new ListItem(evenement.IdentifiantUtilisateur, 0);
                    // Contains compares through ListItem's Equals, so keeping duplicates out
                    // depends on how that type defines equality.
                    if (!CMB_filtreUtilisateur.Items.Contains(utilisateur))
                        CMB_filtreUtilisateur.Items.Add(utilisateur);
                }

                // The label uses the same translation key as column 3, so the entry text matches
                // what the rows show, and the value is the type as an integer for the filter's
                // comparison.
                ListItem categorie = new ListItem(OptionsRegionales.RecupTraduction("Cat_" + ((byte)evenement.Type).ToString()), (int)evenement.Type);
                if (!CMB_filtreCategorie.Items.Contains(categorie))
                    CMB_filtreCategorie.Items.Add(categorie);
            }

            // Index 0 is always the "all" entry added before the loop, so both selections succeed
            // even when the event list is empty, leaving an empty grid and two one-entry combos.
            CMB_filtreUtilisateur.SelectedIndex = 0;
            CMB_filtreCategorie.SelectedIndex = 0;
        }

        #endregion Méthodes privées

        #region Evénements liés aux controles

        /// <summary>
        /// Changing the category reruns the whole filter with the current user and period.
        /// </summary>
        private void CMB_filtreCategorie_SelectedIndexChanged(object sender, EventArgs e)
        {
            AppliquerFiltres();
        }


        private void CMB_filtreSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            AppliquerFiltres();
        }


        /// <summary>
        /// Changing the user reruns the whole filter with the current category and period.
        /// </summary>
        private void CMB_filtreUtilisateur_SelectedIndexChanged(object sender, EventArgs e)
        {
            AppliquerFiltres();
        }


        private void CMB_periode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The pickers are disabled first so that only manual selection (0) leaves them
            // editable. The preset periods still write their values.
            DTP_dateDepart.Enabled = false;
            DTP_dateFin.Enabled = false;

            // SelectedItem is null when the combo has no selection, in which case the pickers stay
            // disabled and no filter runs.
            if (CMB_periode.SelectedItem != null)
            {
                ListItem periode = (ListItem)CMB_periode.SelectedItem;

                // Cases 0 to 3 return without filtering because assigning the picker values raises
                // ValueChanged, and that handler refilters. Case 4 leaves the dates untouched, so
                // it falls out of the switch to filter directly.
                switch (periode.Valeur)
                {
                    case 0: // Sélection manuelle
                        DTP_dateDepart.Enabled = true;
                        DTP_dateFin.Enabled = true;
                        // Manual selection starts from today at midnight up to now, and the user
                        // can then edit either bound, each edit refiltering through ValueChanged.
                        DTP_dateDepart.Value = DateTime.Today;
                        DTP_dateFin.Value = DateTime.Now;
                        return;
                    case 1: // Aujourd'hui
                        DTP_dateDepart.Value = DateTime.Today;
                        // The end bound is the moment of selection, so events logged later stay
                        // hidden until a period is chosen again.
                        DTP_dateFin.Value = DateTime.Now;
                        return;
                    case 2: // Cette semaine
                        // DayOfWeek counts Sunday as 0, so (day + 6) % 7 is the number of days
                        // since Monday. Wednesday (3) gives 2 and goes back to Monday, and Sunday
                        // (0) gives 6.
                        DTP_dateDepart.Value = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
                        DTP_dateFin.Value = DateTime.Now;
                        return;
                    case 3: // Ce mois
                        // The month starts at midnight on its first day, so on the 17th the bound
                        // is the 1st at 00:00 and the end is the moment of selection.
                        DTP_dateDepart.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                        DTP_dateFin.Value = DateTime.Now;
                        return;
                    // The pickers keep whatever they held and stay disabled, and AppliquerFiltres
                    // ignores them for this value.
                    case 4: // Toujours
                        break;
                    // An unknown period value leaves the pickers disabled and runs no filter pass.
                    default:
                        return;
                }

                AppliquerFiltres();
            }
        }


        /// <summary>
        /// Shared by both pickers, so a preset that changes both values can run the filter twice.
        /// </summary>
        private void DTP_date_ValueChanged(object sender, EventArgs e)
        {
            AppliquerFiltres();
        }


        private void DGV_evenements_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double click on the header.
            if(e.RowIndex > -1 && e.RowIndex < DGV_evenements.Rows.Count)
            {
                Evenement evenement = DGV_evenements.Rows[e.RowIndex].Tag as Evenement;
                if(evenement != null)
                    MessageBox.Show(evenement.Description + Environment.NewLine + Environment.NewLine + evenement.Detail);
            }
        }

        #endregion Evénements liés aux controles

        /// <summary>
        /// Builds a fresh print document on each click from the rows visible at that moment, asks
        /// for printer settings, then shows a preview that can also print.
        /// </summary>
        private void BTN_imprimer_Click(object sender, EventArgs e)
        {
            List<Evenement> evenements = new List<Evenement>();

            // A new document per click means earlier prints leave no pages or header image behind.
            Document documentImprimer = new Document(new FichierCampagnes());

            //Chargement de l'image personnalisée
            string urlImageImpression = Parametres.LireParametre<string>("ImageImpression");
            // File.Exists returns false for a missing, null or empty path, so an unset parameter
            // falls back to the built-in print logo.
            if (File.Exists(urlImageImpression))
                documentImprimer.ImageEntete = Image.FromFile(urlImageImpression);
            else
                documentImprimer.ImageEntete = OptionsGraphiques.RecupImage("autres", "logo_impression");

            // Only rows visible at click time are printed, in their current grid order, which the
            // user may have changed by sorting a column.
            foreach (DataGridViewRow row in DGV_evenements.Rows)
                if(row.Visible)
                    evenements.Add((Evenement)row.Tag);
            

            // A single page model receives the whole list and handles the layout of all events.
            documentImprimer.PagesModeles.Add(new PageEvenements(documentImprimer, evenements));

            using (PrintPreviewDialog apercu = new PrintPreviewDialog())
            {
                using (PrintDialog dlgImp = new PrintDialog())
                {
                    documentImprimer.ApercuComplet = true;
                    dlgImp.Document = documentImprimer.DocumentImpression;
                    // Print to file is hidden from the dialog, so output goes only to a printer.
                    dlgImp.AllowPrintToFile = false;

                    // The preview opens only after the print dialog is confirmed, and cancelling
                    // shows nothing.
                    if (dlgImp.ShowDialog() == DialogResult.OK)
                    {
                        // The preview uses the same PrintDocument the dialog configured, so the
                        // printer and settings chosen there carry into the preview and its Print
                        // button.
                        apercu.Document = documentImprimer.DocumentImpression;
                        apercu.ShowIcon = false;
                        // Mono's preview dialog (the one with a tool bar) would print through the
                        // controller the print dialog left on the document, and gives its Print button
                        // (the first of the bar) no action: the preview gets a plain controller and the
                        // button prints, as on Windows.
                        foreach (ToolBar barre in apercu.Controls.OfType<ToolBar>())
                        {
                            documentImprimer.DocumentImpression.PrintController = new System.Drawing.Printing.StandardPrintController();
                            barre.ButtonClick += (s, ev) =>
                            {
                                if (ev.Button == barre.Buttons[0])
                                {
                                    documentImprimer.DocumentImpression.PrintController = new System.Drawing.Printing.StandardPrintController();
                                    // Printing from the preview goes straight to the printer
                                    // chosen earlier, without showing the print dialog again.
                                    documentImprimer.DocumentImpression.Print();
                                }
                            };
                        }
                        // The preview is modal, and both dialogs are disposed when their using
                        // blocks end.
                        apercu.ShowDialog();
                    }
                }
            }
        }

        #region Code généré par le Concepteur Windows Form

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order added here (Selection, DateHeure, Utilisateur, Categorie, Description)
        /// fixes the indices 0 to 4 used by the translation and loading code, and the event
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_evenements));
            this.DGV_evenements = new System.Windows.Forms.DataGridView();
            this.Selection = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DateHeure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Utilisateur = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Categorie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMB_filtreUtilisateur = new System.Windows.Forms.ComboBox();
            this.CMB_filtreCategorie = new System.Windows.Forms.ComboBox();
            this.LBL_periode = new System.Windows.Forms.Label();
            this.CMB_periode = new System.Windows.Forms.ComboBox();
            this.LBL_du = new System.Windows.Forms.Label();
            this.DTP_dateDepart = new System.Windows.Forms.DateTimePicker();
            this.LBL_au = new System.Windows.Forms.Label();
            this.DTP_dateFin = new System.Windows.Forms.DateTimePicker();
            this.LBL_utilisateur = new System.Windows.Forms.Label();
            this.LBL_titre = new System.Windows.Forms.Label();
            this.PB_image = new System.Windows.Forms.PictureBox();
            this.LBL_filtres = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.LBL_categorie = new System.Windows.Forms.Label();
            this.LBL_evenements = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.BTN_imprimer = new System.Windows.Forms.Button();
            this.CTRL_entete = new Melredor.Controles.CTRL_entete();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_evenements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_image)).BeginInit();
            this.SuspendLayout();
            // 
            // DGV_evenements
            // 
            this.DGV_evenements.AllowUserToAddRows = false;
            this.DGV_evenements.AllowUserToDeleteRows = false;
            this.DGV_evenements.AllowUserToResizeRows = false;
            this.DGV_evenements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV_evenements.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.DGV_evenements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_evenements.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Selection,
            this.DateHeure,
            this.Utilisateur,
            this.Categorie,
            this.Description});
            this.DGV_evenements.Location = new System.Drawing.Point(0, 214);
            this.DGV_evenements.Name = "DGV_evenements";
            this.DGV_evenements.RowHeadersVisible = false;
            this.DGV_evenements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_evenements.ShowCellErrors = false;
            this.DGV_evenements.ShowCellToolTips = false;
            this.DGV_evenements.ShowEditingIcon = false;
            this.DGV_evenements.ShowRowErrors = false;
            this.DGV_evenements.Size = new System.Drawing.Size(784, 346);
            this.DGV_evenements.TabIndex = 12;
            this.DGV_evenements.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_evenements_CellDoubleClick);
            // 
            // Selection
            // 
            this.Selection.HeaderText = "";
            this.Selection.Name = "Selection";
            this.Selection.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Selection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Selection.Visible = false;
            this.Selection.Width = 30;
            // 
            // DateHeure
            // 
            this.DateHeure.HeaderText = "Date et heure";
            this.DateHeure.MinimumWidth = 150;
            this.DateHeure.Name = "DateHeure";
            this.DateHeure.ReadOnly = true;
            this.DateHeure.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DateHeure.Width = 150;
            // 
            // Utilisateur
            // 
            this.Utilisateur.HeaderText = "Utilisateur";
            this.Utilisateur.Name = "Utilisateur";
            this.Utilisateur.ReadOnly = true;
            this.Utilisateur.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Utilisateur.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Utilisateur.Width = 150;
            // 
            // Categorie
            // 
            this.Categorie.HeaderText = "Catégorie";
            this.Categorie.Name = "Categorie";
            this.Categorie.ReadOnly = true;
            this.Categorie.Width = 150;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // CMB_filtreUtilisateur
            // 
            this.CMB_filtreUtilisateur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_filtreUtilisateur.FormattingEnabled = true;
            this.CMB_filtreUtilisateur.Location = new System.Drawing.Point(133, 130);
            this.CMB_filtreUtilisateur.Name = "CMB_filtreUtilisateur";
            this.CMB_filtreUtilisateur.Size = new System.Drawing.Size(150, 21);
            this.CMB_filtreUtilisateur.TabIndex = 13;
            this.CMB_filtreUtilisateur.SelectedIndexChanged += new System.EventHandler(this.CMB_filtreUtilisateur_SelectedIndexChanged);
            // 
            // CMB_filtreCategorie
            // 
            this.CMB_filtreCategorie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_filtreCategorie.FormattingEnabled = true;
            this.CMB_filtreCategorie.Location = new System.Drawing.Point(133, 155);
            this.CMB_filtreCategorie.Name = "CMB_filtreCategorie";
            this.CMB_filtreCategorie.Size = new System.Drawing.Size(150, 21);
            this.CMB_filtreCategorie.TabIndex = 15;
            this.CMB_filtreCategorie.SelectedIndexChanged += new System.EventHandler(this.CMB_filtreCategorie_SelectedIndexChanged);
            // 
            // LBL_periode
            // 
            this.LBL_periode.Location = new System.Drawing.Point(12, 103);
            this.LBL_periode.Name = "LBL_periode";
            this.LBL_periode.Size = new System.Drawing.Size(115, 23);
            this.LBL_periode.TabIndex = 17;
            this.LBL_periode.Text = "Période :";
            this.LBL_periode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CMB_periode
            // 
            this.CMB_periode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_periode.FormattingEnabled = true;
            this.CMB_periode.Location = new System.Drawing.Point(133, 105);
            this.CMB_periode.Name = "CMB_periode";
            this.CMB_periode.Size = new System.Drawing.Size(150, 21);
            this.CMB_periode.TabIndex = 18;
            this.CMB_periode.SelectedIndexChanged += new System.EventHandler(this.CMB_periode_SelectedIndexChanged);
            // 
            // LBL_du
            // 
            this.LBL_du.Location = new System.Drawing.Point(287, 103);
            this.LBL_du.Name = "LBL_du";
            this.LBL_du.Size = new System.Drawing.Size(46, 23);
            this.LBL_du.TabIndex = 19;
            this.LBL_du.Text = "Du :";
            this.LBL_du.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DTP_dateDepart
            // 
            this.DTP_dateDepart.CustomFormat = "dd/MM/yyyy  hh:mm";
            this.DTP_dateDepart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_dateDepart.Location = new System.Drawing.Point(339, 105);
            this.DTP_dateDepart.Name = "DTP_dateDepart";
            this.DTP_dateDepart.Size = new System.Drawing.Size(150, 20);
            this.DTP_dateDepart.TabIndex = 20;
            this.DTP_dateDepart.ValueChanged += new System.EventHandler(this.DTP_date_ValueChanged);
            // 
            // LBL_au
            // 
            this.LBL_au.Location = new System.Drawing.Point(501, 103);
            this.LBL_au.Name = "LBL_au";
            this.LBL_au.Size = new System.Drawing.Size(46, 23);
            this.LBL_au.TabIndex = 21;
            this.LBL_au.Text = "Au :";
            this.LBL_au.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DTP_dateFin
            // 
            this.DTP_dateFin.CustomFormat = "dd/MM/yyyy  hh:mm";
            this.DTP_dateFin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_dateFin.Location = new System.Drawing.Point(552, 105);
            this.DTP_dateFin.Name = "DTP_dateFin";
            this.DTP_dateFin.Size = new System.Drawing.Size(150, 20);
            this.DTP_dateFin.TabIndex = 22;
            this.DTP_dateFin.ValueChanged += new System.EventHandler(this.DTP_date_ValueChanged);
            // 
            // LBL_utilisateur
            // 
            this.LBL_utilisateur.Location = new System.Drawing.Point(9, 128);
            this.LBL_utilisateur.Name = "LBL_utilisateur";
            this.LBL_utilisateur.Size = new System.Drawing.Size(118, 23);
            this.LBL_utilisateur.TabIndex = 23;
            this.LBL_utilisateur.Text = "Utilisateur :";
            this.LBL_utilisateur.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_titre
            // 
            this.LBL_titre.AutoSize = true;
            this.LBL_titre.BackColor = System.Drawing.Color.Transparent;
            this.LBL_titre.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_titre.ForeColor = System.Drawing.Color.FromArgb(128, 73, 154);
            this.LBL_titre.Location = new System.Drawing.Point(26, 28);
            this.LBL_titre.Name = "LBL_titre";
            this.LBL_titre.Size = new System.Drawing.Size(239, 24);
            this.LBL_titre.TabIndex = 1;
            this.LBL_titre.Tag = "";
            this.LBL_titre.Text = "Journal des événements";
            // 
            // PB_image
            // 
            this.PB_image.BackColor = System.Drawing.Color.Transparent;
            this.PB_image.Location = new System.Drawing.Point(20, 1);
            this.PB_image.Name = "PB_image";
            this.PB_image.Size = new System.Drawing.Size(80, 80);
            this.PB_image.TabIndex = 0;
            this.PB_image.TabStop = false;
            // 
            // LBL_filtres
            // 
            this.LBL_filtres.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_filtres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_filtres.BackColor = System.Drawing.Color.Transparent;
            this.LBL_filtres.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_filtres.EpaisseurLigne = 2;
            this.LBL_filtres.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.LBL_filtres.ForeColor = System.Drawing.Color.Gray;
            this.LBL_filtres.Location = new System.Drawing.Point(4, 78);
            this.LBL_filtres.Name = "LBL_filtres";
            this.LBL_filtres.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_filtres.Size = new System.Drawing.Size(768, 25);
            this.LBL_filtres.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_filtres.TabIndex = 66;
            this.LBL_filtres.Text = "Filtres";
            // 
            // LBL_categorie
            // 
            this.LBL_categorie.Location = new System.Drawing.Point(12, 153);
            this.LBL_categorie.Name = "LBL_categorie";
            this.LBL_categorie.Size = new System.Drawing.Size(115, 23);
            this.LBL_categorie.TabIndex = 67;
            this.LBL_categorie.Text = "Catégorie :";
            this.LBL_categorie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_evenements
            // 
            this.LBL_evenements.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_evenements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_evenements.BackColor = System.Drawing.Color.Transparent;
            this.LBL_evenements.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_evenements.EpaisseurLigne = 2;
            this.LBL_evenements.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.LBL_evenements.ForeColor = System.Drawing.Color.Gray;
            this.LBL_evenements.Location = new System.Drawing.Point(0, 185);
            this.LBL_evenements.Name = "LBL_evenements";
            this.LBL_evenements.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_evenements.Size = new System.Drawing.Size(692, 25);
            this.LBL_evenements.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_evenements.TabIndex = 68;
            this.LBL_evenements.Text = "Evénements";
            // 
            // BTN_imprimer
            // 
            this.BTN_imprimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_imprimer.Location = new System.Drawing.Point(698, 185);
            this.BTN_imprimer.Name = "BTN_imprimer";
            this.BTN_imprimer.Size = new System.Drawing.Size(75, 23);
            this.BTN_imprimer.TabIndex = 69;
            this.BTN_imprimer.Text = "Imprimer";
            this.BTN_imprimer.UseVisualStyleBackColor = true;
            this.BTN_imprimer.Click += new System.EventHandler(this.BTN_imprimer_Click);
            // 
            // CTRL_entete
            // 
            this.CTRL_entete.Dock = System.Windows.Forms.DockStyle.Top;
            this.CTRL_entete.Image = null;
            this.CTRL_entete.Location = new System.Drawing.Point(0, 0);
            this.CTRL_entete.Name = "CTRL_entete";
            this.CTRL_entete.Size = new System.Drawing.Size(784, 72);
            this.CTRL_entete.TabIndex = 70;
            this.CTRL_entete.Texte = "Options de l'application";
            // 
            // FRM_evenements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.CTRL_entete);
            this.Controls.Add(this.BTN_imprimer);
            this.Controls.Add(this.LBL_evenements);
            this.Controls.Add(this.LBL_categorie);
            this.Controls.Add(this.LBL_filtres);
            this.Controls.Add(this.LBL_utilisateur);
            this.Controls.Add(this.DTP_dateFin);
            this.Controls.Add(this.LBL_au);
            this.Controls.Add(this.DTP_dateDepart);
            this.Controls.Add(this.LBL_du);
            this.Controls.Add(this.CMB_periode);
            this.Controls.Add(this.LBL_periode);
            this.Controls.Add(this.CMB_filtreCategorie);
            this.Controls.Add(this.CMB_filtreUtilisateur);
            this.Controls.Add(this.DGV_evenements);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FRM_evenements";
            this.Text = "Evenements";
            ((System.ComponentModel.ISupportInitialize)(this.DGV_evenements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_image)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LBL_titre;
        private System.Windows.Forms.PictureBox PB_image;
        /// <summary>
        /// Each row holds its Evenement in Tag, set when the grid is loaded.
        /// </summary>
        private System.Windows.Forms.DataGridView DGV_evenements;
        private System.Windows.Forms.ComboBox CMB_filtreUtilisateur;
        private System.Windows.Forms.ComboBox CMB_filtreCategorie;
        private System.Windows.Forms.Label LBL_periode;
        private System.Windows.Forms.ComboBox CMB_periode;
        private System.Windows.Forms.Label LBL_du;
        /// <summary>
        /// Both pickers raise DTP_date_ValueChanged, and they are enabled only when the period is
        /// manual.
        /// </summary>
        private System.Windows.Forms.DateTimePicker DTP_dateDepart;
        private System.Windows.Forms.Label LBL_au;
        private System.Windows.Forms.DateTimePicker DTP_dateFin;
        private System.Windows.Forms.Label LBL_utilisateur;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_filtres;
        private System.Windows.Forms.Label LBL_categorie;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_evenements;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selection;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateHeure;
        private System.Windows.Forms.DataGridViewTextBoxColumn Utilisateur;
        private System.Windows.Forms.DataGridViewTextBoxColumn Categorie;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.Button BTN_imprimer;
        /// <summary>
        /// The header control receives its image from AppliquerTheme and its translated title from
        /// AppliquerTraduction.
        /// </summary>
        private Melredor.Controles.CTRL_entete CTRL_entete;

        #endregion
    }
}
