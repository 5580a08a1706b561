/*
 * Fills the alarm and containment-index tables of the campaign window and copies chart series
 * settings back into the channels they display. ActualiserAlarmes and ActualiserIndiceConfinement
 * both build three label columns and two blocks of rows, the first for the whole campaign and the
 * second for the visible zone or presence ranges. They then add one column per recorded Voie and
 * fill it from the Serie held in that channel's Tag. ActualiserVoie copies a series into its Voie,
 * updates the tree, value grid and statistics headers at the same index, then recomputes the chart
 * and rebuilds all three tables. EnregistrerEchelles stores each series' Y-axis settings in its
 * channel, and DemarrerModeOnline launches the device campaign, the online timer and the
 * background worker while disabling the print, save and export menus.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Campagnes;
using ElvaLia;
using KiTable;
using static Protocoles.Norneren.Module_Kistock2015;
using Protocoles.Norneren;
using Produits;
using Global;
using Conversion = Campagnes.Conversion;
using System.Drawing;
using Microsoft.Win32;
using static Protocoles.Norneren.Module;



namespace Melredor
{
    /// <summary>
    /// Fenêtre des campagnes
    /// </summary>
    public partial class FRM_campagne : Form,FenetreMelredor
    {
        #region Constantes

        #endregion

        #region variables
        #endregion




        /// <summary>
        /// Gestion de l'onglet alarme
        /// </summary>
        /// <param name="majVoie">si mis a vrai la table est supprimée</param>
        private void ActualiserAlarmes(bool majVoie)
        {
            // ligne is the row cursor: the label pass moves it through all 22 rows, and it is
            // reset to zero before each channel column is filled.
            int ligne = 0;
            // Each block has 11 rows: four for the high threshold, four for the low threshold and
            // three totals. The table therefore needs 2 × 11 = 22 rows, with rows 0–10 for the
            // whole campaign and rows 11–21 for the visible zone.
            const int NB_STAT = 11; // nombre de ligne par statistique

            // on efface la table
            if (majVoie)
            {
                // When majVoie is true, groups, rows and columns are all removed, so the layout
                // below is rebuilt from nothing and columns of channels no longer recorded
                // disappear. Otherwise existing columns are reused and their cells are
                // overwritten.
                KTC_alarmes.GroupedCells.Clear();
                KTC_alarmes.Rows.Clear();
                KTC_alarmes.Columns.Clear();
            }

            // on crée les trois premières colonnes
            while (KTC_alarmes.Columns.Count < 3)
            {
                // Only the three label columns are created here, at widths 120, 70 and 200 in that
                // order. The loop stops at three, so a table that kept its columns gets nothing
                // new.
                KTC_alarmes.Columns.Add("");
                if (KTC_alarmes.Columns.Count == 1)
                {
                    KTC_alarmes.Columns[KTC_alarmes.Columns.Count - 1].Style.Width = 120;
                }
                else if (KTC_alarmes.Columns.Count == 2)
                {
                    KTC_alarmes.Columns[KTC_alarmes.Columns.Count - 1].Style.Width = 70;
                }
                else if (KTC_alarmes.Columns.Count == 3)
                {
                    KTC_alarmes.Columns[KTC_alarmes.Columns.Count - 1].Style.Width = 200;
                }
                KTC_alarmes.Columns[KTC_alarmes.Columns.Count - 1].Style.HeaderAlignment = ContentAlignment.MiddleCenter;
                KTC_alarmes.Columns[KTC_alarmes.Columns.Count - 1].Style.ContentAlignment = ContentAlignment.MiddleCenter;
                KTC_alarmes.Columns[KTC_alarmes.Columns.Count - 1].Style.HeaderForeColor = Color.Black;
                // The header background uses the same color key as the channel columns added
                // below, so every header shares one background.
                KTC_alarmes.Columns[KTC_alarmes.Columns.Count - 1].Style.HeaderBackColor = Global.OptionsGraphiques.RecupCouleur("CouleurIntermediaire");
            }

            // on ajoute suffisamment de lignes
            while (KTC_alarmes.Rows.Count < NB_STAT * 2)
            {
                // Rows are only ever appended here, so a table kept with majVoie false still has
                // its 22 rows.
                KTC_alarmes.Rows.Add();
            }

            // les deux premiers types de ligne

            for (int type = 0; type < 2; type++)
            {


                // The loop runs twice and writes the same eleven labels into column 2 of each
                // block, so ligne is 22 when it ends.
                KTC_alarmes.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_valeurs", "");
                ligne++;
                KTC_alarmes.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_nbDepassement", "");
                ligne++;
                KTC_alarmes.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_dureeDepassement", "");
                ligne++;
                KTC_alarmes.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_depassementPlusLong", "");
                ligne++;

                // The same four labels are repeated for the low-threshold rows, 4–7 and then
                // 15–18.
                KTC_alarmes.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_valeurs", "");
                ligne++;
                KTC_alarmes.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_nbDepassement", "");
                ligne++;
                KTC_alarmes.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_dureeDepassement", "");
                ligne++;
                KTC_alarmes.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_depassementPlusLong", "");
                ligne++;

                // The total rows have no threshold-value row, so only three labels are written
                // here.
                KTC_alarmes.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_nbDepassement", "");
                ligne++;
                KTC_alarmes.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_dureeDepassement", "");
                ligne++;
                KTC_alarmes.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_depassementPlusLong", "");
                ligne++;

            }
            // on ajoute les cellules groupées
            if (KTC_alarmes.GroupedCells.Count < 8)
            {
                // Groups are rebuilt only when fewer than eight exist, as after a clear. All eight
                // are cleared and re-added together so that none is duplicated.
                KTC_alarmes.GroupedCells.Clear();
                // Each group starts at the row and column where its label is written below. In
                // column 0 a group covers all 11 rows of a block.
                GroupedCell Gc1 = new GroupedCell(0, 0, NB_STAT, 1);
                GroupedCell Gc2 = new GroupedCell(NB_STAT, 0, NB_STAT, 1);

                // In column 1 the groups cover rows 0–3 (high), 4–7 (low) and 8–10 (total), and
                // the same ranges plus 11 in the second block.
                GroupedCell Gc3 = new GroupedCell(0, 1, 4, 1);
                GroupedCell Gc4 = new GroupedCell(NB_STAT, 1, 4, 1);
                GroupedCell Gc5 = new GroupedCell(4, 1, 4, 1);
                GroupedCell Gc6 = new GroupedCell(NB_STAT + 4, 1, 4, 1);
                GroupedCell Gc7 = new GroupedCell(8, 1, 3, 1);
                GroupedCell Gc8 = new GroupedCell(NB_STAT + 8, 1, 3, 1);

                // Each label goes into the first cell of its group, so the merged cell shows it.
                KTC_alarmes.Rows[0].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_EnsembleCamp", "");
                KTC_alarmes.Rows[NB_STAT].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_ZoneVisible", "");
                KTC_alarmes.Rows[0].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_LimiteHaute", "");
                KTC_alarmes.Rows[NB_STAT].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_LimiteHaute", "");
                KTC_alarmes.Rows[4].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_LimiteBasse", "");
                KTC_alarmes.Rows[NB_STAT + 4].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_LimiteBasse", "");
                KTC_alarmes.Rows[8].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_total", "");
                KTC_alarmes.Rows[NB_STAT + 8].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_total", "");

                KTC_alarmes.GroupedCells.Add(Gc1);
                KTC_alarmes.GroupedCells.Add(Gc2);
                KTC_alarmes.GroupedCells.Add(Gc3);
                KTC_alarmes.GroupedCells.Add(Gc4);
                KTC_alarmes.GroupedCells.Add(Gc5);
                KTC_alarmes.GroupedCells.Add(Gc6);
                KTC_alarmes.GroupedCells.Add(Gc7);
                KTC_alarmes.GroupedCells.Add(Gc8);
            }

            // on met à jour les valeurs
            foreach (Campagne campagne in FichierCampagnes.Campagnes)
            {
                // Durations are computed as points × interval in seconds. In surveillance mode the
                // alarm interval is used instead of the recording interval.
                int frequenceEnregistrement=campagne.IntervalleEnregistrement;
                if (campagne.MethodeEnregistrement == ModeEnregistrement.Surveillance)
                {
                    frequenceEnregistrement = campagne.IntervalleAlarme;
                }
                // Calculated channels are included along with measured ones, but only channels
                // flagged for recording get a column.
                foreach (Voie voie in campagne.Voies.Concat(campagne.VoiesCalculer))
                {
                    if (voie.Enregistrer)
                    {
                        Serie serie;
                        // The statistics come from the Serie stored in the channel's Tag. Counts
                        // without a suffix cover the whole campaign and counts ending in _t cover
                        // the visible zone, matching the two row blocks.
                        serie = voie.Tag as Serie;
                        Column column = null;

                        // The column is looked up by NomComplet, so a later call reuses the column
                        // made earlier instead of adding a second one for the same channel.
                        if (!KTC_alarmes.Columns.ContainsKey(voie.NomComplet))
                        {
                            KTC_alarmes.Columns.Add(voie.NomCompletSansNumCampagne, voie.NomComplet);
                            KTC_alarmes.Columns[KTC_alarmes.Columns.Count - 1].Style.Width = 120;
                            KTC_alarmes.Columns[KTC_alarmes.Columns.Count - 1].Style.HeaderAlignment = ContentAlignment.MiddleCenter;
                            KTC_alarmes.Columns[KTC_alarmes.Columns.Count - 1].Style.ContentAlignment = ContentAlignment.MiddleCenter;
                            KTC_alarmes.Columns[KTC_alarmes.Columns.Count - 1].Style.HeaderForeColor = voie.Couleur;
                            KTC_alarmes.Columns[KTC_alarmes.Columns.Count - 1].Style.HeaderBackColor = Global.OptionsGraphiques.RecupCouleur("CouleurIntermediaire");
                            // column keeps the new column so that column.Index addresses this
                            // channel's cell in every row below.
                            column = KTC_alarmes.Columns[KTC_alarmes.Columns.Count - 1];
                        }
                        else
                        {
                            column = KTC_alarmes.Columns[voie.NomComplet];
                        }

                        // calcul des stat
                        ligne = 0;
                        // Valid points are the normal, below-low and above-high values. The
                        // percentages below are shares of this sum.
                        float NbTotalValideGlobal = serie.NbValNorm + serie.NbValLimiteBasse + serie.NbValLimiteHaute;
                        float NbTotalValideApercu = serie.NbValNorm_t + serie.NbValLimiteBasse_t + serie.NbValLimiteHaute_t;
                        // The visible-zone point count is also stored on the channel, truncated to
                        // int.
                        voie.NbPointsPeriode = (int) NbTotalValideApercu;

                        float TmpPourcHG = 0;
                        float TmpPourcBG = 0;
                        float TmpPourcHA = 0;
                        float TmpPourcBA = 0;
                        // With no valid points the percentages keep their initial 0 instead of
                        // dividing by zero.
                        if (NbTotalValideGlobal > 0)
                        {
                            FormatePourcentage((serie.NbValNorm / NbTotalValideGlobal) * 100);
                            // Example: 1 high point out of 5000 gives 0.02 %. FormatePourcentage
                            // raises this to 0.1, so the cell shows "0.1 %" rather than "0.0 %".
                            TmpPourcHG = FormatePourcentage((serie.NbValLimiteHaute / NbTotalValideGlobal) * 100);
                            TmpPourcBG = FormatePourcentage((serie.NbValLimiteBasse / NbTotalValideGlobal) * 100);
                        }
                        // The zone percentages use the _t counts and their own total, with the
                        // same guard against a zero total.
                        if (NbTotalValideApercu > 0)
                        {
                            FormatePourcentage((serie.NbValNorm_t / NbTotalValideApercu) * 100);
                            TmpPourcHA = FormatePourcentage((serie.NbValLimiteHaute_t / NbTotalValideApercu) * 100);
                            TmpPourcBA = FormatePourcentage((serie.NbValLimiteBasse_t / NbTotalValideApercu) * 100);
                        }

                        // affichage des stat
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = voie.FormateValeur(voie.SeuilHaut.Valeur);
                        ligne++;
                        // The count cell reads "<count> <points label> (<percent> %)", with the
                        // percentage to one decimal.
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = serie.NbValLimiteHaute + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Points", "") + " (" + TmpPourcHG.ToString("##0.0") + " %)";
                        ligne++;
                        // This is the total time above the high threshold, where each point counts
                        // for one interval. For example, 30 points at 60 s gives 1800 s, shown by
                        // TimeSpan as "00:30:00".
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = CalculDureeDepassement(serie.NbValLimiteHaute, frequenceEnregistrement);
                        ligne++;
                        // DureeMaxSH goes through the same points-to-time conversion, so it holds
                        // a length in points, not seconds.
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = CalculDureeDepassement(serie.DureeMaxSH, frequenceEnregistrement);
                        ligne++;

                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = voie.FormateValeur(voie.SeuilBas.Valeur);
                        ligne++;
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = serie.NbValLimiteBasse + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Points", "") + " (" + TmpPourcBG.ToString("##0.0") + " %)";
                        ligne++;
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = CalculDureeDepassement(serie.NbValLimiteBasse, frequenceEnregistrement);
                        ligne++;
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = CalculDureeDepassement(serie.DureeMaxSB, frequenceEnregistrement);
                        ligne++;

                        // The total percentage is the sum of the two already adjusted percentages,
                        // so it can differ slightly from the exact share of the combined count.
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = (serie.NbValLimiteBasse + serie.NbValLimiteHaute) + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Points", "") + " (" + (TmpPourcBG + TmpPourcHG).ToString("##0.0") + " %)";
                        ligne++;
                        // The summed duration of both directions is (low + high) × interval. For
                        // example, 10 + 20 points at 60 s gives "00:30:00".
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = CalculSommeDureeDepassement(serie.NbValLimiteBasse, serie.NbValLimiteHaute, frequenceEnregistrement);
                        ligne++;
                        // The longest run across both thresholds is the larger of the two maxima,
                        // converted like a single run.
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = CalculDureeDepassement(Math.Max(serie.DureeMaxSH, serie.DureeMaxSB), frequenceEnregistrement);
                        ligne++;



                        // Row 11 starts the visible-zone block, which uses the same row order as
                        // rows 0–10.
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = voie.FormateValeur(voie.SeuilHaut.Valeur);
                        ligne++;

                        
                        // The zone figures are also written back into the channel's high
                        // threshold: first its exceedance count, then its longest run.
                        voie.SeuilHaut.NombreDepassement = serie.NbValLimiteHaute_t;
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = serie.NbValLimiteHaute_t + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Points", "") + " (" + TmpPourcHA.ToString("##0.0") + " %)";
                        ligne++;

                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = CalculDureeDepassement(serie.NbValLimiteHaute_t, frequenceEnregistrement);
                        ligne++;

                        voie.SeuilHaut.NombreDepassementLePlusLong = serie.DureeMaxSH_t;
                        // The longest zone run is stored on the threshold in points and shown as
                        // time.
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = CalculDureeDepassement(serie.DureeMaxSH_t, frequenceEnregistrement);
                        ligne++;

                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = voie.FormateValeur(voie.SeuilBas.Valeur);
                        ligne++;

                        // The low threshold receives the same zone count and longest run as the
                        // high one.
                        voie.SeuilBas.NombreDepassement = serie.NbValLimiteBasse_t;
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = serie.NbValLimiteBasse_t + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Points", "") + " (" + TmpPourcBA.ToString("##0.0") + " %)";
                        ligne++;
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = CalculDureeDepassement(serie.NbValLimiteBasse_t, frequenceEnregistrement);
                        ligne++;

                        voie.SeuilBas.NombreDepassementLePlusLong = serie.DureeMaxSB_t;
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = CalculDureeDepassement(serie.DureeMaxSB_t, frequenceEnregistrement);
                        ligne++;

                        // The zone totals follow the same rules as rows 8–10, built from the _t
                        // counts and the zone percentages.
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = (serie.NbValLimiteBasse_t + serie.NbValLimiteHaute_t) + " " + Global.OptionsRegionales.RecupTraduction("Trad_BelneVia_Points", "") + " (" + (TmpPourcBA + TmpPourcHA).ToString("##0.0") + " %)";
                        ligne++;
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = CalculSommeDureeDepassement(serie.NbValLimiteBasse_t, serie.NbValLimiteHaute_t, frequenceEnregistrement);
                        ligne++;
                        KTC_alarmes.Rows[ligne].Cells[column.Index].Value = CalculDureeDepassement(Math.Max(serie.DureeMaxSH_t, serie.DureeMaxSB_t), frequenceEnregistrement);
                        ligne++;
                        
                        // on force le refresh de la table sinon l'affichage est buggé
                        KTC_alarmes.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Gestion de l'onglet de calcul des indices de confinement en cours
        /// </summary>
        /// <param name="majVoie">si mis a vrai la table est supprimée</param>
        private void ActualiserIndiceConfinement(bool majVoie)
        {
            // ligne plays the same role here as in the alarm table, with six rows per block
            // instead of eleven.
            int ligne = 0;
            // Each block holds six rows: total values, three CO2 ranges, ICONE and the index. That
            // makes 12 rows: 0–5 for the whole campaign and 6–11 for the presence ranges.
            const int NB_STAT = 6; // nombre de ligne par statistique

            // on efface la table
            if (majVoie)
            {
                // As in the alarm table, majVoie true drops everything so that the columns are
                // recreated in the current channel order.
                KTC_indiceConfinement.GroupedCells.Clear();
                KTC_indiceConfinement.Rows.Clear();
                KTC_indiceConfinement.Columns.Clear();
            }

            // on actualise le graphique pour refaire les calculs

            UCC_graphique.Graphique.ChartPlages.Clear();
            // The chart's ranges are replaced by the file's presence ranges, one PlageTemps per
            // range with the same start and end dates. This is why the statistics are recalculated
            // only afterwards.
            foreach (PlagePresence plageP in _fichierCampagnes.PlagesPresences)
            {
                PlageTemps plageFiltre = new PlageTemps();
                plageFiltre.StartDate = plageP.DateDebut;
                plageFiltre.EndDate = plageP.DateFin;
                UCC_graphique.Graphique.ChartPlages.Add(plageFiltre);
            }
            this.UCC_graphique.Refresh();
            // The chart is refreshed and its statistics recalculated with the new ranges before
            // any series value is read below.
            UCC_graphique.Graphique.CalculStats(true, true, true, true, true, true);

            // on crée les trois premières colonnes
            while (KTC_indiceConfinement.Columns.Count < 3)
            {
                KTC_indiceConfinement.Columns.Add("");
                // Content is centered first. The third column then overrides this with left
                // alignment and width 300, because it holds the row labels.
                KTC_indiceConfinement.Columns[KTC_indiceConfinement.Columns.Count - 1].Style.ContentAlignment = ContentAlignment.MiddleCenter;
                if (KTC_indiceConfinement.Columns.Count == 1)
                {
                    KTC_indiceConfinement.Columns[KTC_indiceConfinement.Columns.Count - 1].Style.Width = 120;
                }
                else if (KTC_indiceConfinement.Columns.Count == 2)
                {
                    KTC_indiceConfinement.Columns[KTC_indiceConfinement.Columns.Count - 1].Style.Width = 120;
                }
                else if (KTC_indiceConfinement.Columns.Count == 3)
                {
                    KTC_indiceConfinement.Columns[KTC_indiceConfinement.Columns.Count - 1].Style.Width = 300;
                    KTC_indiceConfinement.Columns[KTC_indiceConfinement.Columns.Count - 1].Style.ContentAlignment = ContentAlignment.MiddleLeft;
                }
                KTC_indiceConfinement.Columns[KTC_indiceConfinement.Columns.Count - 1].Style.HeaderAlignment = ContentAlignment.MiddleCenter;
                KTC_indiceConfinement.Columns[KTC_indiceConfinement.Columns.Count - 1].Style.HeaderForeColor = Color.Black;
                KTC_indiceConfinement.Columns[KTC_indiceConfinement.Columns.Count - 1].Style.HeaderBackColor = Global.OptionsGraphiques.RecupCouleur("CouleurIntermediaire");
            }

            // on ajoute suffisamment de lignes
            while (KTC_indiceConfinement.Rows.Count < NB_STAT * 2)
            {
                // As in the alarm table, rows are only added here, up to 2 × 6 = 12.
                KTC_indiceConfinement.Rows.Add();
            }

            // les deux premiers types de ligne

            for (int type = 0; type < 2; type++)
            {
                // The same six labels are written for each of the two blocks.
                KTC_indiceConfinement.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_NbTotalVal", "");
                ligne++;
                KTC_indiceConfinement.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_MesInf1000", "");
                ligne++;
                KTC_indiceConfinement.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_MesSup1000", "");
                ligne++;
                KTC_indiceConfinement.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_MesSup1700", "");
                ligne++;
                KTC_indiceConfinement.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_CalcICONE", "");
                ligne++;
                KTC_indiceConfinement.Rows[ligne].Cells[2].Value = Global.OptionsRegionales.RecupTraduction("Trad_IndiceConfinement", "");

                ligne++;
            }
            // on ajoute les cellules groupées
            if (KTC_indiceConfinement.GroupedCells.Count < 8)
            {
                // Six groups are built here. Column 0 spans each block, and column 1 is split into
                // rows 0–3 (CO2 distribution) and rows 4–5 (index), with the same split offset by
                // 6 for the second block.
                KTC_indiceConfinement.GroupedCells.Clear();
                GroupedCell Gc1 = new GroupedCell(0, 0, NB_STAT, 1);
                GroupedCell Gc2 = new GroupedCell(NB_STAT, 0, NB_STAT, 1);

                GroupedCell Gc3 = new GroupedCell(0, 1, 4, 1);
                GroupedCell Gc4 = new GroupedCell(NB_STAT, 1, 4, 1);
                GroupedCell Gc5 = new GroupedCell(4, 1, 2, 1);
                GroupedCell Gc6 = new GroupedCell(NB_STAT + 4, 1, 2, 1);

                KTC_indiceConfinement.Rows[0].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_EnsembleCamp", "");
                // The second block's label marks it as computed over the ranges, in contrast to
                // the whole campaign.
                KTC_indiceConfinement.Rows[NB_STAT].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_SurPlage", "");
                KTC_indiceConfinement.Rows[0].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_RepartCO2", "");
                KTC_indiceConfinement.Rows[NB_STAT].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_RepartCO2", "");
                KTC_indiceConfinement.Rows[4].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_DetermIndice", "");
                KTC_indiceConfinement.Rows[NB_STAT + 4].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_DetermIndice", "");

                KTC_indiceConfinement.GroupedCells.Add(Gc1);
                KTC_indiceConfinement.GroupedCells.Add(Gc2);
                KTC_indiceConfinement.GroupedCells.Add(Gc3);
                KTC_indiceConfinement.GroupedCells.Add(Gc4);
                KTC_indiceConfinement.GroupedCells.Add(Gc5);
                KTC_indiceConfinement.GroupedCells.Add(Gc6);
            }

            // on met à jour les valeurs
            foreach (Campagne campagne in FichierCampagnes.Campagnes)
            {
                foreach (Voie voie in campagne.Voies)
                {
                    // Only measured channels get a column here, since VoiesCalculer is not
                    // included, and only those that are recorded and whose unit is CO2.
                    if (voie.Enregistrer && voie.Unite.TypeMesure==TypeMesure.CO2)
                    {
                        Serie serie;
                        serie = voie.Tag as Serie;
                        Column column = null;
                        if (!KTC_indiceConfinement.Columns.ContainsKey(voie.NomComplet))
                        {
                            // Columns are created and found by NomComplet, exactly as in the alarm
                            // table, with the channel color on the header.
                            KTC_indiceConfinement.Columns.Add(voie.NomCompletSansNumCampagne, voie.NomComplet);
                            KTC_indiceConfinement.Columns[KTC_indiceConfinement.Columns.Count - 1].Style.Width = 120;
                            KTC_indiceConfinement.Columns[KTC_indiceConfinement.Columns.Count - 1].Style.HeaderAlignment = ContentAlignment.MiddleCenter;
                            KTC_indiceConfinement.Columns[KTC_indiceConfinement.Columns.Count - 1].Style.ContentAlignment = ContentAlignment.MiddleCenter;
                            KTC_indiceConfinement.Columns[KTC_indiceConfinement.Columns.Count - 1].Style.HeaderForeColor = voie.Couleur;
                            KTC_indiceConfinement.Columns[KTC_indiceConfinement.Columns.Count - 1].Style.HeaderBackColor = Global.OptionsGraphiques.RecupCouleur("CouleurIntermediaire");
                            column = KTC_indiceConfinement.Columns[KTC_indiceConfinement.Columns.Count - 1];
                        }
                        else
                        {
                            column = KTC_indiceConfinement.Columns[voie.NomComplet];
                        }
                        // on affiche les valeurs en cours
                        ligne = 0;
                        // Whole-campaign figures are written in row order: the value count, the
                        // counts for the ranges up to 1000, from 1000 to 1700 and above 1700,
                        // ICONE, then the index.
                        KTC_indiceConfinement.Rows[ligne].Cells[column.Index].Value = serie.NbVal.ToString();
                        ligne++;
                        KTC_indiceConfinement.Rows[ligne].Cells[column.Index].Value = serie.NbValInfEgal1000.ToString();
                        ligne++;
                        KTC_indiceConfinement.Rows[ligne].Cells[column.Index].Value = serie.NbValSup1000InfEgal1700.ToString();
                        ligne++;
                        KTC_indiceConfinement.Rows[ligne].Cells[column.Index].Value = serie.NbValSup1700.ToString();
                        ligne++;
                        // ICONE is shown with two decimals, for example 1.5 as "1.50". The index
                        // uses its default text form.
                        KTC_indiceConfinement.Rows[ligne].Cells[column.Index].Value = serie.ICONE.ToString("0.00");
                        ligne++;
                        KTC_indiceConfinement.Rows[ligne].Cells[column.Index].Value = serie.IndiceConfinement.ToString();
                        // After this step ligne is 6, so the _p figures fill rows 6–11 of the
                        // second block in the same order.
                        ligne++;

                        // on affiche les valeurs du zoom
                        KTC_indiceConfinement.Rows[ligne].Cells[column.Index].Value = serie.NbVal_p.ToString();
                        ligne++;
                        KTC_indiceConfinement.Rows[ligne].Cells[column.Index].Value = serie.NbValInfEgal1000_p.ToString();
                        ligne++;
                        KTC_indiceConfinement.Rows[ligne].Cells[column.Index].Value = serie.NbValSup1000InfEgal1700_p.ToString();
                        ligne++;
                        KTC_indiceConfinement.Rows[ligne].Cells[column.Index].Value = serie.NbValSup1700_p.ToString();
                        ligne++;
                        KTC_indiceConfinement.Rows[ligne].Cells[column.Index].Value = serie.ICONE_p.ToString("0.00");
                        ligne++;
                        KTC_indiceConfinement.Rows[ligne].Cells[column.Index].Value = serie.IndiceConfinement_p.ToString();
                        ligne++;

                        // on force le refresh de la table sinon l'affichage est buggé
                        KTC_indiceConfinement.Refresh();
                    }
                }

            }
        }

        #region Fonctions

        /// <summary>
        /// Encadrement de la valeur dans la plage [0;100]
        /// </summary>
        /// <param name="value">valeur en pourcent tronquée si elle n'est pas dans la plage</param>
        /// <returns>valeur en pourcent tronquée</returns>
        private float FormatePourcentage(float value)
        {
            // Exact 0 and 100 pass through unchanged. Only nonzero shares below 0.1 are raised to
            // 0.1, and shares just under 100 are lowered to 99.9; for example, 4999/5000 = 99.98
            // becomes 99.9 rather than being rounded to "100.0". NaN and negative infinity become
            // 0 and positive infinity becomes 100. Any other value is returned as it is.
            if (value > 0 && value < 0.1)
                value = 0.1f;
            else if (value < 100 && value > 99.9)
                value = 99.9f;
            else if (float.IsNaN(value) || float.IsNegativeInfinity(value))
                value = 0;
            else if (float.IsPositiveInfinity(value))
                value = 100;

            return value;
        }

        /// <summary>
        /// Convertit le nombre de points effectif en temps (affichage HH:mm:ss) en fonction de l'intervalle d'enregistrement
        /// </summary>
        /// <param name="nbPoint">nombre de points</param>
        /// <param name="intervalle">intervalle d'enregistrement</param>
        /// <returns>retourne un TimeSpan sous forme de string</returns>
        private string CalculDureeDepassement(int nbPoint, int intervalle)
        {
            // arrondi à la seconde près
            return TimeSpan.FromSeconds(nbPoint * intervalle).ToString();
        }

        /// <summary>
        /// Convertit le nombre de points effectif en temps (affichage HH:mm:ss) en fonction de l'intervalle d'enregistrement
        /// </summary>
        /// <param name="NbPoint1">nombre de points</param>
        /// <param name="NbPoint2">nombre de points</param>
        /// <param name="Intervalle">intervalle d'enregistrement</param>
        /// <returns>retourne un TimeSpan sous forme de string</returns>
        private string CalculSommeDureeDepassement(int NbPoint1, int NbPoint2, int Intervalle)
        {
            // arrondi à la seconde près
            return TimeSpan.FromSeconds((NbPoint1 + NbPoint2) * Intervalle).ToString();
        }

        /// <summary>
        /// Actualisation des voies dans le bandeau PropertyVoie
        /// </summary>
        private void ActualiserVoie(int nNumSerie)
        {
            // A negative index means there is no series to apply. In that case only the loading
            // window is hidden at the end.
            if (nNumSerie > -1)
            {
                // on récupère les propriétés de la voie
                Serie serie = UCC_graphique.Graphique.ChartSeries[nNumSerie];

                // The channel is the series' Datasource. Every value below flows from the chart
                // series into that channel.
                Voie voie = serie.Datasource as Voie;

                //Nom
                voie.NomModifier = serie.NomVoie;

                // couleur
                voie.Couleur = serie.CouleurVoie;

                // limites

                voie.SeuilBas.Activer = serie.ShowLimitB;
                voie.SeuilHaut.Activer = serie.ShowLimitH;
                voie.SeuilBas.Couleur = serie.CouleurLimB;
                voie.SeuilHaut.Couleur = serie.CouleurLimH;
                // Both thresholds take the series' single hatch flag and hatch style.
                voie.SeuilBas.Hachure = serie.ShowHachureLimite;
                voie.SeuilHaut.Hachure = serie.ShowHachureLimite;
                voie.SeuilBas.StyleHachure = serie.StyleHachureLimite;
                voie.SeuilHaut.StyleHachure = serie.StyleHachureLimite;

                // on convertit les limites si il y a un changement d'unité
                if (voie.UniteModifier.Code != voie.Unite.Code) {
                    // On fait le client conversion pour ecraser l'unité de la voie à ses valeurs min max par défaut
                    Conversion conversionClient = new Conversion(voie.UniteModifier, voie.Unite);

                    // on convertit la consigne dans l'unité désirée par l'utilisateur
                    voie.SeuilBas.Valeur = conversionClient.ConvertirValeur(serie.LimitB);
                    // When the modified unit differs from the channel unit, both limits go through
                    // one Conversion built from the modified unit and the channel unit, in that
                    // order. With equal codes, the chart limits are copied unchanged.
                    voie.SeuilHaut.Valeur = conversionClient.ConvertirValeur(serie.LimitH);
                } else { 
                    voie.SeuilBas.Valeur = serie.LimitB;
                    voie.SeuilHaut.Valeur = serie.LimitH;
                }
                // Line style, point style and width are stored as int values taken from the
                // series.
                voie.StyleLigne = (int)serie.LineStyle;
                voie.StylePoint = (int)serie.StylePt;
                voie.EpaisseurLigne = (int)serie.LineWidth;
                voie.EspacementPoint = serie.SpacePt;
                voie.Histogramme = serie.Histogramme;
                voie.Ombre = serie.Ombre;

                // nom dans la table des voies
                TV_voies.Nodes[nNumSerie].Text = voie.NomCompletSansNumCampagne;

                // colonne dans la table des valeurs (décalage de deux pour Date et N°)
                DGV_valeurs.Columns[nNumSerie + 2].HeaderText = voie.NomCompletSansNumCampagne;
                DGV_valeurs.Columns[nNumSerie + 2].HeaderCell.Style.ForeColor = voie.Couleur;

                // colonne dans la table des statistiques (les deux premières colonnes ne sont pas des voies)
                KTC_statistiques.Columns[nNumSerie + 2].Style.HeaderForeColor = voie.Couleur;

                // on applique la modification sur le treeView Campagnes
                TV_voies.Nodes[nNumSerie].ForeColor = voie.Couleur;
                // The channel's child nodes, here named nodeLimiteBas, take the channel color too.
                foreach (TreeNode nodeLimiteBas in TV_voies.Nodes[nNumSerie].Nodes)
                {
                    nodeLimiteBas.ForeColor = voie.Couleur;
                }

                // Unit codes are compared as bytes. On a change, the modified unit and its number
                // of decimals are taken from the series, and the campaigns are reloaded before the
                // statistics are recomputed.
                if ((byte) voie.UniteModifier.Code != (byte) serie.Unite )
                {
                    voie.UniteModifier.Code = (Protocoles.Norneren.Module.Unites) serie.Unite;
                    voie.UniteModifier.NbDecimales = Convert.ToByte(voie.RecupNbDecimales(voie.UniteModifier));

                    ChargerCampagnes();
                }

                // on actualise les stats et le graphiques
                UCC_graphique.Graphique.MiseAJourStatistiquesAndGraphique(false);
                // DoEvents handles pending window messages so that the chart update is processed
                // before the tables are rebuilt.
                Application.DoEvents();


                // on actualise les tables
                ActualiserStatistiques(true);
                // Each table is rebuilt with true, which clears it, so new column headers pick up
                // the channel's current name and color.
                ActualiserAlarmes(true);
                ActualiserIndiceConfinement(true);
            }
            // This runs whether or not a series was given, so the loading window is closed on
            // every path.
            Global.OptionsGraphiques.MasquerFenetreChargement();
        }

        /// <summary>
        /// Saves each chart series' Y-axis settings into the channel that owns it.
        /// </summary>
        private void EnregistrerEchelles()
        {
            foreach (Serie serie in UCC_graphique.Graphique.ChartSeries)
            {
                Voie voie=null;
                foreach (Campagne campagne in _fichierCampagnes.Campagnes)
                {
                    // The owning channel is the one whose Tag is this series object, searched
                    // among measured and calculated channels. The search stops at the first
                    // campaign with a match, and a series with no matching channel is skipped.
                    voie = campagne.Voies.Concat(campagne.VoiesCalculer).Where(v => v.Tag != null && v.Tag == serie).FirstOrDefault();
                    if (voie != null)
                        break;
                    
                }
                if (voie != null)
                {
                    // A channel without a scale gets a new Echelle before its fields are set.
                    if (voie.Echelle == null)
                        voie.Echelle = new Echelle();

                    voie.Echelle.Index = serie.Ech;
                    // All scale fields are read from the Y axis at index serie.Ech, which is also
                    // stored as the scale index. The axis bounds are narrowed to float and the
                    // division count to int.
                    voie.Echelle.Couleur = UCC_graphique.Graphique.ChartYAxis[serie.Ech].CouleurAxe;
                    voie.Echelle.EchelleDedie = UCC_graphique.Graphique.ChartYAxis[serie.Ech].EchelleDediee;
                    voie.Echelle.Intervalle = UCC_graphique.Graphique.ChartYAxis[serie.Ech].Intervalle;
                    voie.Echelle.IntervalleAuto = UCC_graphique.Graphique.ChartYAxis[serie.Ech].IntervalleAuto;
                    voie.Echelle.Minimum = (float)UCC_graphique.Graphique.ChartYAxis[serie.Ech].ValBasseAxe;
                    voie.Echelle.Maximum = (float)UCC_graphique.Graphique.ChartYAxis[serie.Ech].ValHauteAxe;
                    voie.Echelle.NombreSousDivision = (int)UCC_graphique.Graphique.ChartYAxis[serie.Ech].NombreDivisions;
                    voie.Echelle.Quadrillage = UCC_graphique.Graphique.ChartYAxis[serie.Ech].GridLines;

                }
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// démarre l'etat online
        /// </summary>
        internal void DemarrerModeOnline()
        {
            // Nothing starts while the online timer is already running, but the loading window is
            // still hidden at the end.
            if (!TIM_online.Enabled)
            {
                //  on lance la campagne 
                if (_appareilConnecte.LancerCampagne() == Resultat.Ok)
                {
                    // on force les unités de conversion si elle sont différentes de la configuration
                    foreach (Voie v in _appareilConnecte.Campagne.Voies)
                    {
                        // Channels marked for conversion get both their unit and their modified
                        // unit set to the conversion unit before the campaigns may be loaded.
                        if (v.Convertir)
                        {
                            v.Unite.Code = v.UniteConversion.Code;
                            v.UniteModifier.Code = v.UniteConversion.Code;
                        }
                    }
                    // on vérifie si on charge les campagnes pour la première fois (pas de fichier)
                    if (DGV_valeurs.DataSource == null || DGV_valeurs.Rows.Count == 0)
                    {
                        // on actualise les campagnes pour afficher les valeurs
                        ChargerCampagnes();
                    }

                    // The window title shows the device designation followed by " [Online]".
                    Text = _appareilConnecte.Designation + " [Online]";
                    // The timer ticks once per recording interval: for example, 60 s becomes 60000
                    // ms.
                    TIM_online.Interval = _appareilConnecte.Campagne.IntervalleEnregistrement*1000; //conversion s en ms

                    // The worker is started only when it is idle, because RunWorkerAsync throws
                    // InvalidOperationException on a busy BackgroundWorker.
                    if (!BGW_online.IsBusy)
                        BGW_online.RunWorkerAsync();

                    // The timer starts after the worker, once the campaign is running and the grid
                    // has been loaded.
                    TIM_online.Start();
                    //on désactive les fonctions d'impression pendant l'enregistrement en ligne
                    imprimerToolStripMenuItem.Enabled = false;
                    // The print, functions, save, export, add-file and reset menus are disabled
                    // for online recording and are not re-enabled in this method.
                    aperçuAvantImpressionToolStripMenuItem.Enabled = false;
                    fonctionsToolStripMenuItem.Enabled = false;
                    enregistrerToolStripMenuItem.Enabled = false;
                    enregistrerSousToolStripMenuItem.Enabled = false;
                    enregistrerPériodeToolStripMenuItem.Enabled = false;
                    exporterToolStripMenuItem.Enabled = false;
                    ajouterFichierToolStripMenuItem.Enabled = false;
                    réinitialisationDuFichierToolStripMenuItem.Enabled = false;

                }
                else
                {
                    // If the device does not return Ok for the launch, an error message is shown
                    // and neither the timer nor the worker is started.
                    OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_ErreurDemModeOnline", ""));
                }
            }
            OptionsGraphiques.MasquerFenetreChargement();
        }



        #endregion


    }
}
