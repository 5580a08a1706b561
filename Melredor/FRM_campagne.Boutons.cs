/*
 * Click handlers for the campaign window's toolbars, plus a few tree and grid events. The
 * graph-tool buttons pick a chart tool, set the overview image's cursor and keep one tool button
 * highlighted. The display-mode buttons move the table and display toolbars between PNL_outils and
 * PNL_outils2, then collapse one side of SC_graphiqueTableau or neither. The mode and table-type
 * buttons also write the choice into _fichierCampagnes.OptionsAffichage and set
 * _demandeEnregistrement, but only while _chargementOptionsGraphique is false. Adding a file runs
 * an open dialog, then a channel-choice dialog, then reloads the campaigns and redraws the
 * overview.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Campagnes;
using Protocoles;
using Utilisateurs;


using ElvaLia;
using static ElvaLia.GraphicModule;

using Global;
using SOFT_DESIGNUI.MenuToolbar;

namespace Melredor
{
  /// <summary>
  /// Fenêtre d'affichage d'une campagne.
  /// </summary>
  public partial class FRM_campagne : Form, FenetreMelredor
  {
    /// <summary>
    /// Switches the chart to the selection tool and clears the other six tool buttons so only this
    /// one looks active. The refresh redraws the highlight, and the overview image goes back to the
    /// default cursor.
    /// </summary>
    private void BTN_pointeur_Click(Object sender, EventArgs e)
    {
      UCC_graphique.Graphique.SelectTool(GraphTools.Selection);

      BTN_curseur.Selected = false;
      BTN_zoomDynamique.Selected = false;
      BTN_zoomMoins.Selected = false;
      BTN_zoomPlus.Selected = false;
      BTN_note.Selected = false;
      BTN_pointeur.Selected = true;
      BTN_main.Selected = false;
      PNL_outilsGraphique.Refresh();

      PB_vueGlobal.Cursor = Cursors.Default;
    }

    private void BTN_graphSeul_Click(Object sender, EventArgs e)
    {
      // A click on the mode that is already active does nothing, so the options are not rewritten
      // and no save is requested.
      if (!BTN_graphSeul.Selected)
      {
        // Controls.Add moves the panels back from PNL_outils2 if table-only mode had put them
        // there, and the table toolbar is placed in front.
        PNL_outils.Controls.Add(PNL_outilsTableau);
        PNL_outils.Controls.Add(PNL_outilsAffichage);
        PNL_outilsTableau.BringToFront();

        PNL_outils2.Visible = false;
        PNL_outilsGraphique.Visible = true;
        PNL_outilsTableau.Visible = false;

        BTN_tableauSeul.Selected = false;
        BTN_graphSeul.Selected = true;
        BTN_tableauEtGraph.Selected = false;

        // Panel1 stays open and Panel2 is collapsed; table-only mode uses the reverse layout.
        SC_graphiqueTableau.Panel1Collapsed = false;
        SC_graphiqueTableau.Panel2Collapsed = true;

        PNL_outilsAffichage.Refresh();

        // While _chargementOptionsGraphique is set, only the display changes, so applying stored
        // options does not mark the file as modified.
        if (!_chargementOptionsGraphique)
        {
          _fichierCampagnes.OptionsAffichage.AfficherGraphique = true;
          _fichierCampagnes.OptionsAffichage.AfficherTableau = false;
          _demandeEnregistrement = true;
        }
      }
    }

    private void BTN_tableauEtGraph_Click(Object sender, EventArgs e)
    {
      if (!BTN_tableauEtGraph.Selected)
      {
        PNL_outils.Controls.Add(PNL_outilsTableau);
        PNL_outils.Controls.Add(PNL_outilsAffichage);
        PNL_outilsTableau.BringToFront();

        PNL_outils2.Visible = false;
        PNL_outilsGraphique.Visible = true;
        // Same as graph-only mode, except the table toolbar stays visible and both split panels
        // are open.
        PNL_outilsTableau.Visible = true;

        BTN_tableauSeul.Selected = false;
        BTN_graphSeul.Selected = false;
        BTN_tableauEtGraph.Selected = true;

        SC_graphiqueTableau.Panel1Collapsed = false;
        SC_graphiqueTableau.Panel2Collapsed = false;

        PNL_outilsAffichage.Refresh();

        if (!_chargementOptionsGraphique)
        {
          _fichierCampagnes.OptionsAffichage.AfficherGraphique = true;
          _fichierCampagnes.OptionsAffichage.AfficherTableau = true;
          _demandeEnregistrement = true;
        }
      }
    }

    private void BTN_tableauSeul_Click(Object sender, EventArgs e)
    {
      if (!BTN_tableauSeul.Selected)
      {
        // Table-only mode gathers both toolbars into the second bar and hides the graph toolbar.
        // The display toolbar is brought to front only after the split panels are set.
        PNL_outils2.Controls.Add(PNL_outilsAffichage);
        PNL_outils2.Controls.Add(PNL_outilsTableau);
        PNL_outils2.Visible = true;
        PNL_outilsGraphique.Visible = false;
        PNL_outilsTableau.Visible = true;

        BTN_tableauSeul.Selected = true;
        BTN_graphSeul.Selected = false;
        BTN_tableauEtGraph.Selected = false;

        SC_graphiqueTableau.Panel1Collapsed = true;
        SC_graphiqueTableau.Panel2Collapsed = false;
        PNL_outilsAffichage.BringToFront();

        PNL_outilsAffichage.Refresh();

        if (!_chargementOptionsGraphique)
        {
          _fichierCampagnes.OptionsAffichage.AfficherGraphique = false;
          _fichierCampagnes.OptionsAffichage.AfficherTableau = true;
          _demandeEnregistrement = true;
        }
      }
    }

    private void BTN_tableauStats_Click(Object sender, EventArgs e)
    {
      // The four table buttons act as a radio group, and each one brings its own view to the front
      // of the shared area.
      BTN_tableauValeurs.Selected = false;
      BTN_tableauStats.Selected = true;
      BTN_tableauAlarmes.Selected = false;
      BTN_indiceConfinement.Selected = false;

      PNL_statistiques.BringToFront();
      PNL_outilsTableau.Refresh();

      if (!_chargementOptionsGraphique)
      {
        _fichierCampagnes.OptionsAffichage.TypeTableau = TypeTableau.Statistiques;
        _demandeEnregistrement = true;
      }
    }

    private void BTN_tableauValeurs_Click(Object sender, EventArgs e)
    {
      BTN_tableauValeurs.Selected = true;
      BTN_tableauStats.Selected = false;
      BTN_tableauAlarmes.Selected = false;
      BTN_indiceConfinement.Selected = false;

      DGV_valeurs.BringToFront();
      PNL_outilsTableau.Refresh();

      if (!_chargementOptionsGraphique)
      {
        _fichierCampagnes.OptionsAffichage.TypeTableau = TypeTableau.Valeur;
        _demandeEnregistrement = true;
      }
    }

    private void BTN_tableauAlarmes_Click(Object sender, EventArgs e)
    {
      BTN_tableauValeurs.Selected = false;
      BTN_tableauStats.Selected = false;
      BTN_tableauAlarmes.Selected = true;
      BTN_indiceConfinement.Selected = false;

      PNL_alarmes.BringToFront();
      PNL_outilsTableau.Refresh();

      if (!_chargementOptionsGraphique)
      {
        _fichierCampagnes.OptionsAffichage.TypeTableau = TypeTableau.Alarmes;
        _demandeEnregistrement = true;
      }
    }

    private void BTN_indiceConfinement_Click(Object sender, EventArgs e)
    {
      // Unlike the other three table buttons, this one writes no table type into the options and
      // does not set _demandeEnregistrement.
      BTN_tableauValeurs.Selected = false;
      BTN_tableauStats.Selected = false;
      BTN_tableauAlarmes.Selected = false;
      BTN_indiceConfinement.Selected = true;

      PNL_outilsTableau.Refresh();
      PNL_indiceConfinement.BringToFront();
    }

    private void BTN_zoomDynamique_Click(Object sender, EventArgs e)
    {
      // Switches the chart to region zoom, highlights only this button and sets the default cursor
      // on the overview image.
      UCC_graphique.Graphique.SelectTool(GraphTools.ZoomRegion);

      BTN_curseur.Selected = false;
      BTN_zoomDynamique.Selected = true;
      BTN_zoomMoins.Selected = false;
      BTN_zoomPlus.Selected = false;
      BTN_note.Selected = false;
      BTN_pointeur.Selected = false;
      BTN_main.Selected = false;
      PNL_outilsGraphique.Refresh();

      PB_vueGlobal.Cursor = Cursors.Default;
    }

    private void BTN_zoomMoins_Click(Object sender, EventArgs e)
    {
      // Switches the chart to zoom out and shows _curseurZoomMoins over the overview image.
      UCC_graphique.Graphique.SelectTool(GraphTools.ZoomOut);

      BTN_curseur.Selected = false;
      BTN_zoomDynamique.Selected = false;
      BTN_zoomMoins.Selected = true;
      BTN_zoomPlus.Selected = false;
      BTN_note.Selected = false;
      BTN_pointeur.Selected = false;
      BTN_main.Selected = false;
      PNL_outilsGraphique.Refresh();

      PB_vueGlobal.Cursor = _curseurZoomMoins;
    }

    private void BTN_zoomPlus_Click(Object sender, EventArgs e)
    {
      // Switches the chart to zoom in and shows _curseurZoomPlus over the overview image.
      UCC_graphique.Graphique.SelectTool(GraphTools.ZoomIn);

      BTN_curseur.Selected = false;
      BTN_zoomDynamique.Selected = false;
      BTN_zoomMoins.Selected = false;
      BTN_zoomPlus.Selected = true;
      BTN_note.Selected = false;
      BTN_pointeur.Selected = false;
      BTN_main.Selected = false;
      PNL_outilsGraphique.Refresh();

      PB_vueGlobal.Cursor = _curseurZoomPlus;
    }

    /// <summary>
    /// Ajoute un fichier de campagnes sur la campagne en cours.
    /// </summary>
    private void AjouterFichierToolStripMenuItem_Click(Object sender, EventArgs e)
    {
      // If ActionAutorisee refuses Droit.AjouterFichier, the handler does nothing at all.
      if (Utilisateur.ActionAutorisee(Droit.AjouterFichier, true, true))
      {
        FichierCampagnes fichierCampagnesTemp = null;
        using (OpenFileDialog OFD_fichier = new OpenFileDialog())
        {
          OFD_fichier.Filter = Global.OptionsRegionales.RecupTraduction("Trad_FichierCampagne", "") + "|*." + Global.OptionsGenerales.ExtensionFichier;
          OFD_fichier.FilterIndex = 0;
          // If the dialog is cancelled, fichierCampagnesTemp stays null and nothing is added.
          if (OFD_fichier.ShowDialog() == DialogResult.OK) { fichierCampagnesTemp = new FichierCampagnes(OFD_fichier.FileName); }
        }
        if (fichierCampagnesTemp != null)
        {
          // The chosen file is shown in FRM_choixVoies, and only the campaigns it returns are
          // added.
          using (FRM_choixVoies F_voies = new FRM_choixVoies(fichierCampagnesTemp))
          {
            if (F_voies.ShowDialog() == DialogResult.OK)
            {
              // Each campaign added records its own action, and every action carries the same file
              // path. If no campaign is picked, no action is recorded but a save is still
              // requested.
              foreach (Campagne campagne in F_voies.Campagnes)
              {
                _fichierCampagnes.AjouterCampagne(campagne);
                FichierCampagnes.Actions.Add(new Campagnes.Action(Campagnes.Action.TypeAction.Fichier_AjouterFichier, fichierCampagnesTemp.CheminFichier));
              }
              _demandeEnregistrement = true;

              // The campaigns are reloaded first so the overview bitmap is redrawn from the new
              // data, at the picture box's current size.
              ChargerCampagnes();
              PB_vueGlobal.Image = UCC_graphique.Graphique.GenerateChartBitmap(PB_vueGlobal.Width, PB_vueGlobal.Height, true);

              OptionsGraphiques.MasquerFenetreChargement();
            }
          }
        }
      }
    }

    private void TV_voies_BeforeExpandCollapse(Object sender, TreeViewCancelEventArgs e)
    {
      e.Cancel = _doubleClickNoeud;     //Si double click: "expandedStat" sur le noeud est défini sur false --> refuse l'expansion
      _doubleClickNoeud = false;      //Expand et Collapse viendront plus tard
    }

    //Pour développer ou réduire tous les noeuds.
    private void BTN_developper_Click(Object sender, EventArgs e)
    {
      // Only the first root node decides the toggle: if it is expanded, all nodes collapse,
      // otherwise all expand. The tree needs at least one root node.
      if (TV_voies.Nodes[0].IsExpanded) { TV_voies.CollapseAll(); }
      else { TV_voies.ExpandAll(); }
    }

    private void DGV_valeurs_RowPrePaint(Object sender, DataGridViewRowPrePaintEventArgs e)
    {
      // Rows are recoloured only when IndiceConfinementPossible is true; otherwise they keep their
      // current colour. The date is parsed from the second cell and tested against each presence
      // range, with both bounds inclusive.
      if (_fichierCampagnes.IndiceConfinementPossible)
      {
        DateTime DT = DateTime.Parse(DGV_valeurs.Rows[e.RowIndex].Cells[1].Value.ToString());
        Boolean principal = false;
        foreach (PlagePresence p in _fichierCampagnes.PlagesPresences)
        {
          // For a range from 08:00 to 12:00, a row at 10:30 gets the lightened range colour and
          // stops the search, while a row at 13:00 that falls in no range turns white.
          if (DT >= p.DateDebut && DT <= p.DateFin)
          {
            DGV_valeurs.Rows[e.RowIndex].DefaultCellStyle.BackColor = ControlPaint.Light(UCC_graphique.Graphique.PlageColor, 1f);
            principal = true;
            break;
          }
        }
        if (!principal) { DGV_valeurs.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White; }
      }
      // The cells are painted here with every part, and Handled is set so the grid skips its own
      // row prepaint.
      e.PaintCells(e.ClipBounds, DataGridViewPaintParts.All);
      e.Handled = true;
    }

    /// <summary>
    /// The toolbar button does the same thing as the presence-range menu item.
    /// </summary>
    private void BTN_plage_Click(Object sender, EventArgs e) { SelectionnerPlagesDePresenceToolStripMenuItem_Click(sender, e); }

    #region DISPOSE

    /// <summary>
    /// Libération des ressources utilisées.
    /// </summary>
    protected override void Dispose(Boolean disposing)
    {
      // Disposes the designer components only on an explicit dispose, then lets the base form
      // release its own resources.
      if (disposing && components != null) { components.Dispose(); }
      base.Dispose(disposing);
    }

    #endregion
  }
}
