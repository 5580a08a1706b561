/*
 * Shows a chart's background settings in a modal dialog and changes nothing itself. The
 * constructor copies the chart's values into the controls: two background colours, gradient
 * orientation, grid colour choice and colour, range display flag and range colour. After OK the
 * caller reads these internal controls back. Each colour is held as the BackColor of its own
 * button, and one shared click handler edits it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaLia
{
    /// <summary>
    /// Fenêtre de propriétés de l'arrière-plan. Elle ne modifie pas le graphique : l'appelant lit
    /// les contrôles après OK.
    /// </summary>
    public class BackgroundProperties_Frm : Form
    {
        internal Button Button_BackColor1;
        internal Button Button_BackColor2;
        internal ComboBox ComboBox_Degrade;
        internal RadioButton Radio_GridCouleurAxe;
        internal RadioButton Radio_GridCouleurDefinie;
        internal Button Button_GridCouleur;
        internal CheckBox CheckBox_afficherPlages;
        internal Button Button_PlageColor;
        private Label Label_Degrade;
        private GroupBox GroupBox_Couleurs;
        private GroupBox GroupBox_Grille;
        private GroupBox GroupBox_Plages;
        private Button Button_OK;
        private Button Button_Cancel;
        private ColorDialog ColorDialogBox = new ColorDialog();

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="graphique">Graphique dont les propriétés sont affichées</param>
        public BackgroundProperties_Frm(Chart graphique)
        {
            InitializeComponent();

            Button_BackColor1.BackColor = graphique.BackGroundColor1;
            Button_BackColor2.BackColor = graphique.BackGroundColor2;
            // La liste suit l'ordre de l'énumération sensDegrade
            ComboBox_Degrade.Items.AddRange(new object[] { Traductions.trad_BelneVia_OrientationVerticale, Traductions.trad_BelneVia_OrientationHorizontale, Traductions.trad_BelneVia_OrientationDiagonale });
            // The cast turns the enum value into a list position. Any value beyond the three items
            // just added would make SelectedIndex throw.
            ComboBox_Degrade.SelectedIndex = (int)graphique.OrientationDegrade;
            Radio_GridCouleurAxe.Checked = graphique.UseAxisGridColor;
            Radio_GridCouleurDefinie.Checked = !graphique.UseAxisGridColor;
            Button_GridCouleur.BackColor = graphique.GridLinesColor;
            // This is set explicitly because the CheckedChanged handler only fires on a change.
            // When the defined-colour radio stays unchecked, the handler never runs and the button
            // would keep its default enabled state.
            Button_GridCouleur.Enabled = !graphique.UseAxisGridColor;
            CheckBox_afficherPlages.Checked = graphique.ShowPlageTemps;
            Button_PlageColor.BackColor = graphique.PlageColor;
        }

        private void InitializeComponent()
        {
            GroupBox_Couleurs = new GroupBox { Text = Traductions.trad_BelneVia_CouleursArrierePlan, Location = new Point(12, 12), Size = new Size(316, 110) };
            Button_BackColor1 = new Button { Name = "Button_BackColor1", Location = new Point(12, 22), Size = new Size(60, 23) };
            Button_BackColor2 = new Button { Name = "Button_BackColor2", Location = new Point(80, 22), Size = new Size(60, 23) };
            Label_Degrade = new Label { Text = Traductions.trad_BelneVia_OrientationDegrade + " :", Location = new Point(12, 56), Size = new Size(290, 18) };
            ComboBox_Degrade = new ComboBox { Name = "ComboBox_Degrade", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 76), Size = new Size(160, 21) };
            GroupBox_Couleurs.Controls.AddRange(new Control[] { Button_BackColor1, Button_BackColor2, Label_Degrade, ComboBox_Degrade });

            GroupBox_Grille = new GroupBox { Text = Traductions.trad_BelneVia_Quadrillage, Location = new Point(12, 128), Size = new Size(316, 78) };
            Radio_GridCouleurAxe = new RadioButton { Name = "Radio_GridCouleurAxe", Text = Traductions.trad_BelneVia_UtiliserCouleurAxe, Location = new Point(12, 20), Size = new Size(290, 20) };
            Radio_GridCouleurDefinie = new RadioButton { Name = "Radio_GridCouleurDefinie", Text = Traductions.trad_BelneVia_DefinirCouleur + " :", Location = new Point(12, 46), Size = new Size(200, 20) };
            Button_GridCouleur = new Button { Name = "Button_GridCouleur", Location = new Point(218, 44), Size = new Size(60, 23) };
            GroupBox_Grille.Controls.AddRange(new Control[] { Radio_GridCouleurAxe, Radio_GridCouleurDefinie, Button_GridCouleur });

            GroupBox_Plages = new GroupBox { Text = Traductions.trad_BelneVia_Plage, Location = new Point(12, 212), Size = new Size(316, 52) };
            CheckBox_afficherPlages = new CheckBox { Name = "CheckBox_afficherPlages", Text = Traductions.trad_BelneVia_Affichage, Location = new Point(12, 20), Size = new Size(200, 20) };
            Button_PlageColor = new Button { Name = "Button_PlageColor", Location = new Point(218, 18), Size = new Size(60, 23) };
            GroupBox_Plages.Controls.AddRange(new Control[] { CheckBox_afficherPlages, Button_PlageColor });

            Button_OK = new Button { Name = "Button_OK", Text = Traductions.trad_BelneVia_OK, DialogResult = DialogResult.OK, Location = new Point(172, 274), Size = new Size(75, 25) };
            Button_Cancel = new Button { Name = "Button_Cancel", Text = Traductions.trad_BelneVia_Annuler, DialogResult = DialogResult.Cancel, Location = new Point(253, 274), Size = new Size(75, 25) };

            Button_BackColor1.Click += Button_Couleur_Click;
            Button_BackColor2.Click += Button_Couleur_Click;
            Button_GridCouleur.Click += Button_Couleur_Click;
            Button_PlageColor.Click += Button_Couleur_Click;
            Radio_GridCouleurDefinie.CheckedChanged += delegate { Button_GridCouleur.Enabled = Radio_GridCouleurDefinie.Checked; };

            Controls.AddRange(new Control[] { GroupBox_Couleurs, GroupBox_Grille, GroupBox_Plages, Button_OK, Button_Cancel });
            AcceptButton = Button_OK;
            CancelButton = Button_Cancel;
            Text = Traductions.trad_BelneVia_ProprietesArrierePlan;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 311);
        }

        /// <summary>
        /// La couleur choisie reste sur le bouton ; annuler garde la précédente.
        /// </summary>
        private void Button_Couleur_Click(object sender, EventArgs e)
        {
            Button bouton = (Button)sender;
            // Preloading the dialog opens it on the button's current colour. All four buttons
            // share the same ColorDialog instance.
            ColorDialogBox.Color = bouton.BackColor;
            if (ColorDialogBox.ShowDialog() == DialogResult.OK)
                bouton.BackColor = ColorDialogBox.Color;
        }
    }
}
