using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaLia
{
	public class EchelleProperties_Frm : Form
	{
        #region Variables

        private YAxis echelleAxe;
        private float hauteurEch;

        private System.ComponentModel.IContainer components;

        internal Button Button_Min;
        internal NumericUpDown NumericUpDown_Intervalle;
        internal Button Button_Max;
        internal GroupBox GroupBox_Plage;
        internal NumericUpDown NumericUpDown_Min;
        internal NumericUpDown NumericUpDown_Max;
        internal Label Label_Min;
        internal Label Label_Max;
        internal NumericUpDown NumericUpDown_Subdivisions;
        internal GroupBox GroupBox_Reperes;
        internal RadioButton RadioButton_MarkCustom;
        internal RadioButton RadioButton_MarkAuto;
        internal Label Label_Subdivisions;
        internal Button Button_Couleur;
        internal GroupBox GroupBox_Affichage;
        internal Label Label_Color;
        internal CheckBox CheckBox_Grid;
        internal Button Button_OK;
        internal Button Button_Cancel;
        internal ColorDialog ColorDialogBox;

        private Label label_Titre;
        private PictureBox pictureBox_Titre;

        private SOFT_DESIGNUI.MenuToolbar.HoverButtonBand panel_Titre;
        private SOFT_DESIGNUI.MenuToolbar.HoverButtonBand panel_image;

        #endregion Variables

        #region Propriétés

        /// <summary>
        /// Permet de fixer la couleur 1 du Fond de l'Image 
        /// </summary>
        public Color PanelImageBackColorTop1
        {
            get { return this.panel_image.BackColorTop1; }
            set
            {
                this.panel_image.BackColorTop1 = value;
                this.panel_image.Refresh();
            }
        }
        /// <summary>
        /// Permet de fixer la couleur 2 du Fond de l'Image 
        /// </summary>
        public Color PanelImageBackColorTop2
        {
            get { return this.panel_image.BackColorTop2; }
            set
            {
                this.panel_image.BackColorTop2 = value;
                this.panel_image.Refresh();
            }
        }
        /// <summary>
        /// Permet de fixer la couleur 1 du Fond Bas de l'Image 
        /// </summary>
        public Color PanelImageBackColorBottom1
        {
            get { return this.panel_image.BackColorBottom1; }
            set
            {
                this.panel_image.BackColorBottom1 = value;
                this.panel_image.Refresh();
            }
        }
        /// <summary>
        /// Permet de fixer la couleur 2 du Fond Bas de l'Image 
        /// </summary>
        public Color PanelImageBackColorBottom2
        {
            get { return this.panel_image.BackColorBottom2; }
            set
            {
                this.panel_image.BackColorBottom2 = value;
                this.panel_image.Refresh();
            }
        }
        /// <summary>
        /// Récupère ou fixe l'Image présente à Coté du Titre
        /// </summary>
        public Image ImageTitre
        {
            set
            {
                this.pictureBox_Titre.Image = value;
                this.pictureBox_Titre.Refresh();
            }
            get { return this.pictureBox_Titre.Image; }
        }
        /// <summary>
        /// Permet de fixer la couleur 1 du Fond Titre
        /// </summary>
        public Color TitreBackColorTop1
        {
            get { return this.panel_Titre.BackColorTop1; }
            set
            {
                this.panel_Titre.BackColorTop1 = value;
                this.panel_Titre.Refresh();
            }
        }
        /// <summary>
        /// Permet de fixer la couleur 2 du Fond Titre
        /// </summary>
        public Color TitreBackColorTop2
        {
            get { return this.panel_Titre.BackColorTop2; }
            set
            {
                this.panel_Titre.BackColorTop2 = value;
                this.panel_Titre.Refresh();
            }
        }
        /// <summary>
        /// Permet de fixer la couleur 1 du Fond Bas du Titre
        /// </summary>
        public Color TitreBackColorBottom1
        {
            get { return this.panel_Titre.BackColorBottom1; }
            set
            {
                this.panel_Titre.BackColorBottom1 = value;
                this.panel_Titre.Refresh();
            }
        }
        /// <summary>
        /// Permet de fixer la couleur 2 du Fond Bas du Titre
        /// </summary>
        public Color TitreBackColorBottom2
        {
            get { return this.panel_Titre.BackColorBottom2; }
            set
            {
                this.panel_Titre.BackColorBottom2 = value;
                this.panel_Titre.Refresh();
            }
        }
        /// <summary>
        /// Permet de fixer la couleur de la Police du Titre
        /// </summary>
        public Color TitreForeColor
        {
            get { return this.label_Titre.ForeColor; }
            set
            {
                this.label_Titre.ForeColor = value;
                this.label_Titre.Refresh();
            }
        }
        /// <summary>
        /// Vrai si il faut afficher les subdivisions
        /// </summary>
        public bool AfficherSousDivision
        {
            get { return this.Label_Subdivisions.Visible; }
            set
            {
                this.Label_Subdivisions.Visible = value;
                this.NumericUpDown_Subdivisions.Visible = value;
            }
        }

        #endregion Propriétés

        #region Constructeur

        public EchelleProperties_Frm(YAxis scale, float echelleH)
		{
			InitializeComponent();
            this.echelleAxe = scale;
            this.hauteurEch = echelleH;

            //-- Couleur de l'entête
            this.panel_Titre.BackColorTop1 = GraphicModule.frmTitleBackColor1;
            this.panel_Titre.BackColorTop2 = GraphicModule.frmTitleBackColor2;
            this.panel_Titre.BackColorBottom1 = GraphicModule.frmTitleBackColor3;
            this.panel_Titre.BackColorBottom2 = GraphicModule.frmTitleBackColor4;
            this.label_Titre.ForeColor = GraphicModule.frmTitleColor;
            //-- Couleur du background de l'image
            this.panel_image.BackColorTop1 = GraphicModule.frmImageBackColor1;
            this.panel_image.BackColorTop2 = GraphicModule.frmImageBackColor2;
            this.panel_image.BackColorBottom1 = GraphicModule.frmImageBackColor3;
            this.panel_image.BackColorBottom2 = GraphicModule.frmImageBackColor4;


        }



        #endregion

        #region Events

        private void EchelleProperties_Frm_Load(object sender, EventArgs e)
        {
            // Valeurs de plages
            try
            {
                this.NumericUpDown_Max.Value = (decimal)(this.echelleAxe.Max - (this.echelleAxe.originY / this.echelleAxe.pasH));
                this.NumericUpDown_Min.Value = (decimal)((double)this.NumericUpDown_Max.Value - (double)this.hauteurEch / this.echelleAxe.pasH);
            }
            catch (Exception)
            {
                this.NumericUpDown_Max.Value = (decimal)(Math.Max(this.NumericUpDown_Max.Minimum, Math.Min(this.NumericUpDown_Max.Maximum, (decimal)this.echelleAxe.Max)));
                this.NumericUpDown_Min.Value = (decimal)(Math.Max(this.NumericUpDown_Min.Minimum, Math.Min(this.NumericUpDown_Min.Maximum, (decimal)this.echelleAxe.Min)));
            }

            // Intervalle
            this.NumericUpDown_Intervalle.Value = (decimal)this.echelleAxe.Intervalle;
            if (this.echelleAxe.IntervalleAuto)
            {
                this.RadioButton_MarkAuto.Checked = true;
            }
            else
            {
                this.RadioButton_MarkCustom.Checked = true;
            }

            // Nombre de sous-divisions entre intervalles
            try
            {
                this.NumericUpDown_Subdivisions.Value = (decimal)(this.echelleAxe.Subdivisions);
            }
            catch
            {
                this.NumericUpDown_Subdivisions.Value = 1;
            }


            // Couleur de l'axe
            this.Button_Couleur.BackColor = this.echelleAxe.CouleurAxe;

            // Quadrillage
            this.CheckBox_Grid.Checked = this.echelleAxe.GridLines;
            // Traductions
            this.Traduction();

        }


        private void Traduction()
        {

            this.Text = Traductions.trad_BelneVia_CtxMenu_ProprietesEchelleDefinie;
            this.label_Titre.Text = Traductions.trad_BelneVia_CtxMenu_ProprietesEchelleDefinie + " : " + this.echelleAxe.Nom;
            this.Button_Cancel.Text = Traductions.trad_BelneVia_Annuler;
            this.Button_OK.Text = Traductions.trad_BelneVia_OK;

            this.Button_Max.Text = Traductions.trad_BelneVia_AutoMax;
            this.Button_Min.Text = Traductions.trad_BelneVia_AutoMin;
            this.GroupBox_Affichage.Text = Traductions.trad_BelneVia_Affichage;
            this.GroupBox_Plage.Text = Traductions.trad_BelneVia_Plage;
            this.GroupBox_Reperes.Text = Traductions.trad_BelneVia_Marquage;

            this.Label_Color.Text = Traductions.trad_BelneVia_CouleurAxe + " :";
            this.Label_Max.Text = Traductions.trad_BelneVia_ValeurMax + " :";
            this.Label_Min.Text = Traductions.trad_BelneVia_ValeurMin + " :";

            this.Label_Subdivisions.Text = Traductions.trad_BelneVia_SousDivisions + " :";
            this.RadioButton_MarkAuto.Text = Traductions.trad_BelneVia_MarquageAutomatique;
            this.RadioButton_MarkCustom.Text = Traductions.trad_BelneVia_MarquageDefini + " :";
            this.CheckBox_Grid.Text = Traductions.trad_BelneVia_Quadrillage + " :";
        }


        private void RadioButton_MarkCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RadioButton_MarkCustom.Checked)
            {
                this.NumericUpDown_Intervalle.Enabled = true;
            }
            else
            {
                this.NumericUpDown_Intervalle.Enabled = false;
            }
        }
        
        private void Button_Couleur_Click(object sender, EventArgs e)
        {
            this.ColorDialogBox.Color = this.Button_Couleur.BackColor;
            if (this.ColorDialogBox.ShowDialog() == DialogResult.OK)
            {
                this.Button_Couleur.BackColor = this.ColorDialogBox.Color;
                this.Button_Couleur.Refresh();
            }
        }
        
        private void EchelleProperties_Frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.NumericUpDown_Max.Value <= this.NumericUpDown_Min.Value && this.DialogResult == DialogResult.OK)
            {
                MessageBox.Show(Traductions.trad_BelneVia_Msg_ValMinEtMax, Traductions.trad_BelneVia_Application, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
        }


        #endregion

        #region Action

        private void NumericUpDown_Max_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = GraphicModule.Valid_NUD_Separator(e.KeyChar.ToString());
        }

        private void NumericUpDown_Min_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = GraphicModule.Valid_NUD_Separator(e.KeyChar.ToString());
        }

        private void Button_Max_Click(object sender, EventArgs e)
        {
            this.NumericUpDown_Max.Value = Math.Max(this.NumericUpDown_Max.Minimum, Math.Min(this.NumericUpDown_Max.Maximum, (decimal)this.echelleAxe.Max));
        }
        private void Button_Min_Click(object sender, EventArgs e)
        {
            this.NumericUpDown_Min.Value = Math.Max(this.NumericUpDown_Min.Minimum, Math.Min(this.NumericUpDown_Min.Maximum, (decimal)this.echelleAxe.Min));
        }
        #endregion


        #region Designer

        //Le formulaire remplace la méthode Dispose pour nettoyer la liste des composants.
        protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EchelleProperties_Frm));
            this.Button_Min = new System.Windows.Forms.Button();
            this.NumericUpDown_Intervalle = new System.Windows.Forms.NumericUpDown();
            this.Button_Max = new System.Windows.Forms.Button();
            this.GroupBox_Plage = new System.Windows.Forms.GroupBox();
            this.NumericUpDown_Min = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDown_Max = new System.Windows.Forms.NumericUpDown();
            this.Label_Min = new System.Windows.Forms.Label();
            this.Label_Max = new System.Windows.Forms.Label();
            this.NumericUpDown_Subdivisions = new System.Windows.Forms.NumericUpDown();
            this.GroupBox_Reperes = new System.Windows.Forms.GroupBox();
            this.RadioButton_MarkCustom = new System.Windows.Forms.RadioButton();
            this.RadioButton_MarkAuto = new System.Windows.Forms.RadioButton();
            this.Label_Subdivisions = new System.Windows.Forms.Label();
            this.Button_Couleur = new System.Windows.Forms.Button();
            this.GroupBox_Affichage = new System.Windows.Forms.GroupBox();
            this.Label_Color = new System.Windows.Forms.Label();
            this.CheckBox_Grid = new System.Windows.Forms.CheckBox();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.ColorDialogBox = new System.Windows.Forms.ColorDialog();
            this.label_Titre = new System.Windows.Forms.Label();
            this.pictureBox_Titre = new System.Windows.Forms.PictureBox();
            this.panel_Titre = new SOFT_DESIGNUI.MenuToolbar.HoverButtonBand();
            this.panel_image = new SOFT_DESIGNUI.MenuToolbar.HoverButtonBand();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Intervalle)).BeginInit();
            this.GroupBox_Plage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Subdivisions)).BeginInit();
            this.GroupBox_Reperes.SuspendLayout();
            this.GroupBox_Affichage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).BeginInit();
            this.panel_Titre.SuspendLayout();
            this.panel_image.SuspendLayout();
            this.SuspendLayout();
            // 
            // Button_Min
            // 
            this.Button_Min.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Button_Min.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Min.ForeColor = System.Drawing.Color.Black;
            this.Button_Min.Location = new System.Drawing.Point(256, 48);
            this.Button_Min.Name = "Button_Min";
            this.Button_Min.Size = new System.Drawing.Size(136, 20);
            this.Button_Min.TabIndex = 5;
            this.Button_Min.Text = "Auto Min";
            this.Button_Min.Click += new System.EventHandler(this.Button_Min_Click);
            // 
            // NumericUpDown_Intervalle
            // 
            this.NumericUpDown_Intervalle.DecimalPlaces = 3;
            this.NumericUpDown_Intervalle.Enabled = false;
            this.NumericUpDown_Intervalle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumericUpDown_Intervalle.ForeColor = System.Drawing.Color.Black;
            this.NumericUpDown_Intervalle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumericUpDown_Intervalle.Location = new System.Drawing.Point(120, 56);
            this.NumericUpDown_Intervalle.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.NumericUpDown_Intervalle.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.NumericUpDown_Intervalle.Name = "NumericUpDown_Intervalle";
            this.NumericUpDown_Intervalle.Size = new System.Drawing.Size(72, 20);
            this.NumericUpDown_Intervalle.TabIndex = 4;
            this.NumericUpDown_Intervalle.Value = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            // 
            // Button_Max
            // 
            this.Button_Max.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Button_Max.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Max.ForeColor = System.Drawing.Color.Black;
            this.Button_Max.Location = new System.Drawing.Point(256, 24);
            this.Button_Max.Name = "Button_Max";
            this.Button_Max.Size = new System.Drawing.Size(136, 20);
            this.Button_Max.TabIndex = 4;
            this.Button_Max.Text = "Auto Max";
            this.Button_Max.Click += new System.EventHandler(this.Button_Max_Click);
            // 
            // GroupBox_Plage
            // 
            this.GroupBox_Plage.Controls.Add(this.Button_Min);
            this.GroupBox_Plage.Controls.Add(this.Button_Max);
            this.GroupBox_Plage.Controls.Add(this.NumericUpDown_Min);
            this.GroupBox_Plage.Controls.Add(this.NumericUpDown_Max);
            this.GroupBox_Plage.Controls.Add(this.Label_Min);
            this.GroupBox_Plage.Controls.Add(this.Label_Max);
            this.GroupBox_Plage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox_Plage.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox_Plage.ForeColor = System.Drawing.Color.MediumBlue;
            this.GroupBox_Plage.Location = new System.Drawing.Point(10, 95);
            this.GroupBox_Plage.Name = "GroupBox_Plage";
            this.GroupBox_Plage.Size = new System.Drawing.Size(408, 80);
            this.GroupBox_Plage.TabIndex = 17;
            this.GroupBox_Plage.TabStop = false;
            this.GroupBox_Plage.Text = "Plage";
            // 
            // NumericUpDown_Min
            // 
            this.NumericUpDown_Min.DecimalPlaces = 3;
            this.NumericUpDown_Min.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumericUpDown_Min.ForeColor = System.Drawing.Color.Black;
            this.NumericUpDown_Min.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumericUpDown_Min.Location = new System.Drawing.Point(152, 48);
            this.NumericUpDown_Min.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.NumericUpDown_Min.Minimum = new decimal(new int[] {
            50000,
            0,
            0,
            -2147483648});
            this.NumericUpDown_Min.Name = "NumericUpDown_Min";
            this.NumericUpDown_Min.Size = new System.Drawing.Size(96, 20);
            this.NumericUpDown_Min.TabIndex = 3;
            this.NumericUpDown_Min.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericUpDown_Min_KeyPress);
            // 
            // NumericUpDown_Max
            // 
            this.NumericUpDown_Max.DecimalPlaces = 3;
            this.NumericUpDown_Max.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumericUpDown_Max.ForeColor = System.Drawing.Color.Black;
            this.NumericUpDown_Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumericUpDown_Max.Location = new System.Drawing.Point(152, 24);
            this.NumericUpDown_Max.Maximum = new decimal(new int[] {
            50000000,
            0,
            0,
            0});
            this.NumericUpDown_Max.Minimum = new decimal(new int[] {
            50000000,
            0,
            0,
            -2147483648});
            this.NumericUpDown_Max.Name = "NumericUpDown_Max";
            this.NumericUpDown_Max.Size = new System.Drawing.Size(96, 20);
            this.NumericUpDown_Max.TabIndex = 2;
            this.NumericUpDown_Max.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericUpDown_Max_KeyPress);
            // 
            // Label_Min
            // 
            this.Label_Min.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Min.ForeColor = System.Drawing.Color.Black;
            this.Label_Min.Location = new System.Drawing.Point(8, 48);
            this.Label_Min.Name = "Label_Min";
            this.Label_Min.Size = new System.Drawing.Size(136, 23);
            this.Label_Min.TabIndex = 1;
            this.Label_Min.Text = "Valeur Min :";
            this.Label_Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_Max
            // 
            this.Label_Max.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Max.ForeColor = System.Drawing.Color.Black;
            this.Label_Max.Location = new System.Drawing.Point(8, 24);
            this.Label_Max.Name = "Label_Max";
            this.Label_Max.Size = new System.Drawing.Size(136, 23);
            this.Label_Max.TabIndex = 0;
            this.Label_Max.Text = "Valeur Max :";
            this.Label_Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumericUpDown_Subdivisions
            // 
            this.NumericUpDown_Subdivisions.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumericUpDown_Subdivisions.ForeColor = System.Drawing.Color.Black;
            this.NumericUpDown_Subdivisions.Location = new System.Drawing.Point(120, 96);
            this.NumericUpDown_Subdivisions.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NumericUpDown_Subdivisions.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumericUpDown_Subdivisions.Name = "NumericUpDown_Subdivisions";
            this.NumericUpDown_Subdivisions.Size = new System.Drawing.Size(56, 20);
            this.NumericUpDown_Subdivisions.TabIndex = 5;
            this.NumericUpDown_Subdivisions.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // GroupBox_Reperes
            // 
            this.GroupBox_Reperes.Controls.Add(this.NumericUpDown_Subdivisions);
            this.GroupBox_Reperes.Controls.Add(this.NumericUpDown_Intervalle);
            this.GroupBox_Reperes.Controls.Add(this.RadioButton_MarkCustom);
            this.GroupBox_Reperes.Controls.Add(this.RadioButton_MarkAuto);
            this.GroupBox_Reperes.Controls.Add(this.Label_Subdivisions);
            this.GroupBox_Reperes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox_Reperes.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox_Reperes.ForeColor = System.Drawing.Color.MediumBlue;
            this.GroupBox_Reperes.Location = new System.Drawing.Point(10, 183);
            this.GroupBox_Reperes.Name = "GroupBox_Reperes";
            this.GroupBox_Reperes.Size = new System.Drawing.Size(208, 128);
            this.GroupBox_Reperes.TabIndex = 18;
            this.GroupBox_Reperes.TabStop = false;
            this.GroupBox_Reperes.Text = "Marquage";
            // 
            // RadioButton_MarkCustom
            // 
            this.RadioButton_MarkCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.RadioButton_MarkCustom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioButton_MarkCustom.ForeColor = System.Drawing.Color.Black;
            this.RadioButton_MarkCustom.Location = new System.Drawing.Point(16, 56);
            this.RadioButton_MarkCustom.Name = "RadioButton_MarkCustom";
            this.RadioButton_MarkCustom.Size = new System.Drawing.Size(96, 24);
            this.RadioButton_MarkCustom.TabIndex = 3;
            this.RadioButton_MarkCustom.Text = "Défini ...";
            this.RadioButton_MarkCustom.CheckedChanged += new System.EventHandler(this.RadioButton_MarkCustom_CheckedChanged);
            // 
            // RadioButton_MarkAuto
            // 
            this.RadioButton_MarkAuto.Checked = true;
            this.RadioButton_MarkAuto.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.RadioButton_MarkAuto.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioButton_MarkAuto.ForeColor = System.Drawing.Color.Black;
            this.RadioButton_MarkAuto.Location = new System.Drawing.Point(16, 32);
            this.RadioButton_MarkAuto.Name = "RadioButton_MarkAuto";
            this.RadioButton_MarkAuto.Size = new System.Drawing.Size(96, 24);
            this.RadioButton_MarkAuto.TabIndex = 2;
            this.RadioButton_MarkAuto.TabStop = true;
            this.RadioButton_MarkAuto.Text = "Automatique";
            // 
            // Label_Subdivisions
            // 
            this.Label_Subdivisions.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Subdivisions.ForeColor = System.Drawing.Color.Black;
            this.Label_Subdivisions.Location = new System.Drawing.Point(16, 88);
            this.Label_Subdivisions.Name = "Label_Subdivisions";
            this.Label_Subdivisions.Size = new System.Drawing.Size(96, 32);
            this.Label_Subdivisions.TabIndex = 10;
            this.Label_Subdivisions.Text = "Sous-divisions :";
            this.Label_Subdivisions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Button_Couleur
            // 
            this.Button_Couleur.BackColor = System.Drawing.SystemColors.Control;
            this.Button_Couleur.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Button_Couleur.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_Couleur.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Couleur.ForeColor = System.Drawing.Color.Black;
            this.Button_Couleur.Location = new System.Drawing.Point(112, 32);
            this.Button_Couleur.Name = "Button_Couleur";
            this.Button_Couleur.Size = new System.Drawing.Size(48, 20);
            this.Button_Couleur.TabIndex = 8;
            this.Button_Couleur.UseVisualStyleBackColor = false;
            this.Button_Couleur.Click += new System.EventHandler(this.Button_Couleur_Click);
            // 
            // GroupBox_Affichage
            // 
            this.GroupBox_Affichage.Controls.Add(this.Button_Couleur);
            this.GroupBox_Affichage.Controls.Add(this.Label_Color);
            this.GroupBox_Affichage.Controls.Add(this.CheckBox_Grid);
            this.GroupBox_Affichage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox_Affichage.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox_Affichage.ForeColor = System.Drawing.Color.MediumBlue;
            this.GroupBox_Affichage.Location = new System.Drawing.Point(234, 183);
            this.GroupBox_Affichage.Name = "GroupBox_Affichage";
            this.GroupBox_Affichage.Size = new System.Drawing.Size(184, 128);
            this.GroupBox_Affichage.TabIndex = 21;
            this.GroupBox_Affichage.TabStop = false;
            this.GroupBox_Affichage.Text = "Affichage";
            // 
            // Label_Color
            // 
            this.Label_Color.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Color.ForeColor = System.Drawing.Color.Black;
            this.Label_Color.Location = new System.Drawing.Point(8, 32);
            this.Label_Color.Name = "Label_Color";
            this.Label_Color.Size = new System.Drawing.Size(104, 23);
            this.Label_Color.TabIndex = 1;
            this.Label_Color.Text = "Couleur Axe :";
            this.Label_Color.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CheckBox_Grid
            // 
            this.CheckBox_Grid.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBox_Grid.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CheckBox_Grid.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBox_Grid.ForeColor = System.Drawing.Color.Black;
            this.CheckBox_Grid.Location = new System.Drawing.Point(16, 64);
            this.CheckBox_Grid.Name = "CheckBox_Grid";
            this.CheckBox_Grid.Size = new System.Drawing.Size(112, 24);
            this.CheckBox_Grid.TabIndex = 0;
            this.CheckBox_Grid.Text = "Quadrillage : ";
            this.CheckBox_Grid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Button_OK.Location = new System.Drawing.Point(346, 324);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(72, 23);
            this.Button_OK.TabIndex = 19;
            this.Button_OK.Text = "OK";
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Button_Cancel.Location = new System.Drawing.Point(266, 324);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(72, 23);
            this.Button_Cancel.TabIndex = 20;
            this.Button_Cancel.Text = "Annuler";
            // 
            // label_Titre
            // 
            this.label_Titre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Titre.BackColor = System.Drawing.Color.Transparent;
            this.label_Titre.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Titre.ForeColor = System.Drawing.Color.Red;
            this.label_Titre.Location = new System.Drawing.Point(6, 9);
            this.label_Titre.Name = "label_Titre";
            this.label_Titre.Size = new System.Drawing.Size(306, 64);
            this.label_Titre.TabIndex = 1;
            this.label_Titre.Text = "Propriétés de l\'échelle";
            this.label_Titre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_Titre
            // 
            this.pictureBox_Titre.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Titre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Titre.BackgroundImage")));
            this.pictureBox_Titre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_Titre.Location = new System.Drawing.Point(25, 10);
            this.pictureBox_Titre.Name = "pictureBox_Titre";
            this.pictureBox_Titre.Size = new System.Drawing.Size(64, 64);
            this.pictureBox_Titre.TabIndex = 0;
            this.pictureBox_Titre.TabStop = false;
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
            this.panel_Titre.Size = new System.Drawing.Size(427, 84);
            this.panel_Titre.TabIndex = 44;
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
            this.panel_image.Location = new System.Drawing.Point(315, 0);
            this.panel_image.Name = "panel_image";
            this.panel_image.Size = new System.Drawing.Size(112, 84);
            this.panel_image.TabIndex = 0;
            // 
            // EchelleProperties_Frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(427, 361);
            this.Controls.Add(this.panel_Titre);
            this.Controls.Add(this.GroupBox_Plage);
            this.Controls.Add(this.GroupBox_Reperes);
            this.Controls.Add(this.GroupBox_Affichage);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.Button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EchelleProperties_Frm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EchelleProperties_Frm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EchelleProperties_Frm_FormClosing);
            this.Load += new System.EventHandler(this.EchelleProperties_Frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Intervalle)).EndInit();
            this.GroupBox_Plage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Subdivisions)).EndInit();
            this.GroupBox_Reperes.ResumeLayout(false);
            this.GroupBox_Affichage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).EndInit();
            this.panel_Titre.ResumeLayout(false);
            this.panel_image.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }

}
