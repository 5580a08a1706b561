/*
 * Builds a home screen as a grid: a title row, four command buttons in two rows of two, and a
 * message strip at the bottom. The corner texts live in three arrays indexed 0 to 3 in the order
 * NO, SO, NE, SE. The properties, button names, images and click events all use this same order.
 * Setting a property changes nothing on screen until RefreshFond (background, title, message) or
 * RefreshMenu (button texts and images) is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Global;

namespace Melredor.Controls
{
    /// <summary>
    /// Ecran d'accueil : titre, sous-titre, message et quatre commandes dans les coins
    /// (NO : configurer, SO : ouvrir, NE : décharger, SE : options)
    /// </summary>
    public class CTRL_accueil : UserControl
    {
        private Label _titre = new Label();
        private Label _message = new Label();
        private Button[] _boutons = new Button[4];
        private string[] _titres = { "", "", "", "" };
        private string[] _sousTitres = { "", "", "", "" };
        private string[] _messages = { "", "", "", "" };
        private static readonly string[] _images = { "configuration_appareil", "ouvrir", "decharger", "options" };

        public event EventHandler ClicNO, ClicSO, ClicNE, ClicSE;

        public string Titre { get; set; }
        public string SousTitre { get; set; }
        public string MessageAccueil { get; set; }
        public string TitreNO { get { return _titres[0]; } set { _titres[0] = value; } }
        public string TitreSO { get { return _titres[1]; } set { _titres[1] = value; } }
        public string TitreNE { get { return _titres[2]; } set { _titres[2] = value; } }
        public string TitreSE { get { return _titres[3]; } set { _titres[3] = value; } }
        public string SousTitreNO { get { return _sousTitres[0]; } set { _sousTitres[0] = value; } }
        public string SousTitreSO { get { return _sousTitres[1]; } set { _sousTitres[1] = value; } }
        public string SousTitreNE { get { return _sousTitres[2]; } set { _sousTitres[2] = value; } }
        public string SousTitreSE { get { return _sousTitres[3]; } set { _sousTitres[3] = value; } }
        public string MessageBoutonNO { get { return _messages[0]; } set { _messages[0] = value; } }
        public string MessageBoutonSO { get { return _messages[1]; } set { _messages[1] = value; } }
        public string MessageBoutonNE { get { return _messages[2]; } set { _messages[2] = value; } }
        public string MessageBoutonSE { get { return _messages[3]; } set { _messages[3] = value; } }

        public CTRL_accueil()
        {
            TableLayoutPanel grille = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, BackColor = Color.Transparent };
            grille.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            grille.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            // The title row is a fixed 60 high, the two button rows share the rest equally, and
            // the message row is a fixed 40.
            grille.RowStyles.Add(new RowStyle(SizeType.Absolute, 60));
            grille.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            grille.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            grille.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));
            _titre.Dock = _message.Dock = DockStyle.Fill;
            _titre.TextAlign = _message.TextAlign = ContentAlignment.MiddleCenter;
            _titre.Font = new Font(Font.FontFamily, 16F, FontStyle.Bold);
            grille.Controls.Add(_titre, 0, 0);
            grille.SetColumnSpan(_titre, 2);
            for (int i = 0; i < 4; i++)
            {
                // This copy is needed because a for variable is shared by every iteration. Without
                // it, all handlers would see 4 and index past the arrays.
                int coin = i;
                // Index i goes to column i / 2 and row 1 + i % 2. For example, SO (i = 1) lands in
                // column 0, row 2, and NE (i = 2) in column 1, row 1.
                _boutons[i] = new Button { Dock = DockStyle.Fill, Name = "BTN_" + new[] { "NO", "SO", "NE", "SE" }[i], TextImageRelation = TextImageRelation.ImageAboveText };
                _boutons[i].Click += (s, e) => LeverCommande(coin);
                // Hovering swaps the bottom text. On leave, MessageAccueil is read at that moment,
                // not the value it had at construction.
                _boutons[i].MouseEnter += (s, e) => _message.Text = _messages[coin];
                _boutons[i].MouseLeave += (s, e) => _message.Text = MessageAccueil;
                // NO et NE en haut, SO et SE en bas
                grille.Controls.Add(_boutons[i], i / 2, 1 + i % 2);
            }
            grille.Controls.Add(_message, 0, 3);
            grille.SetColumnSpan(_message, 2);
            Controls.Add(grille);
        }

        private void LeverCommande(int coin)
        {
            // The events are read at click time, so handlers attached after construction still
            // run. A corner with no subscriber does nothing.
            EventHandler commande = new[] { ClicNO, ClicSO, ClicNE, ClicSE }[coin];
            if (commande != null) commande(this, EventArgs.Empty);
        }

        /// <summary>
        /// Redessine le fond : titre, sous-titre et message d'accueil
        /// </summary>
        public void RefreshFond()
        {
            BackgroundImage = OptionsGraphiques.RecupImage("accueil", "background");
            _titre.Text = Titre + Environment.NewLine + SousTitre;
            _message.Text = MessageAccueil;
            Refresh();
        }

        /// <summary>
        /// Redessine les quatre commandes avec leurs titres et sous-titres
        /// </summary>
        public void RefreshMenu()
        {
            for (int i = 0; i < 4; i++)
            {
                // With no subtitle the button shows only its title, with no empty second line.
                _boutons[i].Text = string.IsNullOrEmpty(_sousTitres[i]) ? _titres[i] : _titres[i] + Environment.NewLine + _sousTitres[i];
                _boutons[i].Image = OptionsGraphiques.RecupImage("accueil", _images[i]);
            }
            Refresh();
        }
    }
}
