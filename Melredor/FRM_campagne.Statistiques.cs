/*
 * Fills a statistics grid and a tree of channels with the minimum, maximum, mean, standard
 * deviation and, when the "AfficherMKT" setting is on, MKT of each channel that has Enregistrer
 * set, across every campaign of the campaign file. The grid stacks one block of rows per interval:
 * the whole campaign, the visible zone of the chart, and a third block only when
 * IndiceConfinementPossible is true. It first trims the chart's visible dates to whole seconds and
 * asks the chart to recompute its display statistics, so the interval values read from each
 * channel's Serie match the current view. The tree then shows global values, zoom values in angle
 * brackets, or both, according to the checked radio button.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElvaLia;
using NormeLia;
using KiTable;
using Utilisateurs;

namespace Melredor
{
    public partial class FRM_campagne : Form, FenetreMelredor
    {
        /// <summary>
        /// Rebuilds or updates the statistics display; with majVoie true the grid's grouped cells,
        /// rows and columns are all cleared and rebuilt from scratch, otherwise existing columns
        /// and tree nodes are reused and only their values are rewritten.
        /// </summary>
        private void ActualiserStatistiques(bool majVoie)
        {
            // nbLignes is the number of statistic rows per interval block (four, or five when MKT
            // is shown), and nbIntervalles is the number of blocks (two, or three when
            // IndiceConfinementPossible is true).
            bool afficherMkt = Global.Parametres.LireParametre<bool>("AfficherMKT");
            int y = 0;
            int nbLignes = 4;
            int nbIntervalles = 2;
            // Subtracting the millisecond part drops the sub-second fraction, so a visible start
            // of 12:00:05.734 becomes 12:00:05.000; the same is done for the end date before the
            // chart computes its statistics.
            _fichierCampagnes.AxeTemps.PremiereDateVisible = UCC_graphique.Graphique.PremiereDateVisible.AddMilliseconds(-1 * UCC_graphique.Graphique.PremiereDateVisible.Millisecond);
            _fichierCampagnes.AxeTemps.DerniereDateVisible = UCC_graphique.Graphique.DerniereDateVisible.AddMilliseconds(-1 * UCC_graphique.Graphique.DerniereDateVisible.Millisecond);
            if (afficherMkt) nbLignes = 5;
            if (_fichierCampagnes.IndiceConfinementPossible) nbIntervalles = 3;
            // Must run after the visible dates are set and before any Serie values are read below,
            // since those values are displayed as they stand after this call.
            UCC_graphique.Graphique.CalculStatsAffichage();

            if (majVoie)
            {
                KTC_statistiques.GroupedCells.Clear();
                KTC_statistiques.Rows.Clear();
                KTC_statistiques.Columns.Clear();
            }
            // Ensures the two leading label columns exist; column 0 holds the interval group name
            // and column 1 the statistic name. The width is computed after Add, so the first
            // column gets 70 + 1*50 = 120 and the second 70 + 2*50 = 170.
            while (KTC_statistiques.Columns.Count < 2)
            {
                KTC_statistiques.Columns.Add("");
                KTC_statistiques.Columns[KTC_statistiques.Columns.Count - 1].Style.Width = 70 + KTC_statistiques.Columns.Count * 50;
                KTC_statistiques.Columns[KTC_statistiques.Columns.Count - 1].Style.HeaderAlignment = ContentAlignment.MiddleCenter;
                KTC_statistiques.Columns[KTC_statistiques.Columns.Count - 1].Style.ContentAlignment = ContentAlignment.MiddleCenter;
                KTC_statistiques.Columns[KTC_statistiques.Columns.Count - 1].Style.HeaderForeColor = Color.Black;
                KTC_statistiques.Columns[KTC_statistiques.Columns.Count - 1].Style.HeaderBackColor = Global.OptionsGraphiques.RecupCouleur("CouleurIntermediaire");
            }
            // Grows the grid to one row per statistic per interval, for example 5 * 3 = 15 rows
            // when MKT is shown and the third interval is possible; rows are only added here,
            // never removed.
            while (KTC_statistiques.Rows.Count < nbLignes * nbIntervalles)
                KTC_statistiques.Rows.Add();
            // Writes the statistic names into column 1 in the same order, block after block, that
            // the per-channel loop below uses when writing values, so labels and values line up by
            // row index.
            for (int j = 0; j < nbIntervalles; j++)
            {
                KTC_statistiques.Rows[y].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_Minimum", "");
                y++;
                KTC_statistiques.Rows[y].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_Maximum", "");
                y++;
                KTC_statistiques.Rows[y].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_Moyenne", "");
                y++;
                KTC_statistiques.Rows[y].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_EcartType", "");
                y++;
                if (afficherMkt)
                {
                    KTC_statistiques.Rows[y].Cells[1].Value = Global.OptionsRegionales.RecupTraduction("Trad_MKT", "");
                    y++;
                }
            }
            // Grouping is rebuilt only when there are fewer groups than intervals, such as after a
            // clear or when the third interval has just become possible; otherwise the existing
            // groups are kept.
            if (KTC_statistiques.GroupedCells.Count < nbIntervalles)
            {
                KTC_statistiques.GroupedCells.Clear();
                // Each group starts at row 0, nbLignes or 2 * nbLignes in column 0 and spans
                // nbLignes rows, so the block name written into its first row covers the whole
                // block.
                GroupedCell gc1 = new GroupedCell(0, 0, nbLignes, 1);
                GroupedCell gc2 = new GroupedCell(nbLignes, 0, nbLignes, 1);
                KTC_statistiques.Rows[0].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_EnsembleCamp", "");
                KTC_statistiques.Rows[nbLignes].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_ZoneVisible", "");
                KTC_statistiques.GroupedCells.Add(gc1);
                KTC_statistiques.GroupedCells.Add(gc2);
                // The third block, labelled with the Trad_SurPlage key, is grouped only when that
                // interval exists, matching the third set of values written per channel.
                if (_fichierCampagnes.IndiceConfinementPossible)
                {
                    GroupedCell gc0 = new GroupedCell(nbLignes * 2, 0, nbLignes, 1);
                    KTC_statistiques.Rows[nbLignes * 2].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_SurPlage", "");
                    KTC_statistiques.GroupedCells.Add(gc0);
                }
            }

            // Channels of every campaign are handled, both its Voies and its VoiesCalculer, each
            // getting one grid column and one tree node.
            foreach (Campagnes.Campagne campagne in FichierCampagnes.Campagnes)
            {
                foreach (Campagnes.Voie voie in campagne.Voies.Concat(campagne.VoiesCalculer))
                {
                    // Channels without Enregistrer set are skipped entirely and get no column or
                    // tree node in this pass.
                    if (!voie.Enregistrer) continue;
                    var serieParam = voie.Tag as Serie;
                    TreeNode noeudStats = null;
                    Column colonneStats = null;
                    int nbValNorm = serieParam.NbValNorm;
                    int nbValLimiteBasse = serieParam.NbValLimiteBasse;
                    int nbValLimiteHaute = serieParam.NbValLimiteHaute;
                    int nbValNorm_t = serieParam.NbValNorm_t;
                    int nbValLimiteBasse_t = serieParam.NbValLimiteBasse_t;
                    int nbValLimiteHaute_t = serieParam.NbValLimiteHaute_t;
                    // Mean, standard deviation and MKT show one more decimal than the unit: with
                    // NbDecimales 2 the format is "0.000", and with 0 or fewer it stays "0.0".
                    string formatNum = "0.0";
                    if (voie.UniteModifier.NbDecimales > 0)
                        formatNum = "0." + new string('0', voie.UniteModifier.NbDecimales + 1);
                    // CalculPossibleMKT is only ever set to true here, for CO measurements; the
                    // tree later shows an MKT value only when this flag is set.
                    if (voie.Unite.TypeMesure == Protocoles.Norneren.Module.TypeMesure.CO) serieParam.CalculPossibleMKT = true;
                    // A column is created the first time a channel is seen, with its header
                    // coloured like the channel; on later calls the existing column is looked up
                    // by NomComplet and reused.
                    if (!KTC_statistiques.Columns.ContainsKey(voie.NomComplet))
                    {
                        KTC_statistiques.Columns.Add(voie.NomCompletSansNumCampagne, voie.NomComplet);
                        KTC_statistiques.Columns[KTC_statistiques.Columns.Count - 1].Style.Width = 120;
                        KTC_statistiques.Columns[KTC_statistiques.Columns.Count - 1].Style.HeaderAlignment = ContentAlignment.MiddleCenter;
                        KTC_statistiques.Columns[KTC_statistiques.Columns.Count - 1].Style.ContentAlignment = ContentAlignment.MiddleCenter;
                        KTC_statistiques.Columns[KTC_statistiques.Columns.Count - 1].Style.HeaderForeColor = voie.Couleur;
                        KTC_statistiques.Columns[KTC_statistiques.Columns.Count - 1].Style.HeaderBackColor = Global.OptionsGraphiques.RecupCouleur("CouleurIntermediaire");
                        colonneStats = KTC_statistiques.Columns[KTC_statistiques.Columns.Count - 1];

                    }
                    else
                    {
                        colonneStats = KTC_statistiques.Columns[voie.NomComplet];
                    }
                    // y restarts at 0 for each channel, so its values fill rows in the same order
                    // as the labels: whole campaign block, then the _t values for the visible
                    // zone, then the _p values when the third interval exists.
                    y = 0;
                    KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = voie.FormateValeur(serieParam.ValMin);
                    y++;
                    KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = voie.FormateValeur(serieParam.ValMax);
                    y++;
                    // A mean that is NaN or equal to 98765.43F is shown as "---" instead of a
                    // number; the same test is applied to every standard deviation and MKT value
                    // below, while minimum and maximum go through FormateValeur directly.
                    if (!(float.IsNaN(serieParam.ValMoy) || serieParam.ValMoy == 98765.43F))
                        KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = serieParam.ValMoy.ToString(formatNum);
                    else
                        KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = "---";
                    y++;
                    if (!(float.IsNaN(serieParam.EcartType) || serieParam.EcartType == 98765.43F))
                        KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = serieParam.EcartType.ToString(formatNum);
                    else
                        KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = "---";
                    y++;
                    if (afficherMkt)
                    {
                        if (!(float.IsNaN(serieParam.ValMKT) || serieParam.ValMKT == 98765.43F))
                            KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = serieParam.ValMKT.ToString(formatNum);
                        else
                            KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = "---";
                        y++;
                    }
                    // Second block, labelled with the Trad_ZoneVisible key: the _t values, written
                    // in the same Min, Max, Mean, deviation, MKT order as the first block.
                    KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = voie.FormateValeur(serieParam.ValMin_t);
                    y++;
                    KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = voie.FormateValeur(serieParam.ValMax_t);
                    y++;
                    if (!(float.IsNaN(serieParam.ValMoy_t) || serieParam.ValMoy_t == 98765.43F))
                        KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = serieParam.ValMoy_t.ToString(formatNum);
                    else
                        KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = "---";
                    y++;
                    if (!(float.IsNaN(serieParam.EcartType_t) || serieParam.EcartType_t == 98765.43F))
                        KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = serieParam.EcartType_t.ToString(formatNum);
                    else
                        KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = "---";
                    y++;
                    if (afficherMkt)
                    {
                        if (!(float.IsNaN(serieParam.ValMKT_t) || serieParam.ValMKT_t == 98765.43F))
                            KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = serieParam.ValMKT_t.ToString(formatNum);
                        else
                            KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = "---";
                        y++;
                    }
                    // Third block, only when IndiceConfinementPossible is true, filled from the _p
                    // values; without it the grid has no rows for this block.
                    if (_fichierCampagnes.IndiceConfinementPossible)
                    {
                        KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = voie.FormateValeur(serieParam.ValMin_p);
                        y++;
                        KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = voie.FormateValeur(serieParam.ValMax_p);
                        y++;
                        if (!(float.IsNaN(serieParam.ValMoy_p) || serieParam.ValMoy_p == 98765.43F))
                            KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = serieParam.ValMoy_p.ToString(formatNum);
                        else
                            KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = "---";
                        y++;
                        if (!(float.IsNaN(serieParam.EcartType_p) || serieParam.EcartType_p == 98765.43F))
                            KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = serieParam.EcartType_p.ToString(formatNum);
                        else
                            KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = "---";
                        y++;
                        if (afficherMkt)
                        {
                            if (!(float.IsNaN(serieParam.ValMKT_p) || serieParam.ValMKT_p == 98765.43F))
                                KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = serieParam.ValMKT_p.ToString(formatNum);
                            else
                                KTC_statistiques.Rows[y].Cells[colonneStats.Index].Value = "---";
                            y++;
                        }
                    }
                    // Refreshes the grid after each channel's values are written, so the grid is
                    // repainted once per channel.
                    KTC_statistiques.Refresh();
                    // Searches the tree's top-level nodes for the one tagged with this channel, by
                    // reference. The loop works on a copy made by ToList because untagged nodes
                    // met before the match are removed during the walk; the search stops at the
                    // first match.
                    foreach (TreeNode treeNodeVoie in TV_voies.Nodes.Cast<TreeNode>().ToList())
                    {
                        if (treeNodeVoie.Tag == voie)
                        {
                            noeudStats = treeNodeVoie;
                            break;
                        }
                        if (treeNodeVoie.Tag == null)
                            treeNodeVoie.Remove();
                    }
                    // A new node gets children keyed Min, Max, Moy, Ect and, when MKT is shown,
                    // MKT. The lookups below use those keys. The MKT child is also added to an
                    // existing node when MKT is shown.
                    if (noeudStats == null)
                    {
                        noeudStats = TV_voies.Nodes.Add(voie.NomCompletSansNumCampagne);
                        noeudStats.Checked = voie.Visible;
                        noeudStats.ForeColor = voie.Couleur;
                        noeudStats.Nodes.Add("Min", Global.OptionsRegionales.RecupTraduction("Trad_AbrMinimum", "")).ForeColor = voie.Couleur;
                        noeudStats.Nodes.Add("Max", Global.OptionsRegionales.RecupTraduction("Trad_AbrMaximum", "")).ForeColor = voie.Couleur;
                        noeudStats.Nodes.Add("Moy", Global.OptionsRegionales.RecupTraduction("Trad_AbrMoyenne", "")).ForeColor = voie.Couleur;
                        noeudStats.Nodes.Add("Ect", Global.OptionsRegionales.RecupTraduction("Trad_AbrEcartType", "")).ForeColor = voie.Couleur;
                        if (afficherMkt)
                            noeudStats.Nodes.Add("MKT", Global.OptionsRegionales.RecupTraduction("Trad_MKT", "")).ForeColor = voie.Couleur;
                    }
                    // A node created while MKT was hidden gets its MKT child added once the
                    // setting is turned on, so the Nodes["MKT"] lookups below always find it.
                    if (afficherMkt && !noeudStats.Nodes.ContainsKey("MKT"))
                        noeudStats.Nodes.Add("MKT", Global.OptionsRegionales.RecupTraduction("Trad_MKT", "")).ForeColor = voie.Couleur;
                    // Tagging the node with the channel lets the next refresh find this same node
                    // instead of creating a duplicate.
                    noeudStats.Tag = voie;
                    // The leading space is part of the displayed text and is rewritten on every
                    // call, including for nodes that already existed.
                    noeudStats.Text = " " + voie.NomCompletSansNumCampagne;
                    // Global mode shows only the whole-campaign values; MKT also needs
                    // CalculPossibleMKT, so a non-CO channel shows "---" for MKT even when its
                    // value is a number.
                    if (RB_statGlobal.Checked)
                    {
                        noeudStats.Nodes["Min"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrMinimum", "") + " : " + voie.FormateValeur(serieParam.ValMin);
                        noeudStats.Nodes["Max"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrMaximum", "") + " : " + voie.FormateValeur(serieParam.ValMax);
                        if (!(float.IsNaN(serieParam.ValMoy) || serieParam.ValMoy == 98765.43F))
                            noeudStats.Nodes["Moy"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrMoyenne", "") + " : " + serieParam.ValMoy.ToString(formatNum);
                        else
                            noeudStats.Nodes["Moy"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrMoyenne", "") + " : ---";
                        if (!(float.IsNaN(serieParam.EcartType) || serieParam.EcartType == 98765.43F))
                            noeudStats.Nodes["Ect"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrEcartType", "") + " : " + serieParam.EcartType.ToString(formatNum);
                        else
                            noeudStats.Nodes["Ect"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrEcartType", "") + " : ---";
                        if (afficherMkt)
                        {
                            if (!(float.IsNaN(serieParam.ValMKT) || serieParam.ValMKT == 98765.43F) && serieParam.CalculPossibleMKT)
                                noeudStats.Nodes["MKT"].Text = Global.OptionsRegionales.RecupTraduction("Trad_MKT", "") + " : " + serieParam.ValMKT.ToString(formatNum);
                            else
                                noeudStats.Nodes["MKT"].Text = Global.OptionsRegionales.RecupTraduction("Trad_MKT", "") + " : ---";
                        }
                    }
                    else if (RB_statZoom.Checked)
                    {
                        // Zoom mode shows only the visible-zone _t values, each wrapped in angle
                        // brackets, with "<--->" when a mean, deviation or MKT value is NaN or
                        // equal to 98765.43F.
                        noeudStats.Nodes["Min"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrMinimum", "") + " : <" + voie.FormateValeur(serieParam.ValMin_t) + ">";
                        noeudStats.Nodes["Max"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrMaximum", "") + " : <" + voie.FormateValeur(serieParam.ValMax_t) + ">";
                        if (!(float.IsNaN(serieParam.ValMoy_t) || serieParam.ValMoy_t == 98765.43F))
                            noeudStats.Nodes["Moy"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrMoyenne", "") + " : <" + serieParam.ValMoy_t.ToString(formatNum) + ">";
                        else
                            noeudStats.Nodes["Moy"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrMoyenne", "") + " : <--->";
                        if (!(float.IsNaN(serieParam.EcartType_t) || serieParam.EcartType_t == 98765.43F))
                            noeudStats.Nodes["Ect"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrEcartType", "") + " : <" + serieParam.EcartType_t.ToString(formatNum) + ">";
                        else
                            noeudStats.Nodes["Ect"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrEcartType", "") + " : <--->";
                        if (afficherMkt)
                        {
                            if (!(float.IsNaN(serieParam.ValMKT_t) || serieParam.ValMKT_t == 98765.43F) && serieParam.CalculPossibleMKT)
                                noeudStats.Nodes["MKT"].Text = Global.OptionsRegionales.RecupTraduction("Trad_MKT", "") + " : <" + serieParam.ValMKT_t.ToString(formatNum) + ">";
                            else
                                noeudStats.Nodes["MKT"].Text = Global.OptionsRegionales.RecupTraduction("Trad_MKT", "") + " : <--->";
                        }
                    }
                    else if (RB_statGlobalEtZoom.Checked)
                    {
                        // Combined mode shows the global value followed by the zoom value in angle
                        // brackets, for example "Min : 12.5  <13.1>" if the unit formats with one
                        // decimal.
                        noeudStats.Nodes["Min"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrMinimum", "") + " : " + voie.FormateValeur(serieParam.ValMin) + "  <" + voie.FormateValeur(serieParam.ValMin_t) + ">";
                        noeudStats.Nodes["Max"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrMaximum", "") + " : " + voie.FormateValeur(serieParam.ValMax) + "  <" + voie.FormateValeur(serieParam.ValMax_t) + ">";
                        // Whether the mean line shows numbers or "--- <--->" depends only on the
                        // global mean; the zoom mean is formatted without its own NaN test, and
                        // the deviation and MKT lines below follow the same pattern.
                        if (!(float.IsNaN(serieParam.ValMoy) || serieParam.ValMoy == 98765.43F))
                            noeudStats.Nodes["Moy"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrMoyenne", "") + " : " + serieParam.ValMoy.ToString(formatNum) + "  <" + serieParam.ValMoy_t.ToString(formatNum) + ">";
                        else
                            noeudStats.Nodes["Moy"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrMoyenne", "") + " : --- <--->";
                        if (!(float.IsNaN(serieParam.EcartType) || serieParam.EcartType == 98765.43F))
                            noeudStats.Nodes["Ect"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrEcartType", "") + " : " + serieParam.EcartType.ToString(formatNum) + "  <" + serieParam.EcartType_t.ToString(formatNum) + ">";
                        else
                            noeudStats.Nodes["Ect"].Text = Global.OptionsRegionales.RecupTraduction("Trad_AbrEcartType", "") + " : --- <--->";
                        if (afficherMkt)
                        {
                            if (!(float.IsNaN(serieParam.ValMKT) || serieParam.ValMKT == 98765.43F) && serieParam.CalculPossibleMKT)
                                noeudStats.Nodes["MKT"].Text = Global.OptionsRegionales.RecupTraduction("Trad_MKT", "") + " : " + serieParam.ValMKT.ToString(formatNum) + "  <" + serieParam.ValMKT_t.ToString(formatNum) + ">";
                            else
                                noeudStats.Nodes["MKT"].Text = Global.OptionsRegionales.RecupTraduction("Trad_MKT", "") + " : --- <--->";
                        }
                    }
                }
            }
        }
    }
}
