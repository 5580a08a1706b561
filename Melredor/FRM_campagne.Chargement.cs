/*
 * Loads the campaign file held in _fichierCampagnes into the form's chart and value grid.
 * ChargerCampagnes sets the chart colours, falling back to saved parameters and writing them back
 * into the file object. It builds one Serie per channel and a DataTable with an index column, a
 * date column and one column per channel. It then calls ChargerPointsCampagnes, which merges every
 * campaign's points into that table by timestamp and feeds each Serie through Voie.Tag.
 * VerifierValeur converts and clamps each value using the _plages ranges, which ChargerCampagnes
 * must fill before the points are loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using SOFT_DESIGNUI.MenuToolbar;
using Campagnes;
using Produits;
using Protocoles;
using static Protocoles.Norneren.Module;
using System.Collections;
using System.Collections.Generic;
using static ElvaLia.GraphicModule;
using ElvaLia;
using System.Linq;

namespace Melredor
{
    public partial class FRM_campagne : Form, FenetreMelredor
    {
        #region Methodes
        /// <summary>
        /// Charger les données de la campagne dans le tableau de valeurs et le graphique.
        /// </summary>
        private void ChargerCampagnes()
        {
            List<Voie> listeVoie = new List<Voie>();
            DataTable dt = new DataTable();
            int indSerieGlobal = 0;
            int numCampag = 0;

            // Shows the loading window before the long rebuild. The chart's layout is suspended
            // here and resumed only after all series, axes and notes have been added.
            Global.OptionsGraphiques.AfficherFenetreChargement(Global.OptionsRegionales.RecupTraduction("Trad_Chargement"), Global.OptionsRegionales.RecupTraduction("Trad_ChargementEnCours") + " ...");
            UCC_graphique.SuspendLayout();

            UCC_graphique.Graphique.AfficherTexteNote = Global.Parametres.LireParametre<bool>("AfficherNotesGraphiques");

            // Chargement des couleurs.
            if (_fichierCampagnes.OrientationDegrader == -1)
            {
                // An orientation of -1 means the file has none, so the saved TypeDegrade parameter
                // is used. Colours with alpha 0 below are treated the same way. Each replacement
                // is written back into _fichierCampagnes, so later saves of the file keep it.
                _fichierCampagnes.OrientationDegrader = Global.Parametres.LireParametre<int>("TypeDegrade");
            }
            if (_fichierCampagnes.CouleurFond1.A == 0)
            {
                _fichierCampagnes.CouleurFond1 = Color.FromArgb(Global.Parametres.LireParametre<int>("CouleurDegrade1"));
            }
            if (_fichierCampagnes.CouleurFond2.A == 0)
            {
                _fichierCampagnes.CouleurFond2 = Color.FromArgb(Global.Parametres.LireParametre<int>("CouleurDegrade2"));
            }
            if (_fichierCampagnes.AxeTemps.Couleur.A == 0)
            {
                _fichierCampagnes.AxeTemps.Couleur = Color.FromArgb(Global.Parametres.LireParametre<int>("CouleurAxeTemps"));
            }

            UCC_graphique.Graphique.Titre = _fichierCampagnes.NomCampagnes;
            UCC_graphique.Graphique.BackGroundColor1 = _fichierCampagnes.CouleurFond1;
            UCC_graphique.Graphique.BackGroundColor2 = _fichierCampagnes.CouleurFond2;
            // The stored int is narrowed to short before the cast to the chart's sensDegrade enum.
            UCC_graphique.Graphique.OrientationDegrade = (ElvaLia.GraphicModule.sensDegrade)((short)_fichierCampagnes.OrientationDegrader);
            UCC_graphique.Graphique.ChartXAxis.CouleurAxe = _fichierCampagnes.AxeTemps.Couleur;
            // The grid either reuses the time-axis colour or takes its own saved colour.
            if (Global.Parametres.LireParametre<bool>("UtiliserCouleurAxeTempsQuadrillage"))
            {
                UCC_graphique.Graphique.UseAxisGridColor = true;
                UCC_graphique.Graphique.GridLinesColor = _fichierCampagnes.AxeTemps.Couleur;
            }
            else
            {
                UCC_graphique.Graphique.UseAxisGridColor = false;
                UCC_graphique.Graphique.GridLinesColor = Color.FromArgb(Global.Parametres.LireParametre<int>("CouleurQuadrillage"));
            }

            // Création de la première colonne.
            dt.Columns.Add(Global.OptionsRegionales.RecupTraduction("Trad_Index"));
            // Columns 0 and 1 are the row index and the date. Channel columns follow from index 2,
            // which indVoiColonne and ChargerPointsCampagnes' colonneCourante both rely on.
            dt.Columns.Add(Global.OptionsRegionales.RecupTraduction("Trad_Date"));

            // Initialisation du graphique.
            UCC_graphique.Graphique.CampagnesInterrompues.Clear();
            // Series, notes, interrupted-campaign marks and Y axes are cleared first, so reloading
            // the same form does not add them a second time.
            UCC_graphique.Graphique.ChartSeries.Clear();
            UCC_graphique.Graphique.Annotations.Clear();
            UCC_graphique.Graphique.ChartYAxis.Clear();

            // Initialisation des voies.
            DGV_valeurs.DataSource = null;
            TV_voies.Nodes.Clear();
            listeVoie.Clear();
            _plages.Clear();
            // The start is set to a far-future date and the end to the year 2000, so the first
            // campaign's dates replace both. The loop then widens them to span every campaign.
            _dateDepart = new DateTime(9999, 1, 1);
            _dateFin = new DateTime(2000, 1, 1);

            // Ajout des voies.
            foreach (Campagne campagne in _fichierCampagnes.Campagnes)
            {
                foreach (Voie v in campagne.Voies)
                {
                    // NumeroCampagne is 1-based, from numCampag + 1. Only channels with
                    // Enregistrer set are kept. Every calculated channel is added after its values
                    // are computed, and it does not need Enregistrer to be added.
                    v.NumeroCampagne = numCampag + 1;
                    v.CodeAppareil = campagne.CodeAppareil;
					if (v.Enregistrer)
                    {
                        listeVoie.Add(v);
                    }
                }
                foreach (Voie v in campagne.VoiesCalculer)
                {
                    v.NumeroCampagne = numCampag + 1;
                    // Calculated values must exist now, because ChargerPointsCampagnes reads
                    // v.Valeurs for these channels.
                    campagne.CalculerValeursVoieCalcule(v);
                    listeVoie.Add(v);
                }

                numCampag++;
                if (campagne.DateDepart < _dateDepart)
                {
                    _dateDepart = campagne.DateDepart;
                }
                if (campagne.DateFin > _dateFin)
                {
                    _dateFin = campagne.DateFin;
                }
            }

            // Création des séries à partir des voies.
            foreach (Voie voie in listeVoie)
            {
                // The series index is the channel's position in listeVoie, and it is reused as
                // IdVoie and for the default colour.
                Serie serie = new Serie(indSerieGlobal);

                Sonde sonde = new Sonde(voie.CodeSonde);
                if (voie.Unite.TypeMesure == TypeMesure.CO2)
                {
                    serie.IsCO2 = true;
                }
                // Stores the probe's range in the displayed unit. VerifierValeur looks the channel
                // up here for every point, so each channel in listeVoie needs an entry before
                // points are loaded.
                _plages.Add(voie, sonde.PlageMesure(voie.UniteModifier));

                if (voie.Couleur.A == 0)
                {
                    // The default colour cycles over ten saved colours. Series 0 uses
                    // CouleurCourbe1, series 9 uses CouleurCourbe10 and series 10 uses
                    // CouleurCourbe1 again.
                    voie.Couleur = Color.FromArgb(Global.Parametres.LireParametre<int>("CouleurCourbe" + ((indSerieGlobal % 10) + 1)));
                }
                if (voie.SeuilBas.Couleur.A == 0)
                {
                    // Thresholds with no colour of their own take the channel colour.
                    voie.SeuilBas.Couleur = voie.Couleur;
                }
                if (voie.SeuilHaut.Couleur.A == 0)
                {
                    voie.SeuilHaut.Couleur = voie.Couleur;
                }

                if (voie.StylePoint == 0)
                {
                    // A point style of 0 means unset, so it defaults to the channel number.
                    voie.StylePoint = voie.NumeroVoie;
                }

                // The Tag links the channel to its Serie. ChargerPointsCampagnes reads it back to
                // append each loaded point to the right series.
                voie.Tag = serie;
                voie.ExclusionsDecalagesHoraire.Clear();
                serie.CouleurLimB = voie.SeuilBas.Couleur;
                serie.CouleurLimH = voie.SeuilHaut.Couleur;
                serie.CouleurVoie = voie.Couleur;
                serie.Histogramme = voie.Histogramme;
                serie.IdVoie = indSerieGlobal;
                serie.IsVisible = voie.Visible;

                // Threshold values are stored in the channel's base unit. They are converted to
                // the displayed unit, just as VerifierValeur converts the measured values.
                if (voie.UniteModifier.Code != voie.Unite.Code)
                {
                    Conversion c = new Conversion(voie.Unite, voie.UniteModifier);
                    serie.LimitB = c.ConvertirValeur(voie.SeuilBas.Valeur);
                    serie.LimitH = c.ConvertirValeur(voie.SeuilHaut.Valeur);
                }
                else
                {
                    serie.LimitB = voie.SeuilBas.Valeur;
                    serie.LimitH = voie.SeuilHaut.Valeur;
                }
                serie.ShowHachureLimite = voie.SeuilBas.Hachure;
                serie.StyleHachureLimite = voie.SeuilBas.StyleHachure;
                serie.LineStyle = (short)voie.StyleLigne;
                serie.LineWidth = (short)voie.EpaisseurLigne;
                // A channel counts as logged only when it has no calculated-channel parameters.
                serie.Logged = (voie.ParametresVoieCalculee == null);
                serie.NomVoie = voie.NomModifier;
                serie.Ombre = voie.Ombre;
                serie.ShowLimitB = voie.SeuilBas.Activer;
                serie.ShowLimitH = voie.SeuilHaut.Activer;
                serie.SpacePt = voie.EspacementPoint;
                serie.StylePt = (short)voie.StylePoint;
                // Point spacing is kept at 1 or more, so a stored 0 becomes 1.
                serie.SpacePt = Math.Max(1, voie.EspacementPoint);
                serie.NbDecimales = voie.Unite.NbDecimales;
                serie.Unite = (short)voie.UniteModifier.Code;
                serie.TexteUnite = voie.UniteModifier.Designation;
                serie.UniteModifiable = true;
                serie.NumeroVoie = voie.NumeroVoie;
                serie.Datasource = voie;
                serie.VoieInterne = voie.Interne;

                // Both limits are hidden when the low threshold is not below the high one, for
                // example when both are 0.
                if (voie.SeuilBas.Valeur >= voie.SeuilHaut.Valeur)
                {
                    serie.ShowLimitB = false;
                    serie.ShowLimitH = false;
                }

                if (voie.Echelle != null)
                {
                    serie.Ech = voie.Echelle.Index;
                    serie.EchelleUnique = voie.Echelle.EchelleDedie;
                }

                UCC_graphique.Graphique.ChartSeries.Add(serie);

                // The chart is initialised again after each series is added.
                UCC_graphique.InitialisationGraphique();

                //Mise à jour des paramètres du tableau.
                if (_fichierCampagnes.Campagnes.Length > 1)
                {
                    // With more than one campaign the column is named with NomComplet. With a
                    // single campaign it uses NomCompletSansNumCampagne.
                    dt.Columns.Add(voie.NomComplet);
                }
                else
                {
                    dt.Columns.Add(voie.NomCompletSansNumCampagne);
                }
                // Scale settings are copied only when the channel's scale index names an existing
                // Y axis. Both bounds are also set as the axis's low and high values.
                if (voie.Echelle != null && voie.Echelle.Index < UCC_graphique.Graphique.ChartYAxis.Count)
                {
                    UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].CouleurAxe = voie.Echelle.Couleur;
                    UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].EchelleDediee = voie.Echelle.EchelleDedie;
                    UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].Intervalle = voie.Echelle.Intervalle;
                    UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].IntervalleAuto = voie.Echelle.IntervalleAuto;
                    UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].Min = voie.Echelle.Minimum;
                    UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].Max = voie.Echelle.Maximum;
                    UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].ValBasseAxe = voie.Echelle.Minimum;
                    UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].ValHauteAxe = voie.Echelle.Maximum;
                    UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].NombreDivisions = voie.Echelle.NombreSousDivision;

                    UCC_graphique.Graphique.ChartYAxis[voie.Echelle.Index].GridLines = voie.Echelle.Quadrillage;
                }

                // Ajout des notes graphiques.
                foreach (Annotation note in voie.NotesGraphiques)
                {
                    // Channel notes point at series NumeroVoie - 1 and carry their own tooltip.
                    ElvaLia.NoteGraphique noteGra = new ElvaLia.NoteGraphique()
                    {
                        DateComm = note.Date,
                        IndexPointComm = note.IndexPoint,
                        NumSerieComm = voie.NumeroVoie - 1,
                        TexteComm = note.Texte,
                        tooltipComm = new System.Windows.Forms.ToolTip()
                    };
                    UCC_graphique.Graphique.Annotations.Add(noteGra);
                }

                // Keeps the series counter in step with the order of listeVoie.
                indSerieGlobal++;
            }

            // Insertion des valeurs dans le tableau de valeurs.
            ChargerPointsCampagnes(ref dt);

            // Binding generates one grid column per DataTable column, so grid column n matches
            // table column n.
            DGV_valeurs.DataSource = dt;
            DGV_valeurs.Columns[0].HeaderCell.Style.BackColor = Global.OptionsGraphiques.RecupCouleur("CouleurIntermediaire");
            DGV_valeurs.Columns[1].HeaderCell.Style.BackColor = Global.OptionsGraphiques.RecupCouleur("CouleurIntermediaire");
            DGV_valeurs.Columns[0].Width = 50;
            DGV_valeurs.Columns[1].Width = 140;
            DGV_valeurs.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            DGV_valeurs.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

            // Channel columns start at 2. They are walked in the same listeVoie order used to add
            // them, so each header gets its channel's colour.
            int indVoiColonne = 2;

            foreach (Voie voie in listeVoie)
            {
                if (_fichierCampagnes.Campagnes.Length > 1)
                {
                    DGV_valeurs.Columns[indVoiColonne].HeaderText = voie.NomComplet;
                }
                else
                {
                    DGV_valeurs.Columns[indVoiColonne].HeaderText = voie.NomCompletSansNumCampagne;
                }

                DGV_valeurs.Columns[indVoiColonne].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DGV_valeurs.Columns[indVoiColonne].HeaderCell.Style.ForeColor = voie.Couleur;
                DGV_valeurs.Columns[indVoiColonne].HeaderCell.Style.BackColor = Global.OptionsGraphiques.RecupCouleur("CouleurIntermediaire");

                DGV_valeurs.Columns[indVoiColonne].Width = 140;
                DGV_valeurs.Columns[indVoiColonne].SortMode = DataGridViewColumnSortMode.NotSortable;
                indVoiColonne++;
            }

            // Ajout des notes graphiques.
            foreach (Annotation note in _fichierCampagnes.NotesGraphiques)
            {
                // Notes stored at file level belong to no series (NumSerieComm is -1). Their id is
                // the number of notes already added.
                ElvaLia.NoteGraphique noteGra = new ElvaLia.NoteGraphique()
                {
                    DateComm = note.Date,
                    IdComm = UCC_graphique.Graphique.Annotations.Count,
                    IndexPointComm = note.IndexPoint,
                    TexteComm = note.Texte,
                    NumSerieComm = -1,
                    tooltipComm = new System.Windows.Forms.ToolTip()
                };
                UCC_graphique.Graphique.Annotations.Add(noteGra);
            }

			// The confinement-index button and the time-range button are shown only when the file
			// allows the index to be computed.
			BTN_indiceConfinement.Visible = _fichierCampagnes.IndiceConfinementPossible;
			BTN_plage.Visible = _fichierCampagnes.IndiceConfinementPossible;
			UCC_graphique.InitialisationGraphique();
            UCC_graphique.ResumeLayout();
            if (_fichierCampagnes.IndiceConfinementPossible)
            {
                selectionnerPlageDePresenceToolStripMenuItem.Visible = true;
                // The time range is turned on only in this case, and the confinement index is
                // computed right away.
                UCC_graphique.Graphique.UsePlageTemps = true;
                UCC_graphique.Graphique.ShowPlageTemps = true;
                ActualiserIndiceConfinement(true);
            }
            else
            {
                selectionnerPlageDePresenceToolStripMenuItem.Visible = false;
                UCC_graphique.Graphique.UsePlageTemps = false;
            }

            // Calcul des stats
            ActualiserStatistiques(false);
            // Statistics are computed once with each flag value. Alarms are computed after them.
            ActualiserStatistiques(true);

            // Calcul des alarmes
            ActualiserAlarmes(true);
            
            TV_voies.ExpandAll();

            // Options d'affichage
            if (_fichierCampagnes.OptionsAffichage != null)
            {
                // The flag stays raised while the saved display options are replayed through
                // simulated clicks. It is lowered at the end of the block.
                _chargementOptionsGraphique = true;
                #region Affichage du tableau et / ou du graphique.
                if (_fichierCampagnes.OptionsAffichage.AfficherGraphique && _fichierCampagnes.OptionsAffichage.AfficherTableau)
                {
                    // When both the chart and the table are saved as shown, the combined view
                    // wins. If neither is saved, no view button is clicked.
                    BTN_tableauEtGraph.PerformClick();
                }
                else if (_fichierCampagnes.OptionsAffichage.AfficherGraphique)
                {
                    BTN_graphSeul.PerformClick();
                }
                else if (_fichierCampagnes.OptionsAffichage.AfficherTableau)
                {
                    BTN_tableauSeul.PerformClick();
                }
                #endregion

                #region Affichage de la légende.
                if (_fichierCampagnes.OptionsAffichage.AfficherLegende != BTN_afficherVoies.Selected)
                {
                    // The button is clicked only when the saved state differs from its current
                    // Selected state.
                    BTN_afficherVoies.PerformClick();
                }
                #endregion

                #region Affichage de la vue global.
                if (_fichierCampagnes.OptionsAffichage.AfficherVueGlobale != BTN_afficherVueGlobal.Selected)
                {
                    BTN_afficherVueGlobal.PerformClick();
                }
                #endregion

                #region Affichage des stats.
                if (_fichierCampagnes.OptionsAffichage.StatLegendeGlobale && _fichierCampagnes.OptionsAffichage.StatLegendePeriode)
                {
                    RB_statGlobalEtZoom.Checked = true;
                    // Checked is set and the handler is then called directly with the chosen
                    // button as sender.
                    RB_stat_CheckedChanged(RB_statGlobalEtZoom, new EventArgs());
                }
                else if (_fichierCampagnes.OptionsAffichage.StatLegendeGlobale)
                {
                    RB_statGlobal.Checked = true;
                    RB_stat_CheckedChanged(RB_statGlobal, new EventArgs());
                }
                else if (_fichierCampagnes.OptionsAffichage.StatLegendePeriode)
                {
                    RB_statZoom.Checked = true;
                    RB_stat_CheckedChanged(RB_statZoom, new EventArgs());
                }
                #endregion

                #region Affichage du type de tableau.
                // A type with no matching case leaves the current table view unchanged.
                switch (_fichierCampagnes.OptionsAffichage.TypeTableau)
                {
                    case TypeTableau.Valeur:
                        BTN_tableauValeurs.PerformClick();
                        break;

                    case TypeTableau.Statistiques:
                        BTN_tableauStats.PerformClick();
                        break;
                    case TypeTableau.Alarmes:
                        BTN_tableauAlarmes.PerformClick();
                        break;
                }
                #endregion
                _chargementOptionsGraphique = false;
            }
        }

        /// <summary>
        /// Insère les valeurs dans la data table à la bonne place.
        /// </summary>
        /// <param name="dt">Data table recevant les valeurs des campagnes.</param>
        private void ChargerPointsCampagnes(ref DataTable dt)
        {
            // Holds the number of recorded channel columns used by earlier campaigns. It sets
            // where each campaign's first value column starts.
            int nbIndHorodHorsOrdre = 0;
            // Clone copies only the schema, so out-of-order rows have the same columns as dt.
            DataTable dtDesordre = dt.Clone();

            // On ajoute chaque campagne d'enregistrement dans la dataTable.
            for (int i = 0; i < _fichierCampagnes.Campagnes.Length; i++)
            {
                Campagne campagne = _fichierCampagnes.Campagnes[i];
                DateTime dateTimePrec = default(DateTime);
                bool heurePasDansLOrdre = false;
                int j = 0; // incrémentation des lignes sur le tableau global.
                int k = 0; // incrémentation des lignes sur le tableau horodateur en désordre.
                // When NbEchantillon is above 0, it gives the point count instead of NbPoints.
                uint nbPointsCampagne = campagne.NbPoints; // Nombre de points pour la campagne courante.
                if (campagne.NbEchantillon > 0) // C'est une campagne compressée.
                {
                    nbPointsCampagne = campagne.NbEchantillon;
                }

                for (int x = 0; x < nbPointsCampagne; x++) // Ajout de chaque point de cette campagne dans le tableau.
                {
                    DateTime dateTimeCourrante = default(DateTime);
                    int o = 0;
                    // On cherche la dateTime du point.
                    for (; !campagne.Voies[o].Enregistrer; o++); // On ne prend pas en compte les voies non enregistrées.
                    // The point's time comes from the first channel with Enregistrer set. All of a
                    // campaign's channels are read at the same index x.
                    dateTimeCourrante = campagne.Voies[o].Valeurs[x].DateHeure;

                    // Si l'horodateur à changé de ghaine depuis le dernier point
                    // Alors on sépare en deux tables les points des campagnes.
                    if (dateTimeCourrante <= dateTimePrec)
                    {
                        // A time not after the last in-order time marks the point as out of order.
                        // The first point is compared with default(DateTime), so it counts as in
                        // order unless it equals that value.
                        heurePasDansLOrdre = true;
                    }
                    else
                    {
                        heurePasDansLOrdre = false;
                    }

                    // Si c'est la première campagne on insère simplement dans l'ordre
                    if (i == 0)
                    {
                        DataRow dr = dt.NewRow();
                        PointMesure point = new PointMesure();
                        // The first value column is 2 plus the earlier campaigns' columns. For
                        // example, if campaign 1 has three recorded channels, it fills columns 2
                        // to 4 and campaign 2 starts at 5.
                        int colonneCourante = nbIndHorodHorsOrdre + 2;
                        if (heurePasDansLOrdre)
                        {
                            // Out-of-order points go to the separate table, which has the same
                            // schema. They are spliced back into dt after all campaigns are read.
                            dr = dtDesordre.NewRow();
                        }
                        dr[1] = dateTimeCourrante;
                        point.d = dateTimeCourrante;
                        // Faire la meme chose pour les voies virtuelles
                        foreach (Voie v in campagne.Voies.Concat(campagne.VoiesCalculer))
                        {
                            // A channel with fewer values than x is skipped, and colonneCourante
                            // does not advance for it.
                            if (v.Enregistrer && x < v.Valeurs.Length)
                            {
                                Serie serieCourante = (v.Tag as Serie);
                                float valeur = VerifierValeur(v, v.Valeurs[x].Valeur);
                                dr[colonneCourante] = v.FormateValeur(valeur);
                                point.p = valeur;
                                colonneCourante++;

                                // Each value is also added to the channel's Serie, found through
                                // the Tag set in ChargerCampagnes.
                                serieCourante.pointsEnregistres.Add(point);
                            }
                        }
                        
                        if (heurePasDansLOrdre)
                        {
                            dtDesordre.Rows.Add(dr);
                        }
                        else
                        {
                            dt.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        // On trouve la place dans la data table où se trouve la date avant la date actuelle.
                        // ensuite on insert notre point derrière ce rang.
                        // Comparer avec le dateTime du point en désordre aussi là où il est encore possible de 
                        // l'inserer.
                        bool pointInsert = false;
                        // Merges into rows already written by earlier campaigns. Cursor j, or k
                        // for the out-of-order table, is reset for each campaign and only moves
                        // forward, since a run of points has rising times.
                        while (!pointInsert)
                        {
                            bool finParcours = false;
                            if (heurePasDansLOrdre)
                            {
                                finParcours = (k >= dtDesordre.Rows.Count);
                            }
                            else
                            {
                                finParcours = (j >= dt.Rows.Count);
                            }
                            if (!finParcours)
                            {
                                // Date pointée actuellement
                                DateTime dateTimePointees;
                                if (heurePasDansLOrdre)
                                {
                                    // Row dates are read back by parsing the date cell's text.
                                    dateTimePointees = DateTime.Parse(dtDesordre.Rows[k][1].ToString());
                                }
                                else
                                {
                                    dateTimePointees = DateTime.Parse(dt.Rows[j][1].ToString());
                                }

                                // The current time falls before the row under the cursor, so a new
                                // row is inserted there.
                                if (dateTimeCourrante < dateTimePointees)
                                {
                                    DataRow dr = dt.NewRow();
                                    PointMesure point = new PointMesure();
                                    int colonneCourante = nbIndHorodHorsOrdre + 2;
                                    if (heurePasDansLOrdre)
                                    {
                                        dr = dtDesordre.NewRow();
                                    }
                                    dr[1] = dateTimeCourrante;
                                    point.d = dateTimeCourrante;
                                    // Faire la meme chose pour les voies virtuelles
                                    foreach (Voie v in campagne.Voies.Concat(campagne.VoiesCalculer))
                                    {
                                        if (!v.Enregistrer || x >= v.Valeurs.Length) continue;
                                        Serie serieCourante = (v.Tag as Serie);
                                        float valeur = VerifierValeur(v, v.Valeurs[x].Valeur);
                                        dr[colonneCourante] = v.FormateValeur(valeur);
                                        point.p = valeur;
                                        colonneCourante++;
                                        
                                        serieCourante.pointsEnregistres.Add(point);
                                    }
                                    if (heurePasDansLOrdre)
                                    {
                                        dtDesordre.Rows.InsertAt(dr, k);
                                        // The cursor moves past the new row, so the campaign's
                                        // next point resumes the search after it.
                                        k++;
                                    }
                                    else
                                    {
										dt.Rows.InsertAt(dr, j);
                                        j++;
                                    }
                                    pointInsert = true;
                                }
                                else if (dateTimeCourrante == dateTimePointees) // On complète la ligne déjà présente pour cette date
                                {
									// Another campaign already has a row with this exact time, so
									// only this campaign's columns are filled in on that row.
									DataRow dr = heurePasDansLOrdre ? dtDesordre.Rows[k] : dt.Rows[j];
									PointMesure point = new PointMesure();
									int colonneCourante = nbIndHorodHorsOrdre + 2;
									point.d = dateTimeCourrante;

									// Faire la meme chose pour les voies virtuelles
									foreach (Voie v in campagne.Voies.Concat(campagne.VoiesCalculer))
									{
										if (!v.Enregistrer || x >= v.Valeurs.Length) continue;
										Serie serieCourante = (v.Tag as Serie);
										float valeur = VerifierValeur(v, v.Valeurs[x].Valeur);
										dr[colonneCourante] = v.FormateValeur(valeur);
										point.p = valeur;
										colonneCourante++;

										serieCourante.pointsEnregistres.Add(point);
									}

									if (heurePasDansLOrdre)
									{
										k++;
									}
									else
									{
										j++;
									}
									pointInsert = true;

								}
							    else if (dateTimeCourrante > dateTimePointees)
							    {
                                    // The row under the cursor is earlier, so the cursor moves on
                                    // and the loop checks again.
                                    if (heurePasDansLOrdre)
                                    {
                                        k++;
                                    }
                                    else
                                    {
                                        j++;
                                    }
                                }
							}
							else // On cherche pas la date donc c'est la plus grande date inscrite on lajoute juste à la fin
							{
								// The cursor has passed every row, so the point is later than all
								// of them and is appended. The cursor now sits on the new row.
								DataRow dr = dt.NewRow();
								PointMesure point = new PointMesure();
								int colonneCourante = nbIndHorodHorsOrdre + 2;
								if (heurePasDansLOrdre)
								{
									dr = dtDesordre.NewRow();
								}
								dr[1] = dateTimeCourrante;
								point.d = dateTimeCourrante;
								// Faire la meme chose pour les voies virtuelles
								foreach (Voie v in campagne.Voies.Concat(campagne.VoiesCalculer))
								{
									if (!v.Enregistrer || x >= v.Valeurs.Length) continue;
									Serie serieCourante = (v.Tag as Serie);
									float valeur = VerifierValeur(v, v.Valeurs[x].Valeur);
									dr[colonneCourante] = v.FormateValeur(valeur);
									point.p = valeur;
									colonneCourante++;

									serieCourante.pointsEnregistres.Add(point);
								}
								if (heurePasDansLOrdre)
								{
									dtDesordre.Rows.Add(dr);
								}
								else
								{
									dt.Rows.Add(dr);
								}

								pointInsert = true;
							}
						}
					}

                    if (!heurePasDansLOrdre)
                    {
                        // The reference time is updated only by in-order points. With times 10:00,
                        // 10:10, 09:00, 09:10, 10:20, the two points at 09:xx go to the
                        // out-of-order table and 10:20 returns to dt.
                        dateTimePrec = dateTimeCourrante;
                    }
				}
                // Advances the column offset by this campaign's recorded channels, counting plain
                // and calculated channels together.
                nbIndHorodHorsOrdre = nbIndHorodHorsOrdre + campagne.Voies.Concat(campagne.VoiesCalculer).Where(voie => voie.Enregistrer).Count();
            }

            // The search for the splice point starts at the last row of dt and moves backwards.
            int gdCompteurRempla = dt.Rows.Count - 1;
            // On replace les points qui n'étaient pas en ordre à leur place respective.
            if (dtDesordre.Rows.Count > 0) // Si on a des points en désordre.
            {
                bool fin = false;

                // The out-of-order block is placed by the date of its last row.
                DateTime derniereDate = DateTime.Parse(dtDesordre.Rows[dtDesordre.Rows.Count - 1][1].ToString());

                while (!fin)
                {
                    if (gdCompteurRempla >= 0)
                    {
                        DateTime date = DateTime.Parse(dt.Rows[gdCompteurRempla][1].ToString());
                        // The first row found, going backwards, that is not after that date is the
                        // anchor. The whole block is inserted after it in its own order. For
                        // example, a last date of 10:15 stops at 10:10.
                        if (derniereDate >= date)
                        {
                            foreach (DataRow mw in dtDesordre.Rows)
                            {
                                DataRow ligne = dt.NewRow();
                                // Rows are copied through ItemArray, because a DataRow cannot be
                                // added to a table other than its own.
                                ligne.ItemArray = mw.ItemArray;
                                dt.Rows.InsertAt(ligne, gdCompteurRempla + 1);
                                gdCompteurRempla++;
                            }
                            fin = true;
                        }
                        else if (derniereDate < date)
                        {
                            gdCompteurRempla--;
                        }
                    }
                    else
                    {
                        // Every row of dt is later than the block, so the block is inserted at the
                        // top. With the earlier example, 09:00 and 09:10 end up before 10:00.
                        gdCompteurRempla = 0;
                        foreach (DataRow dr in dtDesordre.Rows)
                        {
                            DataRow ligne = dt.NewRow();
                            ligne.ItemArray = dr.ItemArray;
                            dt.Rows.InsertAt(ligne, gdCompteurRempla);
                            gdCompteurRempla++;
                        }
                        fin = true;
                    }
                }
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Once all insertions are done, the index column is renumbered from 1 in final row
                // order.
                dt.Rows[i][0] = i + 1;
            }
        }

        /// <summary>
        /// Ramène la valeur convertie dans la plage de mesure de la sonde si besoin est.
        /// </summary>
        /// <param name="voie">Voie à vérifier.</param>
        /// <param name="valeur">Valeur à rectifier si besoin.</param>
        /// <returns>Valeur correcte</returns>
        private float VerifierValeur(Voie voie, float valeur)
        {
            Conversion c = new Conversion(voie.Unite, voie.UniteModifier);
            float tempValeur = valeur;
            if (voie.UniteModifier.Code != voie.Unite.Code)
            {
                // The value is converted only when the displayed unit differs from the channel's
                // base unit.
                tempValeur = c.ConvertirValeur(tempValeur);
            }

            // The range comes from _plages, filled by ChargerCampagnes for each channel in
            // listeVoie.
            Plage plagesonde = _plages[voie];

            // Clamping is skipped when there is no range, when the minimum equals the maximum, or
            // when the minimum is NaN. Otherwise, with a range of 0 to 100, a value of 120 becomes
            // 100 and -5 becomes 0.
            if (plagesonde != null && (plagesonde.Minimum != plagesonde.Maximum) && !float.IsNaN(plagesonde.Minimum))
            {
                tempValeur = Math.Max(plagesonde.Minimum, tempValeur);
                tempValeur = Math.Min(plagesonde.Maximum, tempValeur);
            }
            return tempValeur;
        }
        #endregion
    }
}
