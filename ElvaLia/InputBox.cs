/*
 * Asks for one line of text in a modal dialog that is built entirely in the constructor.
 * ShowInputBox sets the title, message and default text, then shows the dialog. It returns the
 * typed text only when OK closed the dialog, and an empty string otherwise, so the caller cannot
 * tell a cancel from an empty entry. The form disposes itself before returning, so each prompt
 * needs a new InputBox, and MaxInputLength must be set before ShowInputBox is called.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElvaLia
{
    /// <summary>
    /// Boîte de saisie d'un texte : renvoie le texte saisi, ou une chaîne vide si l'on annule.
    /// </summary>
    public class InputBox : Form
    {
        private Label label_Message;
        private TextBox textBox_Saisie;
        private Label label_Annuler;
        private Button Button_OK;
        private Button Button_Cancel;

        public InputBox()
        {
            label_Message = new Label { Location = new Point(12, 9), Size = new Size(316, 70) };
            textBox_Saisie = new TextBox { Location = new Point(12, 82), Size = new Size(316, 20), Name = "textBox_Saisie" };
            label_Annuler = new Label { Location = new Point(12, 108), Size = new Size(316, 18), ForeColor = Color.DimGray, Text = Traductions.trad_BelneVia_AnnulerNote };
            Button_OK = new Button { Location = new Point(172, 132), Size = new Size(75, 25), Text = Traductions.trad_BelneVia_OK, DialogResult = DialogResult.OK, Name = "Button_OK" };
            Button_Cancel = new Button { Location = new Point(253, 132), Size = new Size(75, 25), Text = Traductions.trad_BelneVia_Annuler, DialogResult = DialogResult.Cancel, Name = "Button_Cancel" };
            Controls.AddRange(new Control[] { label_Message, textBox_Saisie, label_Annuler, Button_OK, Button_Cancel });
            AcceptButton = Button_OK;
            CancelButton = Button_Cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 167);
        }

        /// <summary>
        /// Nombre maximal de caractères saisis
        /// </summary>
        public int MaxInputLength
        {
            get { return textBox_Saisie.MaxLength; }
            set { textBox_Saisie.MaxLength = value; }
        }

        /// <summary>
        /// Affiche la boîte et renvoie le texte saisi ("" si annulé)
        /// </summary>
        public string ShowInputBox(string message, string titre, string texteParDefaut)
        {
            Text = titre;
            label_Message.Text = message;
            textBox_Saisie.Text = texteParDefaut;
            // Selecting the default text lets the user replace it simply by typing.
            textBox_Saisie.SelectAll();
            // The text is read here, before Dispose, because the form and its text box are no
            // longer usable after disposal.
            string ret = ShowDialog() == DialogResult.OK ? textBox_Saisie.Text : "";
            Dispose();
            return ret;
        }
    }
}
