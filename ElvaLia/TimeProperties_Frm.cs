/*
 * Dialog for editing a time axis: the constructor takes the axis and the dates of the first and
 * last recorded points, and Load copies the axis settings into the controls and then replaces the
 * designer texts with translations. After that, the user edits the controls directly, and the OK
 * and Cancel buttons end the dialog through their DialogResult. The two date pickers' ValueChanged
 * handlers keep the start at least one second before the end. They also refresh the relative-time
 * labels, which count from the first point's date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaLia  
{
	public partial class TimeProperties_Frm : System.Windows.Forms.Form
	{


        /// <summary>
        /// Source of the values shown at load; nothing in this class writes back to it.
        /// </summary>
        XAxis axeTemps;
        /// <summary>
        /// debut is the origin for every relative time shown and the target of the first-point
        /// button; fin is used only by the last-point button.
        /// </summary>
        DateTime debut, fin;
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="axe">Axe des temps associé</param>
        /// <param name="firstdate">Date du premier point enregistré</param>
        /// <param name="lastdate">Date du dernier point enregistré</param>
        public TimeProperties_Frm(XAxis axe, DateTime firstdate, DateTime lastdate)
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Form
			//
			InitializeComponent();

            axeTemps = axe;
            debut = firstdate;
            fin = lastdate;

            // Gradient colours from GraphicModule replace the designer's; the fields are set
            // directly because the form is not yet shown, so the Refresh done by the public
            // properties is not needed.
            panel_Titre.BackColorTop1 = GraphicModule.frmTitleBackColor1;
            panel_Titre.BackColorTop2 = GraphicModule.frmTitleBackColor2;
            panel_Titre.BackColorBottom1 = GraphicModule.frmTitleBackColor3;
            panel_Titre.BackColorBottom2 = GraphicModule.frmTitleBackColor4;
            label_Titre.ForeColor = GraphicModule.frmTitleColor;

            panel_image.BackColorTop1 = GraphicModule.frmImageBackColor1;
            panel_image.BackColorTop2 = GraphicModule.frmImageBackColor2;
            panel_image.BackColorBottom1 = GraphicModule.frmImageBackColor3;
            panel_image.BackColorBottom2 = GraphicModule.frmImageBackColor4;
        }

        /// <summary>
        /// Mise à jour des informations
        /// </summary>
		private void TimeProperties_Frm_Load(object sender, System.EventArgs e)
		{
			
            // Ajout des intervalles de temps dans la boite de liste
            DomainUpDown_Marks.Items.Add("1 " + Traductions.trad_BelneVia_Annee_Minuscule);
            // The 25 entries run from the coarsest step (index 0, one year) to the finest (index
            // 24, one second); the axis index is used as a position in this list, so their order
            // must match it.
            DomainUpDown_Marks.Items.Add("6 " + Traductions.trad_BelneVia_Mois_Minuscule);
            DomainUpDown_Marks.Items.Add("3 " + Traductions.trad_BelneVia_Mois_Minuscule);
            DomainUpDown_Marks.Items.Add("1 " + Traductions.trad_BelneVia_Mois_Minuscule);
            DomainUpDown_Marks.Items.Add("15 " + Traductions.trad_BelneVia_Jours_Minuscule);
            DomainUpDown_Marks.Items.Add("10 " + Traductions.trad_BelneVia_Jours_Minuscule);
            DomainUpDown_Marks.Items.Add("5 " + Traductions.trad_BelneVia_Jours_Minuscule);
            DomainUpDown_Marks.Items.Add("2 " + Traductions.trad_BelneVia_Jours_Minuscule);
            DomainUpDown_Marks.Items.Add("1 " + Traductions.trad_BelneVia_Jours_Minuscule);
            DomainUpDown_Marks.Items.Add("12 " + Traductions.trad_BelneVia_Heures_Minuscule);
            DomainUpDown_Marks.Items.Add("6 " + Traductions.trad_BelneVia_Heures_Minuscule);
            DomainUpDown_Marks.Items.Add("2 " + Traductions.trad_BelneVia_Heures_Minuscule);
            DomainUpDown_Marks.Items.Add("1 " + Traductions.trad_BelneVia_Heures_Minuscule);
            DomainUpDown_Marks.Items.Add("30 " + Traductions.trad_BelneVia_Minutes_Minuscule);
            DomainUpDown_Marks.Items.Add("15 " + Traductions.trad_BelneVia_Minutes_Minuscule);
            DomainUpDown_Marks.Items.Add("10 " + Traductions.trad_BelneVia_Minutes_Minuscule);
            DomainUpDown_Marks.Items.Add("5 " + Traductions.trad_BelneVia_Minutes_Minuscule);
            DomainUpDown_Marks.Items.Add("2 " + Traductions.trad_BelneVia_Minutes_Minuscule);
            DomainUpDown_Marks.Items.Add("1 " + Traductions.trad_BelneVia_Minutes_Minuscule);
            DomainUpDown_Marks.Items.Add("30 " + Traductions.trad_BelneVia_Secondes_Minuscule);
            DomainUpDown_Marks.Items.Add("15 " + Traductions.trad_BelneVia_Secondes_Minuscule);
            DomainUpDown_Marks.Items.Add("10 " + Traductions.trad_BelneVia_Secondes_Minuscule);
            DomainUpDown_Marks.Items.Add("5 " + Traductions.trad_BelneVia_Secondes_Minuscule);
            DomainUpDown_Marks.Items.Add("2 " + Traductions.trad_BelneVia_Secondes_Minuscule);
            DomainUpDown_Marks.Items.Add("1 " + Traductions.trad_BelneVia_Secondes_Minuscule);

            //
            // Mise à jour de l'intervalle de temps affiché sur l'axe des temps
            DomainUpDown_Marks.SelectedIndex = (int)axeTemps.TimeIntervalleIndex;

            //
            // Mise à jour de la couleur de l'axe des temps
            Button_Couleur.BackColor = axeTemps.CouleurAxe;

            //
            // Affichage ou non des lignes de quadrillage sur l'axe des temps
            CheckBox_Grid.Checked = axeTemps.GridLines;

            //
            // Affichage du type temps choisi
            if (axeTemps.TempsRelatif)
            {
                // Checking this radio button raises its CheckedChanged handler, which shows the
                // relative labels.
                RadioButton_TempsRel.Checked = true;
            }
            else
            {
                // The designer already checks this button, so no CheckedChanged event follows;
                // visibility is therefore also set explicitly below.
                RadioButton_TempsAbs.Checked = true;
            }

            //
            // Affichage du type de marquage de l'axe des temps
            if (axeTemps.IntervalleAuto)
            {
                RadioButton_MarkAuto.Checked = true;
            }
            else
            {
                // Raises RadioButton_MarkCustom_CheckedChanged, which enables the list that the
                // designer disabled.
                RadioButton_MarkCustom.Checked = true;
            }

            //
            // Affichage de l'intervalle de temps
            DateTimePicker_From.Value = axeTemps.DateDebut;
            // From is assigned first so its handler has set To.MinDate; DateFin must then be at
            // least one second after DateDebut, or the picker rejects the value.
            DateTimePicker_To.Value = axeTemps.DateFin;

            //
            // Affichage des temps relatifs de début et de fin
			Label_FromRel.Text = new TimeSpan(0,0,0,(int)(axeTemps.DateDebut.Subtract(debut)).TotalSeconds).ToString();
			// Computed here as well because assigning a picker the value it already holds raises
			// no ValueChanged. For example, 9015.7 s after debut truncates to 9015 and displays
			// 02:30:15.
			Label_ToRel.Text = new TimeSpan(0,0,0,(int)(axeTemps.DateFin.Subtract(debut)).TotalSeconds).ToString();

            //
            // Update tag labels visibility
            if (RadioButton_TempsRel.Checked)
            {
                // Repeats the CheckedChanged logic for the case where no event fired.
                Label_FromRel.Visible = true;
                Label_ToRel.Visible = true;
            }
            else
            {
                Label_FromRel.Visible = false;
                Label_ToRel.Visible = false;
            }

            // Mise à jour des format des controles DateTimePicker
            DateTimePicker_From.CustomFormat = GraphicModule.DATEANDTIME_FORMAT;
            DateTimePicker_To.CustomFormat = GraphicModule.DATEANDTIME_FORMAT;

            // Called last, so the translated texts override those set by the designer.
            Traduction();
        }

        private void Traduction()
        {
            this.Text = Traductions.trad_BelneVia_ProprietesAxeTemps;
            label_Titre.Text = Traductions.trad_BelneVia_ProprietesAxeTemps;
            Label_Color.Text = Traductions.trad_BelneVia_CouleurAxe + " :";
            Label_From.Text = Traductions.trad_BelneVia_Debut + " :";
            Label_To.Text = Traductions.trad_BelneVia_Fin + " :";
            Button_Cancel.Text = Traductions.trad_BelneVia_Annuler;
            Button_OK.Text = Traductions.trad_BelneVia_OK;
            Button_First.Text = Traductions.trad_BelneVia_PremierPoint;
            Button_Last.Text = Traductions.trad_BelneVia_DernierPoint;
            RadioButton_MarkAuto.Text = Traductions.trad_BelneVia_MarquageAutomatique;
            // The trailing colon introduces the interval list placed to its right.
            RadioButton_MarkCustom.Text = Traductions.trad_BelneVia_MarquageDefini + " :";
            RadioButton_TempsAbs.Text = Traductions.trad_BelneVia_PeriodeAbsolue;
            RadioButton_TempsRel.Text = Traductions.trad_BelneVia_PeriodeRelative;
            CheckBox_Grid.Text = Traductions.trad_BelneVia_Quadrillage + " :";
            GroupBox_Affichage.Text = Traductions.trad_BelneVia_Affichage;
            GroupBox_Period.Text = Traductions.trad_BelneVia_PeriodeAffichee;
            GroupBox_Reperes.Text = Traductions.trad_BelneVia_Marquage;
        }

        /// <summary>
        /// The button's BackColor is where the chosen colour is kept, and it also seeds the dialog
        /// on the next opening.
        /// </summary>
        private void Button_Couleur_Click(object sender, System.EventArgs e)
		{
			// Affichage de la boite de couleur
			ColorDialogBox.Color = Button_Couleur.BackColor;
			if(ColorDialogBox.ShowDialog() == DialogResult.OK)
			{
				// Changement de la couleur des axes
				Button_Couleur.BackColor = ColorDialogBox.Color;
				// Cancelling leaves the previous colour unchanged.
				Button_Couleur.Refresh();
			}
		}

		/// <summary>
		/// Setting the value raises DateTimePicker_From_ValueChanged, which updates To.MinDate and
		/// the relative label.
		/// </summary>
		private void Button_First_Click(object sender, System.EventArgs e)
		{
			// Affichage de la date du premier point
            DateTimePicker_From.Value = debut;
		}

		private void Button_Last_Click(object sender, System.EventArgs e)
		{
            // Affichage de la date du dernier point
            DateTimePicker_To.Value = fin;
		}

		/// <summary>
		/// Fires both when this button is checked and when checking the absolute button unchecks
		/// it, so one handler covers both states.
		/// </summary>
		private void RadioButton_TempsRel_CheckedChanged(object sender, System.EventArgs e)
		{
			// Affichage ou non des temps relatifs
			if(RadioButton_TempsRel.Checked == true)
			{
				Label_FromRel.Visible = true;
				Label_ToRel.Visible = true;
			}
			else
			{
				Label_FromRel.Visible = false;
				Label_ToRel.Visible = false;
			}
		}

		private void RadioButton_MarkCustom_CheckedChanged(object sender, System.EventArgs e)
		{
			// The interval list is editable only in custom marking mode.
			if(RadioButton_MarkCustom.Checked == true)
			{
                DomainUpDown_Marks.Enabled = true;
			}
			else
			{
                DomainUpDown_Marks.Enabled = false;
			}
		}

		private void DateTimePicker_From_ValueChanged(object sender, System.EventArgs e)
		{
			// Keeps the end at least one second after the start: a start of 10:00:00 bars any end
			// before 10:00:01.
			DateTimePicker_To.MinDate = DateTimePicker_From.Value.AddSeconds(1);
			// Whole seconds from the first point: 93600 s displays as 1.02:00:00.
			Label_FromRel.Text = new System.TimeSpan(0,0,0,(int)((DateTimePicker_From.Value.Subtract(debut)).TotalSeconds)).ToString();
		}

		private void DateTimePicker_To_ValueChanged(object sender, System.EventArgs e)
		{
			// Mirror of the start handler: the start must stay at least one second before the end.
			DateTimePicker_From.MaxDate = DateTimePicker_To.Value.AddSeconds(-1);
			// Also measured from debut, not from fin, so both labels share the first point as
			// their origin.
			Label_ToRel.Text = new System.TimeSpan(0,0,0,(int)((DateTimePicker_To.Value.Subtract(debut)).TotalSeconds)).ToString();
		}
	}
}
