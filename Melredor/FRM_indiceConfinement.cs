/*
 * Edits presence ranges as a grid of 10-minute slots, 144 per day, held in
 * PLN_indice.TabRegionActive. When given a FichierCampagnes, the form spans the dates of the
 * eligible campaigns and paints the file's PlagesPresences onto the grid. On validation it writes
 * each campaign's comment back and rebuilds PlagesPresences from runs of active cells. Without a
 * file, it edits a weekly template instead: validation saves the active slots of seven day columns
 * as tables Jour0 to Jour6 in a .kpl XML file. The load button reapplies that file either to those
 * seven columns or, by weekday, to every displayed day.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Global;
using Campagnes;

namespace Melredor
{
    public partial class FRM_indiceConfinement : Form
    {
        /// <summary>
        /// Null selects template mode; BTN_valider_Click and BTN_chargerModele_Click branch on it.
        /// </summary>
        private FichierCampagnes _fichierCampagnes = null;
        /// <summary>
        /// Lowered in the campaign constructor to the earliest eligible campaign start, truncated
        /// to midnight; column 0 of the grid is this date, so column col starts at
        /// _dateDebut.AddDays(col).
        /// </summary>
        private DateTime _dateDebut = DateTime.Today;
        /// <summary>
        /// Year 2000 acts as a floor that is raised to the latest campaign end; campaigns whose
        /// DateFin year is 2000 or earlier count as having no end and use their first channel's
        /// last value time instead.
        /// </summary>
        private DateTime _dateFin = new DateTime(2000, 1, 1);

        /// <summary>
        /// Constructeur
        /// </summary>
        public FRM_indiceConfinement()
        {
            InitializeComponent();

            PLN_indice.ImageSuppression = OptionsGraphiques.RecupImage("Boutons", "clear");
            PLN_indice.FormatJour = "ddd\n" + OptionsRegionales.FormatDateCourte;

            Icon = OptionsGraphiques.RecupIcone();

            AppliquerTraduction();

            // These captions are set after AppliquerTraduction, so template mode shows the
            // Enregistrer/Fermer texts; the campaign constructor calls AppliquerTraduction again
            // at its end, which puts back the Valider/Annuler texts.
            BTN_valider.Text = OptionsRegionales.RecupTraduction("Trad_Enregistrer", "");
            BTN_annuler.Text = OptionsRegionales.RecupTraduction("Trad_Fermer", "");
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="fichierCampagnes">Fichier en service pour la modification des horaires de présence</param>
        public FRM_indiceConfinement(FichierCampagnes fichierCampagnes): this()
        {
            _fichierCampagnes = fichierCampagnes;

            // The template button and the comment panel are shown only when a campaign file is
            // edited; the designer hides both.
            BTN_gestionModele.Visible = true;
            PNL_commentaires.Visible = true;

            // Drops the designer's placeholder tabs, so every remaining tab holds exactly one
            // campaign's comment TextBox, which BTN_valider_Click relies on.
            TC_commentaires.TabPages.Clear();

            if (_fichierCampagnes != null)
            {
                foreach (Campagne campagne in _fichierCampagnes.Campagnes)
                {
                    // Only campaigns flagged for the confinement index get a comment tab and widen
                    // the date range.
                    if (campagne.IndiceConfinementPossible == true)
                    {
                        foreach (Voie voie in campagne.Voies)
                        {
                            // The first channel measuring concentrations decides the tab; the
                            // break below keeps it to one tab per campaign, and a campaign without
                            // such a channel gets no tab but still widens the dates.
                            if (voie.Unite.TypeMesure == Protocoles.Norneren.Module.TypeMesure.Concentrations)
                            {
                                // ajout d'un onglet par campagne (nom complet de la voie, sans le numero de campagne si une seule campagne)
                                if (_fichierCampagnes.Campagnes.Length > 1)
                                {
                                    // With several campaigns the full name keeps tabs
                                    // distinguishable; with a single one the campaign number is
                                    // dropped.
                                    TC_commentaires.TabPages.Add(voie.NomComplet);
                                }
                                else
                                {
                                    TC_commentaires.TabPages.Add(voie.NomCompletSansNumCampagne);
                                }

                                TextBox TBX = new TextBox();
                                TBX.Multiline = true;
                                TBX.Dock = DockStyle.Fill;
                                // The Tag links the TextBox back to its campaign, so validation
                                // can write the edited text into CommentaireIndiceConfinement.
                                TBX.Tag = campagne;
                                TBX.Text = campagne.CommentaireIndiceConfinement;

                                // The tab just added is the last one, so the TextBox becomes its
                                // only control, Controls[0].
                                TC_commentaires.TabPages[TC_commentaires.TabPages.Count - 1].Controls.Add(TBX);

                                break;
                            }
                        }

                        if (campagne.DateDepart < _dateDebut)
                        {
                            // Truncated to the date so that grid column boundaries fall at
                            // midnight.
                            _dateDebut = new DateTime(campagne.DateDepart.Year, campagne.DateDepart.Month, campagne.DateDepart.Day);
                        }

                        if (campagne.DateFin.Year > 2000)
                        {
                            if (campagne.DateFin > _dateFin)
                            {
                                // One second past midnight of the end day makes Math.Ceiling below
                                // count that day: 1 March 00:00 to 3 March 00:00:01 spans 2.00001
                                // days, rounded up to 3 columns.
                                _dateFin = new DateTime(campagne.DateFin.Year, campagne.DateFin.Month, campagne.DateFin.Day, 0, 0, 1);
                            }
                        }
                        else
                        {
                            // No usable end date: the timestamp of the last value of the
                            // campaign's first channel extends the range instead.
                            if (campagne.Voies[0].Valeurs[campagne.Voies[0].Valeurs.Length - 1].DateHeure > _dateFin)
                                _dateFin = campagne.Voies[0].Valeurs[campagne.Voies[0].Valeurs.Length - 1].DateHeure;
                        }
                    }
                }

                // dimensionnement du planning
                DateTime datePlanningDebut = new DateTime(_dateDebut.Year, _dateDebut.Month, _dateDebut.Day);
                // Index of the last day column; in the 3-column example above, Ceiling gives 3 and
                // nbJours is 2. It caps the start column of a range that begins after the grid.
                Int32 nbJours = Convert.ToInt32(Math.Ceiling((_dateFin - _dateDebut).TotalDays)) - 1;
                // A day of 10-minute slots: 24 × 60 / 10 = 144 rows per day column.
                Int32 nbIndexParJour = 144;
                Int32 indexDebut = 0;
                Int32 indexFin = 0;
                Int32 jourIndexDebut = 0;
                Int32 jourIndexFin = 0;


                // Campaign mode shows actual dates rather than the designer's week layout;
                // TabRegionActive is filled against the date range set here.
                PLN_indice.ModeSemaine = false;
                PLN_indice.DateDepart = _dateDebut;
                PLN_indice.DateFin = _dateFin;
                // Processes pending window messages after the planning's range changes and before
                // its cells are written.
                Application.DoEvents();

                // mise à jour des cases actives en fonction des plagespresence
                foreach (PlagePresence plageP in _fichierCampagnes.PlagesPresences) // debut et fin plage
                {
                    // Ranges failing IsValid are not drawn, so they are dropped when validation
                    // rebuilds the list from the grid.
                    if (plageP.IsValid)
                    {
                        // Day column of the start, counted from midnight of the first day and
                        // capped at nbJours; the end column is not capped here, but the loop below
                        // stops at the grid's width.
                        jourIndexDebut = (int)Math.Min(nbJours, Math.Floor((plageP.DateDebut - datePlanningDebut).TotalDays));
                        jourIndexFin = Convert.ToInt32(Math.Floor((plageP.DateFin - datePlanningDebut).TotalDays));
                        // Slot of the time of day, rounded down to 10 minutes: 08:25 gives 505 /
                        // 10 = 50.5, so slot 50.
                        indexDebut = (int)Math.Min(nbIndexParJour, Math.Floor((plageP.DateDebut.Hour * 60f + plageP.DateDebut.Minute) / 10));
                        indexFin = Convert.ToInt32(Math.Min(nbIndexParJour, Math.Floor((plageP.DateFin.Hour * 60f + plageP.DateFin.Minute) / 10)));

                        // A same-day range whose end slot comes before its start slot is filled
                        // from the start slot to the end of the day.
                        if ((jourIndexDebut == jourIndexFin) && indexFin < indexDebut)  // passage minuit
                        {
                            indexFin = nbIndexParJour;
                        }

                        // pour toutes les colonnes liées à des jours actives de la plagepresence
                        for (int col = jourIndexDebut; col <= jourIndexFin; col++)
                        {
                            // Stops at columns past the grid, such as a range ending after the
                            // last displayed day.
                            if (col >= PLN_indice.TabRegionActive.GetLength(0))
                            {
                                break;
                            }

                            // selon cas row debut et row fin 
                            if (jourIndexDebut == jourIndexFin && indexDebut == indexFin)
                            {
                                // Start and end in the same slot of the same day: the column is
                                // filled from that slot to midnight rather than left empty.
                                for (int row = indexDebut; row < nbIndexParJour; row++)
                                {
                                    PLN_indice.TabRegionActive[col, row] = true;
                                }
                            }
                            else if (col < jourIndexFin)
                            {
                                // Every column before the end day is filled to midnight, from
                                // indexDebut on the start day and from 00:00 on later days.
                                for (int row = (col == jourIndexDebut) ? indexDebut : 0; row < nbIndexParJour; row++)
                                {
                                    PLN_indice.TabRegionActive[col, row] = true;
                                }
                            }
                            else if (jourIndexDebut < jourIndexFin)
                            {
                                // Last day of a multi-day range: filled from 00:00 up to but not
                                // including the end slot, so the end time is exclusive.
                                for (int row = 0; row < indexFin; row++)
                                {
                                    PLN_indice.TabRegionActive[col, row] = true;
                                }
                            }
                            else
                            {
                                // Same-day range, end slot excluded: 08:00 to 09:00 sets rows 48
                                // to 53.
                                for (int row = indexDebut; row < indexFin; row++)
                                {
                                    PLN_indice.TabRegionActive[col, row] = true;
                                }
                            }

                        }
                    }
                }

                // Redraws the planning with the cells just set.
                PLN_indice.Refresh();
            }

            // No eligible campaign produced a tab, so the comment panel is hidden again.
            if (TC_commentaires.TabPages.Count == 0) // pas de campagne indice de confinement
            {
                PNL_commentaires.Visible = false;
            }

            // This second call reapplies every caption, replacing the Enregistrer/Fermer texts set
            // by the parameterless constructor.
            AppliquerTraduction();
        }

        /// <summary>
        /// Applique les traductions
        /// </summary>
        private void AppliquerTraduction()
        {
            Text = OptionsRegionales.RecupTraduction("Trad_PlagePresence", "");
            BTN_effacer.Text = OptionsRegionales.RecupTraduction("Trad_Effacer", "");
            BTN_annuler.Text = OptionsRegionales.RecupTraduction("Trad_Annuler", "");
            BTN_chargerModele.Text = OptionsRegionales.RecupTraduction("Trad_ChargerModele", "");
            BTN_gestionModele.Text = OptionsRegionales.RecupTraduction("Trad_GestionModele", "");
            BTN_selectionnerTout.Text = OptionsRegionales.RecupTraduction("Trad_SectTous", "");
            BTN_valider.Text = OptionsRegionales.RecupTraduction("Trad_Valider", "");

            GL_Commentaires.Text = OptionsRegionales.RecupTraduction("Trad_Comment", "");
            PLN_indice.CopyButtonText = OptionsRegionales.RecupTraduction("Trad_Copier", "");
        }

        #region GESTION DES EVENEMENTS

        /// <summary>
        /// Validation du planning, enregistrement du modèle, enregistrement des plages de présence
        /// </summary>
        /// <param name="sender">Bouton</param>
        /// <param name="e">Evenement</param>
        private void BTN_valider_Click(object sender, EventArgs e)
        {
            // Campaign mode saves the comments and turns the grid into the file's PlagesPresences;
            // otherwise the grid is a weekly template saved to disk.
            if (_fichierCampagnes != null)
            {
                // enregistrement des commentaires des campagnes indices de confinement
                for (int i = 0; i < TC_commentaires.TabCount; i++)
                {
                    // Each tab holds one TextBox whose Tag is its campaign, as built by the
                    // campaign constructor.
                    TextBox TBX = TC_commentaires.TabPages[i].Controls[0] as TextBox;

                    (TBX.Tag as Campagne).CommentaireIndiceConfinement = TBX.Text;
                }

                //création de la plage de présence
                Boolean plageOuverte = false;
                PlagePresence plageP = new PlagePresence();

                // The list is rebuilt wholly from the grid, so any range not drawn there is lost.
                _fichierCampagnes.PlagesPresences.Clear();

                // Scanning column by column and slot by slot, a range opens at the first active
                // cell and closes at the next inactive one; the open state carries across columns,
                // so a run through midnight stays one range, e.g. day 0 slots 138–143 plus day 1
                // slots 0–5 give 23:00 to 01:00 next day.
                for (int col = 0; col < PLN_indice.TabRegionActive.GetLength(0); col++)
                {
                    for (int row = 0; row < PLN_indice.TabRegionActive.GetLength(1); row++)
                    {
                        if (plageOuverte == false)
                        {
                            if (PLN_indice.TabRegionActive[col, row] == true)
                            {
                                plageP = new PlagePresence();
                                // Start time is the column's midnight plus 10 minutes per row.
                                plageP.DateDebut = _dateDebut.AddDays(col).AddMinutes(row * 10);
                                plageOuverte = true;
                            }
                        }
                        else
                        {
                            if (PLN_indice.TabRegionActive[col, row] == false)
                            {
                                // The end is the start of the first inactive slot, so it is
                                // exclusive.
                                plageP.DateFin = _dateDebut.AddDays(col).AddMinutes(row * 10);
                                _fichierCampagnes.PlagesPresences.Add(plageP);
                                plageOuverte = false;
                            }
                        }
                    }
                }

                // plage de présence toujours active en fin de plage des campagnes
                if (plageOuverte == true)
                {
                    // A run still open at the last cell ends at midnight after the last column:
                    // (columns − 1) days plus 144 × 10 = 1440 minutes.
                    plageP.DateFin = _dateDebut.AddDays(PLN_indice.TabRegionActive.GetLength(0) - 1).AddMinutes(PLN_indice.TabRegionActive.GetLength(1) * 10);
                    _fichierCampagnes.PlagesPresences.Add(plageP);
                    plageOuverte = false;
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            else  // mode gestion des modeles d'indice de confinement
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Filter = "*.kpl | *.kpl";
                    saveFileDialog.DefaultExt = "*.kpl";
                    saveFileDialog.FilterIndex = 0;

                    // Cancelling the save dialog leaves the form open with its grid unchanged.
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Template format: one table per weekday column, Jour0 to Jour6, each with
                        // an Index column listing the active slot numbers.
                        DataSet DS = new DataSet();

                        // Only the first seven columns are saved, matching the week view used in
                        // template mode.
                        for (Int32 i = 0; i < 7; i++) // pour chaque jour de la semaine
                        {
                            DataTable DT = DS.Tables.Add("Jour" + i.ToString());
                            DT.Columns.Add("Index", typeof(Int32));

                            // pour chaque creneau d'indice 10mn dans la journee
                            for (Int32 j = 0; j < 144; j++)
                            {
                                if (PLN_indice.TabRegionActive[i, j] == true)
                                {
                                    DT.Rows.Add(new Object[] { j });
                                }
                            }
                        }

                        // sérialisation dans le fichier ".kpl" le modele d'indice de confinement
                        DS.WriteXml(saveFileDialog.FileName);

                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Annulation de l'édition
        /// </summary>
        /// <param name="sender">Bouton</param>
        /// <param name="e">Evenement</param>
        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            // The designer already gives this button DialogResult.Cancel and makes it the form's
            // CancelButton, so pressing Escape ends up here too.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Chargement du modèle
        /// </summary>
        /// <param name="sender">Bouton</param>
        /// <param name="e">Evenement</param>
        private void BTN_chargerModele_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "*.kpl | *.kpl";
                openFileDialog.DefaultExt = "*.kpl";
                openFileDialog.FilterIndex = 0;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    DataSet DS = new DataSet();

                    // récupération du modèle depuis le fichier xml ".kpl"
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // A DTD in the file makes reading throw instead of being processed, and with
                    // no resolver no external resource is fetched.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;

                    using (XmlReader reader = XmlReader.Create(openFileDialog.FileName, settings))
                    {
                        DS.ReadXml(reader);
                    }

                    // The loops below only ever set cells to true, so the grid is reset first.
                    PLN_indice.ToutEffacer();

                    if (_fichierCampagnes != null)
                    {
                        // Every displayed day column takes the template of its weekday, so a
                        // two-week range repeats the same week twice.
                        for (Int32 i = 0; i < Math.Ceiling((_dateFin - _dateDebut).TotalDays); i++) // pour tous les jours du planning affiché
                        {
                            DateTime date = _dateDebut.AddDays(i);
                            // DayOfWeek counts from Sunday = 0; subtracting one makes Monday 0 as
                            // in the template tables, and Sunday's −1 is moved to 6. A Wednesday
                            // (3) reads Jour2.
                            Int32 jourSem = Convert.ToInt32(date.DayOfWeek) - 1; // - 1 pour commencer le lundi par zero

                            if (jourSem == -1)  // dimanche
                            {
                                jourSem = 6;
                            }

                            DataTable DT = DS.Tables["Jour" + jourSem.ToString()];  // récupère le Jour correspondant dans le planning récupéré

                            // A missing weekday table leaves that day's columns empty.
                            if (DT != null) // pour chaque valeur pour cellule active du creneau 
                            {
                                foreach (DataRow DR in DT.Rows)
                                {
                                    // "index" finds the "Index" column written on save because
                                    // DataColumnCollection falls back to a case-insensitive name
                                    // match.
                                    PLN_indice.TabRegionActive[i, Convert.ToInt32(DR["index"])] = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Template mode maps Jour0 to Jour6 straight onto columns 0 to 6,
                        // mirroring the save.
                        for (Int32 i = 0; i < 7; i++) // pour tous les jours de la semaine
                        {
                            DataTable DT = DS.Tables["Jour" + i.ToString()];  // récupère le Jour correspondant dans le planning récupéré

                            if (DT != null) // pour chaque valeur pour cellule active du creneau 
                            {
                                foreach (DataRow DR in DT.Rows)
                                {
                                    PLN_indice.TabRegionActive[i, Convert.ToInt32(DR["index"])] = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gestion des modèle, ouverture en mode gestion
        /// </summary>
        /// <param name="sender">Bouton</param>
        /// <param name="e">Evenement</param>
        private void BTN_gestionModele_Click(object sender, EventArgs e)
        {
            // Opens a separate template-mode instance modally; it does not touch this form's grid,
            // and a template saved there reaches this grid only through the load button.
            using (FRM_indiceConfinement FRM = new FRM_indiceConfinement())
            {
                FRM.ShowDialog();
            }
        }

        /// <summary>
        /// EFface le planning
        /// </summary>
        /// <param name="sender">Bouton</param>
        /// <param name="e">Evenement</param>
        private void BTN_effacer_Click(object sender, EventArgs e)
        {
            PLN_indice.ToutEffacer();
        }

        /// <summary>
        /// Sélectionne tout le planning
        /// </summary>
        /// <param name="sender">Bouton</param>
        /// <param name="e">Evenement</param>
        private void BTN_selectionnerTout_Click(object sender, EventArgs e)
        {
            PLN_indice.ToutSelectionner();
        }

        #endregion
    }
}
