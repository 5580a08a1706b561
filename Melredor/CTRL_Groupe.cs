/*
 * Shows one user group as a bordered row with its name, its description and a delete button,
 * inside a list held by the parent control. Clicks on either label are passed on to the row, so a
 * click anywhere selects it. The row then clears the flag on every sibling CTRL_Groupe, marks
 * itself and raises GroupeSelectionne. Delete asks for confirmation and acts only if the group's
 * Supprimer succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melredor
{
    /// <summary>
    /// Ligne d'un groupe d'utilisateurs dans les options : nom, description et bouton de
    /// suppression. Un clic sélectionne le groupe.
    /// </summary>
    public class CTRL_Groupe : UserControl
    {
        private Label LBL_nom = new Label();
        private Label LBL_description = new Label();
        private Button BTN_supprimer = new Button();
        private bool _selectionne;

        /// <summary>
        /// Le groupe a été sélectionné par un clic
        /// </summary>
        public event EventHandler GroupeSelectionne;

        /// <summary>
        /// Le groupe a été supprimé
        /// </summary>
        public event EventHandler DeleteCalled;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="groupe">Groupe affiché</param>
        public CTRL_Groupe(Utilisateurs.Groupe groupe)
        {
            Groupe = groupe;
            Height = 40;
            BackColor = Color.White;
            BorderStyle = BorderStyle.FixedSingle;
            LBL_nom.Dock = DockStyle.Top;
            LBL_nom.Height = 18;
            LBL_nom.Font = new Font("Arial", 9F, FontStyle.Bold);
            LBL_nom.Text = groupe.Nom;
            LBL_description.Dock = DockStyle.Fill;
            LBL_description.Text = groupe.Description;
            BTN_supprimer.Dock = DockStyle.Right;
            BTN_supprimer.Width = 24;
            BTN_supprimer.Text = "X";
            BTN_supprimer.Name = "BTN_supprimer";
            BTN_supprimer.Click += BTN_supprimer_Click;
            // The controls are added Fill first and Right last. Docking lays them out from the
            // last added, so the button takes the right edge, the name the top strip, and the
            // description fills the rest.
            Controls.Add(LBL_description);
            Controls.Add(LBL_nom);
            Controls.Add(BTN_supprimer);
            foreach (Control c in new Control[] { LBL_nom, LBL_description })
            {
                // Labels would otherwise keep the clicks for themselves. Passing them on runs this
                // control's OnMouseClick override and its double-click handling.
                c.MouseClick += (s, e) => OnMouseClick(e);
                c.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            }
        }

        /// <summary>
        /// Groupe affiché
        /// </summary>
        public Utilisateurs.Groupe Groupe { get; private set; }

        /// <summary>
        /// Groupe sélectionné dans la liste
        /// </summary>
        public bool Selectionne
        {
            get { return _selectionne; }
            set
            {
                _selectionne = value;
                // The labels set no colours of their own, so they take on the row's colours.
                BackColor = value ? SystemColors.Highlight : Color.White;
                ForeColor = value ? SystemColors.HighlightText : SystemColors.ControlText;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // un seul groupe sélectionné dans la liste
            if (Parent != null)
            {
                // This loop includes the row itself. The assignment after the loop also covers a
                // row that has no parent.
                foreach (Control c in Parent.Controls)
                {
                    if (c is CTRL_Groupe)
                    {
                        (c as CTRL_Groupe).Selectionne = (c == this);
                    }
                }
            }
            Selectionne = true;
            GroupeSelectionne?.Invoke(this, EventArgs.Empty);
        }

        private void BTN_supprimer_Click(object sender, EventArgs e)
        {
            // If the answer is anything but Yes, or Supprimer returns false, the row stays and no
            // event is raised.
            if (Global.OptionsGraphiques.AfficherMessageChoixOuiNon(Global.OptionsRegionales.RecupTraduction("Trad_confirmSuppression") + " : " + Groupe.Nom + "\n" + Global.OptionsRegionales.RecupTraduction("Trad_confirmSuppression2") + " ?") == DialogResult.Yes)
            {
                if (Groupe.Supprimer())
                {
                    // Dispose removes the row from its parent's controls. DeleteCalled handlers
                    // then receive the already disposed row as sender.
                    Dispose();
                    DeleteCalled?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
