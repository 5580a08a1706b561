/*
 * A dialog for editing how one Serie is drawn: its name, unit, line style and width, colour, point
 * style and spacing, scale mode, low and high limits, and limit hatching. The constructor builds
 * the controls, fills the point-style list, and sets the limit precision and title-band colours.
 * The Load handler copies each series value into a control and builds the unit list from
 * Units.tabConversion. Edits stay in the controls until Button_OK_Click copies them all back to
 * the series. Each colour button keeps its pending colour in its own BackColor, and the public
 * colour and image properties let a caller restyle the title band after construction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SOFT_DESIGNUI.ComboBox;
using SOFT_DESIGNUI.MenuToolbar;
using static ElvaLia.ElvaLiaUtils;
using Rectangle=System.Drawing.Rectangle;

namespace ElvaLia
{
	/// <summary>
	/// Fenêtre des propriétés d'une voie.
	/// </summary>
	public class SerieProperties_Frm : System.Windows.Forms.Form
	{
        /// <summary>
        /// The series being edited. Only Button_OK writes to it.
        /// </summary>
        private Serie voie;
		/// <summary>
		/// Owns the two tooltips, which are created with it, so Dispose releases them through this
		/// container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Button Button_Couleur;
		internal System.Windows.Forms.GroupBox GroupBox_Echelle;
		internal RadioButton Radio_EchelleUnique;
		internal RadioButton Radio_EchelleCommune;
		internal Label Label_Couleur;
		internal Label Label_Epaisseur;
		internal ToolTip ToolTip_AlerteUnite;
		internal ColorDialog ColorDialogBox;
		internal GroupBox GroupBox_Unite;
		internal PictureBox PictureBox_warning;
		internal ComboBox ComboBox_Unite;
		internal Label Label_Style;
		internal CheckBox CheckBox_Ombrage;
		internal GroupBox GroupBox_Limites;
		internal Label Label_CouleurLimiteB;
		internal Label Label_CouleurLimiteH;
		internal Button Button_CoulH;
		internal Button Button_CoulB;
		internal NumericUpDown NUD_LimiteBasse;
		internal NumericUpDown NUD_LimiteHaute;
		internal CheckBox CheckBox_LimiteBasse;
		internal CheckBox CheckBox_LimiteHaute;
		internal Label Label_Space;
		internal NumericUpDown NUpDown_Space;
		internal TextBox TextBox_Nom;
		internal Button Button_OK;
		internal Button Button_Cancel;
		internal Label Label_ptStyle;
		internal GroupBox GroupBox_Point;
		internal CheckBox CheckBox_Histogramme;
		internal GroupBox GroupBox_Courbe;
		internal Label Label_Nom;
		internal ToolTip ToolTip_ButtonColor;
        /// <summary>
        /// Owner-drawn lists whose SelectedIndex is the code stored on the series. Their items are
        /// added in code, not by the designer.
        /// </summary>
        internal ComboxBoxPoints ComboBox_Points;
        internal ComboxBoxLineWidth ComboBox_Width;
        internal ComboxBoxLineStyle ComboBox_Style;

        /// <summary>
        /// Couleur de fond du panel de l'image
        /// </summary>
        public Color PanelImageBackColorTop1
        {
            // Reads straight from the panel, so until a caller sets it this returns the
            // GraphicModule colour applied in the constructor, not the designer colour.
            get
            {
                return this.panel_image.BackColorTop1;
            }
            set
            {
                // Refresh repaints at once, so a change made while the form is shown is visible
                // immediately.
                panel_image.BackColorTop1 = value;
                panel_image.Refresh();
            }
        }

        /// <summary>
        /// Couleur de fond du panel de l'image
        /// </summary>
        public Color PanelImageBackColorTop2
        {
            // Same read-from-panel pattern as PanelImageBackColorTop1.
            get
            {
                return this.panel_image.BackColorTop2;
            }
            set
            {
                panel_image.BackColorTop2 = value;
                panel_image.Refresh();
            }
        }

        /// <summary>
        /// Couleur de fond du panel de l'image
        /// </summary>
        public Color PanelImageBackColorBottom1
        {
            get
            {
                return this.panel_image.BackColorBottom1;
            }
            set
            {
                panel_image.BackColorBottom1 = value;
                panel_image.Refresh();
            }
        }

        /// <summary>
        /// Couleur de fond du panel de l'image
        /// </summary>
        public Color PanelImageBackColorBottom2
        {
            get
            {
                return this.panel_image.BackColorBottom2;
            }
            set
            {
                panel_image.BackColorBottom2 = value;
                panel_image.Refresh();
            }
        }

        /// <summary>
        /// Image affichée en haut à droite du panel
        /// </summary>
        public Image ImageTitre
        {
            // Returns Image, not the BackgroundImage loaded from resources, so this is null until
            // a caller assigns one. An assigned Image is drawn over that background.
            get
            {
                return this.pictureBox_Titre.Image;
            }
            set
            {
                pictureBox_Titre.Image = value;
                pictureBox_Titre.Refresh();
            }

        }

        /// <summary>
        /// Couleur de fond du bandeau de titre
        /// </summary>
        public Color TitreBackColorTop1
        {
            // The constructor overwrites the designer's grey gradient with GraphicModule colours,
            // and this returns those until changed.
            get
            {
                return this.panel_Titre.BackColorTop1;
            }
            set
            {
                panel_Titre.BackColorTop1 = value;
                panel_Titre.Refresh();
            }
        }

        /// <summary>
        /// Couleur de fond du bandeau de titre
        /// </summary>
        public Color TitreBackColorTop2
        {
            get
            {
                return this.panel_Titre.BackColorTop2;
            }
            set
            {
                panel_Titre.BackColorTop2 = value;
                panel_Titre.Refresh();
            }
        }

        /// <summary>
        /// Couleur de fond du bandeau de titre
        /// </summary>
        public Color TitreBackColorBottom1
        {
            get
            {
                return this.panel_Titre.BackColorBottom1;
            }
            set
            {
                panel_Titre.BackColorBottom1 = value;
                panel_Titre.Refresh();
            }
        }

        /// <summary>
        /// Couleur de fond du bandeau de titre
        /// </summary>
        public Color TitreBackColorBottom2
        {
            get
            {
                return this.panel_Titre.BackColorBottom2;
            }
            set
            {
                panel_Titre.BackColorBottom2 = value;
                panel_Titre.Refresh();
            }
        }

        /// <summary>
        /// Couleur du texte du bandeau de titre
        /// </summary>
        public Color TitreForeColor
        {
            // The constructor replaces the designer's red with GraphicModule.frmTitleColor.
            get
            {
                return this.label_Titre.ForeColor;
            }
            set
            {
                label_Titre.ForeColor = value;
                label_Titre.Refresh();
            }
        }

        /// <summary>
        /// Gets a plain title from Traduction and a two-line title, with the series name, at the
        /// end of Load.
        /// </summary>
        private Label label_Titre;
        private PictureBox pictureBox_Titre;
        /// <summary>
        /// Docked across the top of the form. It holds label_Titre and panel_image, which is docked
        /// to its right and holds pictureBox_Titre.
        /// </summary>
        private HoverButtonBand panel_Titre;
        private HoverButtonBand panel_image;
        internal CheckBox CHB_afficherHachure;
        internal Label LBL_styleHachure;
        /// <summary>
        /// Filled by RemplitCombobox in Load. Its selected item is read back as a HatchStyle.
        /// </summary>
        private ComboxBoxHachures CMB_styleHachure;

        /// <summary>
        /// Set by the constructor. When false, the unit list is never enabled.
        /// </summary>
        private bool editUnit = true;
        /// <summary>
        /// Constructeur de la fenêtre
        /// </summary>
        /// <param name="courbeGraphique">Voie pour laquelle on édite les propriétés</param>
        /// <param name="uniteModifiable">TRUE si on l'utilisateur peut changer l'unité de la voie</param>
        public SerieProperties_Frm(Serie courbeGraphique, bool uniteModifiable)
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();

            // Whether the name can be edited is set through ReadOnly at the end of the
            // constructor, not through Enabled.
            this.TextBox_Nom.Enabled = true;
            // The order of these names is the StylePt code, read and written as SelectedIndex. The
            // list is cleared first so that it holds exactly these nine.
            ComboBox_Points.Items.Clear();
            ComboBox_Points.Items.Add("Null");
            ComboBox_Points.Items.Add("FullCercle");
            ComboBox_Points.Items.Add("FullCarre");
            ComboBox_Points.Items.Add("Croix");
            ComboBox_Points.Items.Add("X");    
            ComboBox_Points.Items.Add("EmptyCercle");
            ComboBox_Points.Items.Add("EmptyCarre");
            ComboBox_Points.Items.Add("FullLosange");
            ComboBox_Points.Items.Add("EmptyLosange");
            // First of two calls. This one gives every caption its text before the form is shown,
            // and Load repeats it.
            this.Traduction();
            // Kept for Load, which runs later, when the form is shown. The constructor itself
            // reads only NbDecimales and NomModifiable from the series.
            voie = courbeGraphique;
            editUnit = uniteModifiable;
            // Only 2 to 4 decimals are taken from the series. Any other count, such as 0, 1 or 6,
            // falls back to 2.
            if (courbeGraphique.NbDecimales > 1 && courbeGraphique.NbDecimales < 5)
            {
                // For example, NbDecimales 3 shows a limit of 12.5 as 12.500.
                this.NUD_LimiteBasse.DecimalPlaces = courbeGraphique.NbDecimales;
                this.NUD_LimiteHaute.DecimalPlaces = courbeGraphique.NbDecimales;
            }
            else
            {
                this.NUD_LimiteBasse.DecimalPlaces = 2;
                this.NUD_LimiteHaute.DecimalPlaces = 2;
            }

            //-- Titre
            this.panel_Titre.BackColorTop1 = GraphicModule.frmTitleBackColor1;
            // These overwrite the designer's grey gradient, so the title band follows the shared
            // GraphicModule theme.
            this.panel_Titre.BackColorTop2 = GraphicModule.frmTitleBackColor2;
            this.panel_Titre.BackColorBottom1 = GraphicModule.frmTitleBackColor3;
            this.panel_Titre.BackColorBottom2 = GraphicModule.frmTitleBackColor4;
            this.label_Titre.ForeColor = GraphicModule.frmTitleColor;
            //-- Image en haut à droite
            this.panel_image.BackColorTop1 = GraphicModule.frmImageBackColor1;
            // Overwrites the designer's red gradient behind the title image.
            this.panel_image.BackColorTop2 = GraphicModule.frmImageBackColor2;
            this.panel_image.BackColorBottom1 = GraphicModule.frmImageBackColor3;
            this.panel_image.BackColorBottom2 = GraphicModule.frmImageBackColor4;

            // The designer makes the name read-only. This unlocks it only for series whose
            // NomModifiable is true.
            TextBox_Nom.ReadOnly = !courbeGraphique.NomModifiable;
        }


        /// <summary>
        /// Traduction des composants 
        /// </summary>
        private void Traduction()
        {
            // Every caption comes from Traductions, and most labels get " :" added, so a label
            // with a missing translation shows only the colon.
            this.Text = Traductions.trad_BelneVia_ProprietesVoie;
            this.Label_Couleur.Text = Traductions.trad_BelneVia_Couleur + " :";
            this.Label_CouleurLimiteB.Text = Traductions.trad_BelneVia_Couleur + " :";
            this.Label_CouleurLimiteH.Text = Traductions.trad_BelneVia_Couleur + " :";
            this.Label_Epaisseur.Text = Traductions.trad_BelneVia_Epaisseur + " :";
            this.Label_Nom.Text = Traductions.trad_BelneVia_Nom + " :";
            this.Label_ptStyle.Text = Traductions.trad_BelneVia_StylePoint + " :";
            this.Label_Space.Text = Traductions.trad_BelneVia_Espacement + " :";
            this.Label_Style.Text = Traductions.trad_BelneVia_StyleLigne + " :";

            // Only the plain title. Load overwrites it after its own call to this method.
            this.label_Titre.Text = Traductions.trad_BelneVia_ProprietesVoie;

            this.CheckBox_Histogramme.Text = Traductions.trad_BelneVia_Histogramme + " :";
            this.CheckBox_LimiteBasse.Text = Traductions.trad_BelneVia_LimiteBasse + " :";
            this.CheckBox_LimiteHaute.Text = Traductions.trad_BelneVia_LimiteHaute + " :";
            this.CheckBox_Ombrage.Text = Traductions.trad_BelneVia_Ombre + " :";

            this.Button_Cancel.Text = Traductions.trad_BelneVia_Annuler;
            this.Button_OK.Text = Traductions.trad_BelneVia_OK;

            this.GroupBox_Courbe.Text = Traductions.trad_BelneVia_Serie;
            this.GroupBox_Echelle.Text = Traductions.trad_BelneVia_Echelle;
            this.GroupBox_Limites.Text = Traductions.trad_BelneVia_Limites;
            this.GroupBox_Point.Text = Traductions.trad_BelneVia_Points;
            this.GroupBox_Unite.Text = Traductions.trad_BelneVia_Unite;

            this.Radio_EchelleCommune.Text = Traductions.trad_BelneVia_EchelleCommune;
            this.Radio_EchelleUnique.Text = Traductions.trad_BelneVia_EchelleUnique;

            LBL_styleHachure.Text = Traductions.trad_BelneVia_styleHachure;
            CHB_afficherHachure.Text = Traductions.trad_BelneVia_afficherHachure + " :";
        }

        /// <summary>
        /// Charge la fenêtre des propriétés de la voie
        /// </summary>
        private void SerieProperties_Frm_Load(object sender, System.EventArgs e)
		{
			// The unit can change only when the caller allows it and the series is logged. A
			// series that is not logged gets a locked list and a warning icon.
			if (editUnit)
			{
				if(voie.Logged)
				{
					ComboBox_Unite.Enabled=true;
					PictureBox_warning.Visible=false;
				}
				else
				{
					ComboBox_Unite.Enabled=false;
					PictureBox_warning.Visible=true;
                    // Also set again on every MouseEnter, because leaving the icon deactivates the
                    // tooltip.
                    ToolTip_AlerteUnite.SetToolTip(PictureBox_warning, Traductions.trad_BelneVia_Tooltip_UniteVoieCalculeePart1 + "\r\n" + Traductions.trad_BelneVia_Tooltip_UniteVoieCalculeePart2);
				}
			}
			else
			{
				// The warning icon keeps the designer's Visible false here, so a locked list is
				// shown without explanation.
				ComboBox_Unite.Enabled=false;
			}

			ComboBox_Unite.Items.Clear();
			ListItem item=new ListItem();
			// Holds one cell of the conversion table per loop pass. Only its X is tested.
			PointF pt = new PointF();

			// Unit codes below 194 index the rows of Units.tabConversion, and its 194 columns are
			// scanned below. Code 3 lists only itself, under the series' own text. Codes from 194
			// up get a single unlabelled entry, and the list is locked.
			if(voie.Unite<194)
			{
				if(voie.Unite==3)
				{
					// Code 3 lists only itself, labelled with the series' own TexteUnite rather
					// than with a DesignUnite name.
					item.Constant =voie.Unite;
					item.LabelString=voie.TexteUnite;
					ComboBox_Unite.Items.Add(item);
				}
				else
				{
					for(int i=0;i<194;i++)
					{ 
						// Row is the current unit and column the candidate. For example, with
						// Unite 5 each column i where tabConversion[5, i].X is not zero becomes an
						// entry for unit i.
						pt=Units.tabConversion[voie.Unite, i];
						// A non-zero X marks unit i as one the current unit converts to, so only
						// those units are offered.
						if (pt.X!=0.0)
						{
							item.Constant =i;
							// The label is built by DesignUnite from the code cast to
							// UnitesGenerales.
							item.LabelString=Units.DesignUnite((Units.UnitesGenerales)i,"", true);
							ComboBox_Unite.Items.Add(item);
						}
					}
				}
			}
			else
			{
				item.Constant =voie.Unite;
				item.LabelString=""; 
				ComboBox_Unite.Items.Add(item);
				// This lock applies whatever editUnit and Logged chose above.
				ComboBox_Unite.Enabled=false;
			}
			
			// Selects the entry for the current unit. Button_OK reads SelectedItem, so this list
			// must contain that unit.
			for(int i=0;i<ComboBox_Unite.Items.Count;i++)
			{
				// The first matching entry wins. If no entry has the series' unit, nothing is
				// selected.
				item=(ListItem) ComboBox_Unite.Items[i];
				if(item.Constant==voie.Unite)
				{
					ComboBox_Unite.SelectedIndex=i;
					break;
				}
			}

			// Shown even when read-only. Button_OK writes the text back either way.
			TextBox_Nom.Text=voie.NomVoie;

			// The order of these five entries is the stored LineStyle code, read and written as
			// SelectedIndex.
			ComboBox_Style.Items.Add("Solid");
			ComboBox_Style.Items.Add("Dash");
			ComboBox_Style.Items.Add("Dot");
			ComboBox_Style.Items.Add("DashDot");
			ComboBox_Style.Items.Add("DashDotDot");

			// Five widths. The width offset is explained where the index is set below.
			ComboBox_Width.Items.Add(1);
			ComboBox_Width.Items.Add(2);
			ComboBox_Width.Items.Add(3);
			ComboBox_Width.Items.Add(4);
			ComboBox_Width.Items.Add(5);

			// The button's BackColor seeds the colour dialog and is what Button_OK reads back.
			Button_Couleur.BackColor=voie.CouleurVoie;
			// The order of the entries added above is the stored code, with Solid as 0. Adding or
			// reordering entries changes how saved series are shown.
			ComboBox_Style.SelectedIndex=voie.LineStyle;
			// LineWidth is stored as the list index, not the width. A stored 0 selects the entry
			// 1, and a stored 4 selects 5. Button_OK writes the index back, so both sides must
			// keep this offset.
			ComboBox_Width.SelectedIndex=(int)voie.LineWidth;
			// Shading and histogram flags map one to one onto the two check boxes.
			CheckBox_Ombrage.Checked=voie.Ombre;
			CheckBox_Histogramme.Checked=voie.Histogramme;
			// Indexes the nine names added in the constructor. A StylePt outside 0 to 8 makes the
			// setter throw.
			ComboBox_Points.SelectedIndex=voie.StylePt;
			// Value is set while the designer range of 1 to 1000 still applies, so SpacePt must
			// lie in that range or the setter throws. Lowering Maximum afterwards clamps larger
			// values: a stored 80 is shown as 50.
			NUpDown_Space.Value=voie.SpacePt;
			NUpDown_Space.Maximum=50;

			// Both radios are set from one flag, so exactly one is checked. Button_OK reads back
			// only Radio_EchelleUnique.
			Radio_EchelleCommune.Checked=!voie.EchelleUnique;
			Radio_EchelleUnique.Checked=voie.EchelleUnique;

			// These boxes only choose whether a limit is shown. Both values are loaded below
			// whether or not their box is checked.
			CheckBox_LimiteBasse.Checked=voie.ShowLimitB;
			CheckBox_LimiteHaute.Checked=voie.ShowLimitH;

			// A NaN limit is shown as 0. Limits must stay within the designer range of ±1,000,000,
			// or the Value setter throws.
			if (!Single.IsNaN(voie.LimitB))
				NUD_LimiteBasse.Value=(Decimal)voie.LimitB;
			else
				NUD_LimiteBasse.Value=0.0M;
			// Same NaN-to-zero rule as the low limit.
			if (!Single.IsNaN(voie.LimitH))
				NUD_LimiteHaute.Value=(Decimal)voie.LimitH;
			else
				NUD_LimiteHaute.Value=0.0M;

			// Seeds the two limit colour buttons, which Button_CoulB_Click and Button_CoulH_Click
			// then edit.
			Button_CoulB.BackColor=voie.CouleurLimB;
			Button_CoulH.BackColor=voie.CouleurLimH;

            // The hatch flag is loaded apart from the two limit flags above, so hatching can be on
            // while both limits are hidden.
            this.CHB_afficherHachure.Checked = voie.ShowHachureLimite;
            // The list is filled before the selection is made. The selection only holds if
            // StyleHachureLimite is one of the filled items, and Button_OK casts the selected item
            // to HatchStyle.
            this.CMB_styleHachure.RemplitCombobox();
            // Assigns the enum value itself, which is matched against the items RemplitCombobox
            // added.
            CMB_styleHachure.SelectedItem = voie.StyleHachureLimite;

			// Traduction resets label_Titre, so the series name has to be added after it.
			Traduction();
            // Two lines: the translated title, then the full name from GetNomCompletVoie(true).
            label_Titre.Text = Traductions.trad_BelneVia_ProprietesVoie + " : \r\n" + voie.GetNomCompletVoie(true);
		}

		/// <summary>
		/// Runs only for OK. Until then every edit lives in the controls, so Cancel leaves the
		/// series untouched. The button's DialogResult closes the form after this handler.
		/// </summary>
		private void Button_OK_Click(object sender, System.EventArgs e)
		{
			// Written even when the box is read-only, in which case the name is unchanged.
			voie.NomVoie=TextBox_Nom.Text;
			// The entry's Constant is the unit code. For code 3 and for codes from 194 up, the
			// only entry is the current unit, so the same code is written back.
			ListItem item=(ListItem)ComboBox_Unite.SelectedItem;
			voie.Unite=(int)item.Constant;

			// Indexes into the five-entry style list, where Solid is 0.
			voie.LineStyle=(short)ComboBox_Style.SelectedIndex;
			// Stores the index, so a chosen width of 3 is saved as 2.
			voie.LineWidth=(short)ComboBox_Width.SelectedIndex;

			voie.CouleurVoie=Button_Couleur.BackColor;
			voie.Ombre=CheckBox_Ombrage.Checked;
			voie.Histogramme=CheckBox_Histogramme.Checked;
			// After Load the box allows 1 to 50 with no decimals, so the int cast keeps that
			// value.
			voie.SpacePt=(int)NUpDown_Space.Value;
			// Position in the nine-entry point list built by the constructor.
			voie.StylePt=(short)ComboBox_Points.SelectedIndex;
			// Only the unique flag is stored. A checked common-scale radio means false here.
			voie.EchelleUnique=Radio_EchelleUnique.Checked;

			voie.ShowLimitB=CheckBox_LimiteBasse.Checked;
			voie.ShowLimitH=CheckBox_LimiteHaute.Checked;
			// Both limits are written even when their box is unchecked, so a limit that was NaN
			// comes back as 0.
			voie.LimitB=(float)NUD_LimiteBasse.Value;
			voie.LimitH=(float)NUD_LimiteHaute.Value;

			// Limit colours come from the BackColor of the buttons, as set by their dialogs.
			voie.CouleurLimB=Button_CoulB.BackColor;
			voie.CouleurLimH=Button_CoulH.BackColor;

            voie.ShowHachureLimite = this.CHB_afficherHachure.Checked;
            // Unboxes the selected item. This works only while the list holds HatchStyle values.
            voie.StyleHachureLimite = (HatchStyle)this.CMB_styleHachure.SelectedItem;
        }

		/// <summary>
		/// The three colour handlers share one ColorDialogBox. Each seeds it from its own button
		/// first, so a colour picked for one button never carries over to another.
		/// </summary>
		private void Button_Couleur_Click(object sender, EventArgs e)
		{
			// The button's BackColor holds the chosen colour until OK. The dialog starts from that
			// colour, and Cancel keeps it.
			ColorDialogBox.Color = Button_Couleur.BackColor; 
			if (ColorDialogBox.ShowDialog() == DialogResult.OK)
			{
				Button_Couleur.BackColor = ColorDialogBox.Color;
				Button_Couleur.Refresh();
			}
		}

		/// <summary>
		/// High-limit colour, handled like Button_Couleur_Click.
		/// </summary>
		private void Button_CoulH_Click(object sender, EventArgs e)
		{
			ColorDialogBox.Color = Button_CoulH.BackColor; 
			if (ColorDialogBox.ShowDialog() == DialogResult.OK)
			{
				Button_CoulH.BackColor = ColorDialogBox.Color;
				Button_CoulH.Refresh();
			}
		}

		/// <summary>
		/// Low-limit colour, handled like Button_Couleur_Click.
		/// </summary>
		private void Button_CoulB_Click(object sender, EventArgs e)
		{
			ColorDialogBox.Color = Button_CoulB.BackColor; 
			if (ColorDialogBox.ShowDialog() == DialogResult.OK)
			{
				Button_CoulB.BackColor = ColorDialogBox.Color;
				Button_CoulB.Refresh();
			}
		}		

		private void NUD_LimiteHaute_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Each typed character goes to GraphicModule.Valid_NUD_Separator as a string, and the
			// character it returns replaces the one typed.
			e.KeyChar=GraphicModule.Valid_NUD_Separator(e.KeyChar.ToString());
		}

		private void NUD_LimiteBasse_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Same key rule as the high limit, so both boxes accept the same input.
			e.KeyChar=GraphicModule.Valid_NUD_Separator(e.KeyChar.ToString());
		}

		/// <summary>
		/// The tooltip is set again and reactivated on every entry, because MouseLeave turns it
		/// off.
		/// </summary>
		private void PictureBox_warning_MouseEnter(object sender, EventArgs e)
		{
			ToolTip_AlerteUnite.SetToolTip(PictureBox_warning, Traductions.trad_BelneVia_Tooltip_UniteVoieCalculeePart1 + "\r\n" + Traductions.trad_BelneVia_Tooltip_UniteVoieCalculeePart2);
			ToolTip_AlerteUnite.Active=true;
		}

		private void PictureBox_warning_MouseLeave(object sender, EventArgs e)
		{
			// With ShowAlways and zero delays set in the designer, the tip appears at once on
			// entry and is hidden here on leaving.
			ToolTip_AlerteUnite.Active=false;
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// When disposing is true the container is released first, which frees the tooltips. The
		/// base call then disposes the form and its child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Méthode nécessaire au fonctionnement du concepteur - Ne pas modifier
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerieProperties_Frm));
            this.Button_Couleur = new System.Windows.Forms.Button();
            this.GroupBox_Echelle = new System.Windows.Forms.GroupBox();
            this.Radio_EchelleUnique = new System.Windows.Forms.RadioButton();
            this.Radio_EchelleCommune = new System.Windows.Forms.RadioButton();
            this.Label_Couleur = new System.Windows.Forms.Label();
            this.Label_Epaisseur = new System.Windows.Forms.Label();
            this.ToolTip_AlerteUnite = new System.Windows.Forms.ToolTip(this.components);
            this.ColorDialogBox = new System.Windows.Forms.ColorDialog();
            this.GroupBox_Unite = new System.Windows.Forms.GroupBox();
            this.PictureBox_warning = new System.Windows.Forms.PictureBox();
            this.ComboBox_Unite = new System.Windows.Forms.ComboBox();
            this.Label_Style = new System.Windows.Forms.Label();
            this.CheckBox_Ombrage = new System.Windows.Forms.CheckBox();
            this.GroupBox_Limites = new System.Windows.Forms.GroupBox();
            this.CMB_styleHachure = new SOFT_DESIGNUI.ComboBox.ComboxBoxHachures();
            this.LBL_styleHachure = new System.Windows.Forms.Label();
            this.CHB_afficherHachure = new System.Windows.Forms.CheckBox();
            this.Label_CouleurLimiteB = new System.Windows.Forms.Label();
            this.Label_CouleurLimiteH = new System.Windows.Forms.Label();
            this.Button_CoulH = new System.Windows.Forms.Button();
            this.Button_CoulB = new System.Windows.Forms.Button();
            this.NUD_LimiteBasse = new System.Windows.Forms.NumericUpDown();
            this.NUD_LimiteHaute = new System.Windows.Forms.NumericUpDown();
            this.CheckBox_LimiteBasse = new System.Windows.Forms.CheckBox();
            this.CheckBox_LimiteHaute = new System.Windows.Forms.CheckBox();
            this.Label_Space = new System.Windows.Forms.Label();
            this.NUpDown_Space = new System.Windows.Forms.NumericUpDown();
            this.TextBox_Nom = new System.Windows.Forms.TextBox();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Label_ptStyle = new System.Windows.Forms.Label();
            this.GroupBox_Point = new System.Windows.Forms.GroupBox();
            this.ComboBox_Points = new SOFT_DESIGNUI.ComboBox.ComboxBoxPoints();
            this.CheckBox_Histogramme = new System.Windows.Forms.CheckBox();
            this.GroupBox_Courbe = new System.Windows.Forms.GroupBox();
            this.ComboBox_Width = new SOFT_DESIGNUI.ComboBox.ComboxBoxLineWidth();
            this.ComboBox_Style = new SOFT_DESIGNUI.ComboBox.ComboxBoxLineStyle();
            this.Label_Nom = new System.Windows.Forms.Label();
            this.ToolTip_ButtonColor = new System.Windows.Forms.ToolTip(this.components);
            this.panel_Titre = new SOFT_DESIGNUI.MenuToolbar.HoverButtonBand();
            this.label_Titre = new System.Windows.Forms.Label();
            this.panel_image = new SOFT_DESIGNUI.MenuToolbar.HoverButtonBand();
            this.pictureBox_Titre = new System.Windows.Forms.PictureBox();
            this.GroupBox_Echelle.SuspendLayout();
            this.GroupBox_Unite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_warning)).BeginInit();
            this.GroupBox_Limites.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_LimiteBasse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_LimiteHaute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUpDown_Space)).BeginInit();
            this.GroupBox_Point.SuspendLayout();
            this.GroupBox_Courbe.SuspendLayout();
            this.panel_Titre.SuspendLayout();
            this.panel_image.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).BeginInit();
            this.SuspendLayout();
            // 
            // Button_Couleur
            // 
            this.Button_Couleur.BackColor = System.Drawing.SystemColors.Control;
            this.Button_Couleur.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Button_Couleur.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_Couleur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Couleur.ForeColor = System.Drawing.Color.Black;
            this.Button_Couleur.Location = new System.Drawing.Point(80, 56);
            this.Button_Couleur.Name = "Button_Couleur";
            this.Button_Couleur.Size = new System.Drawing.Size(48, 20);
            this.Button_Couleur.TabIndex = 7;
            this.Button_Couleur.UseVisualStyleBackColor = false;
            this.Button_Couleur.Click += new System.EventHandler(this.Button_Couleur_Click);
            // 
            // GroupBox_Echelle
            // 
            this.GroupBox_Echelle.BackColor = System.Drawing.Color.White;
            this.GroupBox_Echelle.Controls.Add(this.Radio_EchelleUnique);
            this.GroupBox_Echelle.Controls.Add(this.Radio_EchelleCommune);
            this.GroupBox_Echelle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox_Echelle.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox_Echelle.ForeColor = System.Drawing.Color.MediumBlue;
            this.GroupBox_Echelle.Location = new System.Drawing.Point(402, 166);
            this.GroupBox_Echelle.Name = "GroupBox_Echelle";
            this.GroupBox_Echelle.Size = new System.Drawing.Size(160, 80);
            this.GroupBox_Echelle.TabIndex = 26;
            this.GroupBox_Echelle.TabStop = false;
            this.GroupBox_Echelle.Text = "Echelle";
            // 
            // Radio_EchelleUnique
            // 
            this.Radio_EchelleUnique.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Radio_EchelleUnique.ForeColor = System.Drawing.Color.Black;
            this.Radio_EchelleUnique.Location = new System.Drawing.Point(16, 48);
            this.Radio_EchelleUnique.Name = "Radio_EchelleUnique";
            this.Radio_EchelleUnique.Size = new System.Drawing.Size(136, 24);
            this.Radio_EchelleUnique.TabIndex = 1;
            this.Radio_EchelleUnique.Text = "Unique";
            // 
            // Radio_EchelleCommune
            // 
            this.Radio_EchelleCommune.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Radio_EchelleCommune.ForeColor = System.Drawing.Color.Black;
            this.Radio_EchelleCommune.Location = new System.Drawing.Point(16, 24);
            this.Radio_EchelleCommune.Name = "Radio_EchelleCommune";
            this.Radio_EchelleCommune.Size = new System.Drawing.Size(136, 24);
            this.Radio_EchelleCommune.TabIndex = 0;
            this.Radio_EchelleCommune.Text = "Commune";
            // 
            // Label_Couleur
            // 
            this.Label_Couleur.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Couleur.ForeColor = System.Drawing.Color.Black;
            this.Label_Couleur.Location = new System.Drawing.Point(16, 56);
            this.Label_Couleur.Name = "Label_Couleur";
            this.Label_Couleur.Size = new System.Drawing.Size(64, 23);
            this.Label_Couleur.TabIndex = 1;
            this.Label_Couleur.Text = "Couleur :";
            this.Label_Couleur.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_Epaisseur
            // 
            this.Label_Epaisseur.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Epaisseur.ForeColor = System.Drawing.Color.Black;
            this.Label_Epaisseur.Location = new System.Drawing.Point(16, 112);
            this.Label_Epaisseur.Name = "Label_Epaisseur";
            this.Label_Epaisseur.Size = new System.Drawing.Size(64, 23);
            this.Label_Epaisseur.TabIndex = 2;
            this.Label_Epaisseur.Text = "Epaisseur : ";
            this.Label_Epaisseur.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ToolTip_AlerteUnite
            // 
            this.ToolTip_AlerteUnite.AutomaticDelay = 0;
            this.ToolTip_AlerteUnite.AutoPopDelay = 0;
            this.ToolTip_AlerteUnite.InitialDelay = 0;
            this.ToolTip_AlerteUnite.ReshowDelay = 100;
            this.ToolTip_AlerteUnite.ShowAlways = true;
            // 
            // ColorDialogBox
            // 
            this.ColorDialogBox.FullOpen = true;
            // 
            // GroupBox_Unite
            // 
            this.GroupBox_Unite.BackColor = System.Drawing.Color.White;
            this.GroupBox_Unite.Controls.Add(this.PictureBox_warning);
            this.GroupBox_Unite.Controls.Add(this.ComboBox_Unite);
            this.GroupBox_Unite.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox_Unite.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox_Unite.ForeColor = System.Drawing.Color.MediumBlue;
            this.GroupBox_Unite.Location = new System.Drawing.Point(402, 102);
            this.GroupBox_Unite.Name = "GroupBox_Unite";
            this.GroupBox_Unite.Size = new System.Drawing.Size(160, 56);
            this.GroupBox_Unite.TabIndex = 27;
            this.GroupBox_Unite.TabStop = false;
            this.GroupBox_Unite.Text = "Unité";
            // 
            // PictureBox_warning
            // 
            this.PictureBox_warning.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox_warning.Image")));
            this.PictureBox_warning.Location = new System.Drawing.Point(128, 22);
            this.PictureBox_warning.Name = "PictureBox_warning";
            this.PictureBox_warning.Size = new System.Drawing.Size(24, 24);
            this.PictureBox_warning.TabIndex = 12;
            this.PictureBox_warning.TabStop = false;
            this.PictureBox_warning.Visible = false;
            this.PictureBox_warning.MouseEnter += new System.EventHandler(this.PictureBox_warning_MouseEnter);
            this.PictureBox_warning.MouseLeave += new System.EventHandler(this.PictureBox_warning_MouseLeave);
            // 
            // ComboBox_Unite
            // 
            this.ComboBox_Unite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Unite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBox_Unite.Location = new System.Drawing.Point(40, 24);
            this.ComboBox_Unite.Name = "ComboBox_Unite";
            this.ComboBox_Unite.Size = new System.Drawing.Size(80, 22);
            this.ComboBox_Unite.TabIndex = 11;
            // 
            // Label_Style
            // 
            this.Label_Style.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Style.ForeColor = System.Drawing.Color.Black;
            this.Label_Style.Location = new System.Drawing.Point(16, 88);
            this.Label_Style.Name = "Label_Style";
            this.Label_Style.Size = new System.Drawing.Size(64, 23);
            this.Label_Style.TabIndex = 3;
            this.Label_Style.Text = "Style : ";
            this.Label_Style.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CheckBox_Ombrage
            // 
            this.CheckBox_Ombrage.BackColor = System.Drawing.Color.White;
            this.CheckBox_Ombrage.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBox_Ombrage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CheckBox_Ombrage.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBox_Ombrage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CheckBox_Ombrage.Location = new System.Drawing.Point(16, 152);
            this.CheckBox_Ombrage.Name = "CheckBox_Ombrage";
            this.CheckBox_Ombrage.Size = new System.Drawing.Size(136, 24);
            this.CheckBox_Ombrage.TabIndex = 8;
            this.CheckBox_Ombrage.Text = "Ombre :";
            this.CheckBox_Ombrage.UseVisualStyleBackColor = false;
            // 
            // GroupBox_Limites
            // 
            this.GroupBox_Limites.Controls.Add(this.CMB_styleHachure);
            this.GroupBox_Limites.Controls.Add(this.LBL_styleHachure);
            this.GroupBox_Limites.Controls.Add(this.CHB_afficherHachure);
            this.GroupBox_Limites.Controls.Add(this.Label_CouleurLimiteB);
            this.GroupBox_Limites.Controls.Add(this.Label_CouleurLimiteH);
            this.GroupBox_Limites.Controls.Add(this.Button_CoulH);
            this.GroupBox_Limites.Controls.Add(this.Button_CoulB);
            this.GroupBox_Limites.Controls.Add(this.NUD_LimiteBasse);
            this.GroupBox_Limites.Controls.Add(this.NUD_LimiteHaute);
            this.GroupBox_Limites.Controls.Add(this.CheckBox_LimiteBasse);
            this.GroupBox_Limites.Controls.Add(this.CheckBox_LimiteHaute);
            this.GroupBox_Limites.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox_Limites.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox_Limites.ForeColor = System.Drawing.Color.MediumBlue;
            this.GroupBox_Limites.Location = new System.Drawing.Point(218, 254);
            this.GroupBox_Limites.Name = "GroupBox_Limites";
            this.GroupBox_Limites.Size = new System.Drawing.Size(344, 134);
            this.GroupBox_Limites.TabIndex = 24;
            this.GroupBox_Limites.TabStop = false;
            this.GroupBox_Limites.Text = "Limites";
            // 
            // CMB_styleHachure
            // 
            this.CMB_styleHachure.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CMB_styleHachure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_styleHachure.FormattingEnabled = true;
            this.CMB_styleHachure.Location = new System.Drawing.Point(138, 93);
            this.CMB_styleHachure.Name = "CMB_styleHachure";
            this.CMB_styleHachure.Size = new System.Drawing.Size(194, 26);
            this.CMB_styleHachure.TabIndex = 17;
            // 
            // LBL_styleHachure
            // 
            this.LBL_styleHachure.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_styleHachure.ForeColor = System.Drawing.Color.Black;
            this.LBL_styleHachure.Location = new System.Drawing.Point(13, 98);
            this.LBL_styleHachure.Name = "LBL_styleHachure";
            this.LBL_styleHachure.Size = new System.Drawing.Size(120, 23);
            this.LBL_styleHachure.TabIndex = 16;
            this.LBL_styleHachure.Text = "Style hachure :";
            this.LBL_styleHachure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CHB_afficherHachure
            // 
            this.CHB_afficherHachure.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CHB_afficherHachure.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CHB_afficherHachure.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CHB_afficherHachure.Location = new System.Drawing.Point(16, 72);
            this.CHB_afficherHachure.Name = "CHB_afficherHachure";
            this.CHB_afficherHachure.Size = new System.Drawing.Size(128, 24);
            this.CHB_afficherHachure.TabIndex = 15;
            this.CHB_afficherHachure.Text = "Afficher hachure";
            // 
            // Label_CouleurLimiteB
            // 
            this.Label_CouleurLimiteB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_CouleurLimiteB.ForeColor = System.Drawing.Color.Black;
            this.Label_CouleurLimiteB.Location = new System.Drawing.Point(232, 48);
            this.Label_CouleurLimiteB.Name = "Label_CouleurLimiteB";
            this.Label_CouleurLimiteB.Size = new System.Drawing.Size(72, 23);
            this.Label_CouleurLimiteB.TabIndex = 14;
            this.Label_CouleurLimiteB.Text = "Couleur :";
            this.Label_CouleurLimiteB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_CouleurLimiteH
            // 
            this.Label_CouleurLimiteH.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_CouleurLimiteH.ForeColor = System.Drawing.Color.Black;
            this.Label_CouleurLimiteH.Location = new System.Drawing.Point(232, 24);
            this.Label_CouleurLimiteH.Name = "Label_CouleurLimiteH";
            this.Label_CouleurLimiteH.Size = new System.Drawing.Size(72, 23);
            this.Label_CouleurLimiteH.TabIndex = 13;
            this.Label_CouleurLimiteH.Text = "Couleur :";
            this.Label_CouleurLimiteH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Button_CoulH
            // 
            this.Button_CoulH.BackColor = System.Drawing.SystemColors.Control;
            this.Button_CoulH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Button_CoulH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_CoulH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_CoulH.ForeColor = System.Drawing.Color.Black;
            this.Button_CoulH.Location = new System.Drawing.Point(312, 24);
            this.Button_CoulH.Name = "Button_CoulH";
            this.Button_CoulH.Size = new System.Drawing.Size(20, 20);
            this.Button_CoulH.TabIndex = 12;
            this.Button_CoulH.UseVisualStyleBackColor = false;
            this.Button_CoulH.Click += new System.EventHandler(this.Button_CoulH_Click);
            // 
            // Button_CoulB
            // 
            this.Button_CoulB.BackColor = System.Drawing.SystemColors.Control;
            this.Button_CoulB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Button_CoulB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_CoulB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_CoulB.ForeColor = System.Drawing.Color.Black;
            this.Button_CoulB.Location = new System.Drawing.Point(312, 48);
            this.Button_CoulB.Name = "Button_CoulB";
            this.Button_CoulB.Size = new System.Drawing.Size(20, 20);
            this.Button_CoulB.TabIndex = 11;
            this.Button_CoulB.UseVisualStyleBackColor = false;
            this.Button_CoulB.Click += new System.EventHandler(this.Button_CoulB_Click);
            // 
            // NUD_LimiteBasse
            // 
            this.NUD_LimiteBasse.DecimalPlaces = 2;
            this.NUD_LimiteBasse.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_LimiteBasse.Location = new System.Drawing.Point(144, 48);
            this.NUD_LimiteBasse.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NUD_LimiteBasse.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.NUD_LimiteBasse.Name = "NUD_LimiteBasse";
            this.NUD_LimiteBasse.Size = new System.Drawing.Size(80, 20);
            this.NUD_LimiteBasse.TabIndex = 3;
            this.NUD_LimiteBasse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NUD_LimiteBasse_KeyPress);
            // 
            // NUD_LimiteHaute
            // 
            this.NUD_LimiteHaute.DecimalPlaces = 2;
            this.NUD_LimiteHaute.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_LimiteHaute.Location = new System.Drawing.Point(144, 24);
            this.NUD_LimiteHaute.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NUD_LimiteHaute.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.NUD_LimiteHaute.Name = "NUD_LimiteHaute";
            this.NUD_LimiteHaute.Size = new System.Drawing.Size(80, 20);
            this.NUD_LimiteHaute.TabIndex = 2;
            this.NUD_LimiteHaute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NUD_LimiteHaute_KeyPress);
            // 
            // CheckBox_LimiteBasse
            // 
            this.CheckBox_LimiteBasse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CheckBox_LimiteBasse.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBox_LimiteBasse.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CheckBox_LimiteBasse.Location = new System.Drawing.Point(16, 48);
            this.CheckBox_LimiteBasse.Name = "CheckBox_LimiteBasse";
            this.CheckBox_LimiteBasse.Size = new System.Drawing.Size(128, 24);
            this.CheckBox_LimiteBasse.TabIndex = 1;
            this.CheckBox_LimiteBasse.Text = "Limite basse";
            // 
            // CheckBox_LimiteHaute
            // 
            this.CheckBox_LimiteHaute.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CheckBox_LimiteHaute.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBox_LimiteHaute.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CheckBox_LimiteHaute.Location = new System.Drawing.Point(16, 24);
            this.CheckBox_LimiteHaute.Name = "CheckBox_LimiteHaute";
            this.CheckBox_LimiteHaute.Size = new System.Drawing.Size(128, 24);
            this.CheckBox_LimiteHaute.TabIndex = 0;
            this.CheckBox_LimiteHaute.Text = "Limite haute";
            // 
            // Label_Space
            // 
            this.Label_Space.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Space.ForeColor = System.Drawing.Color.Black;
            this.Label_Space.Location = new System.Drawing.Point(16, 64);
            this.Label_Space.Name = "Label_Space";
            this.Label_Space.Size = new System.Drawing.Size(88, 23);
            this.Label_Space.TabIndex = 2;
            this.Label_Space.Text = "Espacement :";
            this.Label_Space.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NUpDown_Space
            // 
            this.NUpDown_Space.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUpDown_Space.ForeColor = System.Drawing.Color.Black;
            this.NUpDown_Space.Location = new System.Drawing.Point(104, 64);
            this.NUpDown_Space.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUpDown_Space.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUpDown_Space.Name = "NUpDown_Space";
            this.NUpDown_Space.Size = new System.Drawing.Size(64, 20);
            this.NUpDown_Space.TabIndex = 3;
            this.NUpDown_Space.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUpDown_Space.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // TextBox_Nom
            // 
            this.TextBox_Nom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBox_Nom.Location = new System.Drawing.Point(80, 24);
            this.TextBox_Nom.MaxLength = 30;
            this.TextBox_Nom.Name = "TextBox_Nom";
            this.TextBox_Nom.ReadOnly = true;
            this.TextBox_Nom.Size = new System.Drawing.Size(112, 20);
            this.TextBox_Nom.TabIndex = 12;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Button_OK.Location = new System.Drawing.Point(490, 394);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(75, 23);
            this.Button_OK.TabIndex = 23;
            this.Button_OK.Text = "OK";
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Button_Cancel.Location = new System.Drawing.Point(402, 394);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.Button_Cancel.TabIndex = 22;
            this.Button_Cancel.Text = "Annuler";
            // 
            // Label_ptStyle
            // 
            this.Label_ptStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_ptStyle.ForeColor = System.Drawing.Color.Black;
            this.Label_ptStyle.Location = new System.Drawing.Point(16, 32);
            this.Label_ptStyle.Name = "Label_ptStyle";
            this.Label_ptStyle.Size = new System.Drawing.Size(88, 23);
            this.Label_ptStyle.TabIndex = 1;
            this.Label_ptStyle.Text = "Style :";
            this.Label_ptStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GroupBox_Point
            // 
            this.GroupBox_Point.Controls.Add(this.ComboBox_Points);
            this.GroupBox_Point.Controls.Add(this.NUpDown_Space);
            this.GroupBox_Point.Controls.Add(this.Label_Space);
            this.GroupBox_Point.Controls.Add(this.Label_ptStyle);
            this.GroupBox_Point.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox_Point.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox_Point.ForeColor = System.Drawing.Color.MediumBlue;
            this.GroupBox_Point.Location = new System.Drawing.Point(218, 102);
            this.GroupBox_Point.Name = "GroupBox_Point";
            this.GroupBox_Point.Size = new System.Drawing.Size(176, 144);
            this.GroupBox_Point.TabIndex = 21;
            this.GroupBox_Point.TabStop = false;
            this.GroupBox_Point.Text = "Points";
            // 
            // ComboBox_Points
            // 
            this.ComboBox_Points.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBox_Points.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Points.FormattingEnabled = true;
            this.ComboBox_Points.Location = new System.Drawing.Point(104, 32);
            this.ComboBox_Points.Name = "ComboBox_Points";
            this.ComboBox_Points.Size = new System.Drawing.Size(66, 26);
            this.ComboBox_Points.TabIndex = 4;
            // 
            // CheckBox_Histogramme
            // 
            this.CheckBox_Histogramme.BackColor = System.Drawing.Color.White;
            this.CheckBox_Histogramme.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBox_Histogramme.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CheckBox_Histogramme.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBox_Histogramme.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CheckBox_Histogramme.Location = new System.Drawing.Point(16, 184);
            this.CheckBox_Histogramme.Name = "CheckBox_Histogramme";
            this.CheckBox_Histogramme.Size = new System.Drawing.Size(136, 24);
            this.CheckBox_Histogramme.TabIndex = 9;
            this.CheckBox_Histogramme.Text = "Histogramme :";
            this.CheckBox_Histogramme.UseVisualStyleBackColor = false;
            // 
            // GroupBox_Courbe
            // 
            this.GroupBox_Courbe.Controls.Add(this.ComboBox_Width);
            this.GroupBox_Courbe.Controls.Add(this.ComboBox_Style);
            this.GroupBox_Courbe.Controls.Add(this.Label_Nom);
            this.GroupBox_Courbe.Controls.Add(this.CheckBox_Histogramme);
            this.GroupBox_Courbe.Controls.Add(this.CheckBox_Ombrage);
            this.GroupBox_Courbe.Controls.Add(this.Button_Couleur);
            this.GroupBox_Courbe.Controls.Add(this.Label_Style);
            this.GroupBox_Courbe.Controls.Add(this.Label_Epaisseur);
            this.GroupBox_Courbe.Controls.Add(this.Label_Couleur);
            this.GroupBox_Courbe.Controls.Add(this.TextBox_Nom);
            this.GroupBox_Courbe.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox_Courbe.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox_Courbe.ForeColor = System.Drawing.Color.MediumBlue;
            this.GroupBox_Courbe.Location = new System.Drawing.Point(10, 102);
            this.GroupBox_Courbe.Name = "GroupBox_Courbe";
            this.GroupBox_Courbe.Size = new System.Drawing.Size(200, 286);
            this.GroupBox_Courbe.TabIndex = 20;
            this.GroupBox_Courbe.TabStop = false;
            this.GroupBox_Courbe.Text = "Serie";
            // 
            // ComboBox_Width
            // 
            this.ComboBox_Width.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBox_Width.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Width.FormattingEnabled = true;
            this.ComboBox_Width.Location = new System.Drawing.Point(114, 117);
            this.ComboBox_Width.Name = "ComboBox_Width";
            this.ComboBox_Width.Size = new System.Drawing.Size(80, 26);
            this.ComboBox_Width.TabIndex = 14;
            // 
            // ComboBox_Style
            // 
            this.ComboBox_Style.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBox_Style.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Style.FormattingEnabled = true;
            this.ComboBox_Style.Location = new System.Drawing.Point(114, 85);
            this.ComboBox_Style.Name = "ComboBox_Style";
            this.ComboBox_Style.Size = new System.Drawing.Size(80, 26);
            this.ComboBox_Style.TabIndex = 13;
            // 
            // Label_Nom
            // 
            this.Label_Nom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Nom.ForeColor = System.Drawing.Color.Black;
            this.Label_Nom.Location = new System.Drawing.Point(16, 23);
            this.Label_Nom.Name = "Label_Nom";
            this.Label_Nom.Size = new System.Drawing.Size(64, 23);
            this.Label_Nom.TabIndex = 10;
            this.Label_Nom.Text = "Nom :";
            this.Label_Nom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Titre
            // 
            this.panel_Titre.BackColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.panel_Titre.BackColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.panel_Titre.BackColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.panel_Titre.BackColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.panel_Titre.BorderInsideColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(205)))), ((int)(((byte)(216)))));
            this.panel_Titre.BorderNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(70)))), ((int)(((byte)(81)))));
            this.panel_Titre.Controls.Add(this.label_Titre);
            this.panel_Titre.Controls.Add(this.panel_image);
            this.panel_Titre.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Titre.Location = new System.Drawing.Point(0, 0);
            this.panel_Titre.Name = "panel_Titre";
            this.panel_Titre.Size = new System.Drawing.Size(573, 84);
            this.panel_Titre.TabIndex = 43;
            // 
            // label_Titre
            // 
            this.label_Titre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Titre.BackColor = System.Drawing.Color.Transparent;
            this.label_Titre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Titre.ForeColor = System.Drawing.Color.Red;
            this.label_Titre.Location = new System.Drawing.Point(12, 9);
            this.label_Titre.Name = "label_Titre";
            this.label_Titre.Size = new System.Drawing.Size(436, 64);
            this.label_Titre.TabIndex = 1;
            this.label_Titre.Text = "Propriétés de la voie";
            this.label_Titre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_image
            // 
            this.panel_image.BackColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(11)))), ((int)(((byte)(28)))));
            this.panel_image.BackColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(15)))), ((int)(((byte)(20)))));
            this.panel_image.BackColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(7)))), ((int)(((byte)(30)))));
            this.panel_image.BackColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(11)))), ((int)(((byte)(28)))));
            this.panel_image.BorderInsideColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(205)))), ((int)(((byte)(216)))));
            this.panel_image.BorderNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(70)))), ((int)(((byte)(81)))));
            this.panel_image.Controls.Add(this.pictureBox_Titre);
            this.panel_image.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_image.Location = new System.Drawing.Point(461, 0);
            this.panel_image.Name = "panel_image";
            this.panel_image.Size = new System.Drawing.Size(112, 84);
            this.panel_image.TabIndex = 0;
            // 
            // pictureBox_Titre
            // 
            this.pictureBox_Titre.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Titre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Titre.BackgroundImage")));
            this.pictureBox_Titre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_Titre.Location = new System.Drawing.Point(26, 10);
            this.pictureBox_Titre.Name = "pictureBox_Titre";
            this.pictureBox_Titre.Size = new System.Drawing.Size(64, 64);
            this.pictureBox_Titre.TabIndex = 0;
            this.pictureBox_Titre.TabStop = false;
            // 
            // SerieProperties_Frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(573, 428);
            this.Controls.Add(this.panel_Titre);
            this.Controls.Add(this.GroupBox_Echelle);
            this.Controls.Add(this.GroupBox_Unite);
            this.Controls.Add(this.GroupBox_Limites);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.GroupBox_Point);
            this.Controls.Add(this.GroupBox_Courbe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerieProperties_Frm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SerieProperties_Frm";
            this.Load += new System.EventHandler(this.SerieProperties_Frm_Load);
            this.GroupBox_Echelle.ResumeLayout(false);
            this.GroupBox_Unite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_warning)).EndInit();
            this.GroupBox_Limites.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NUD_LimiteBasse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_LimiteHaute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUpDown_Space)).EndInit();
            this.GroupBox_Point.ResumeLayout(false);
            this.GroupBox_Courbe.ResumeLayout(false);
            this.GroupBox_Courbe.PerformLayout();
            this.panel_Titre.ResumeLayout(false);
            this.panel_image.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
