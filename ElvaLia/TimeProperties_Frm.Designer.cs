namespace ElvaLia
{
    partial class TimeProperties_Frm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Label Label_ToRel;
        internal System.Windows.Forms.Label Label_FromRel;
        internal System.Windows.Forms.RadioButton RadioButton_TempsRel;
        internal System.Windows.Forms.RadioButton RadioButton_TempsAbs;
        internal System.Windows.Forms.GroupBox GroupBox_Affichage;
        internal System.Windows.Forms.Button Button_Couleur;
        internal System.Windows.Forms.Label Label_Color;
        internal System.Windows.Forms.CheckBox CheckBox_Grid;
        internal System.Windows.Forms.Label Label_To;
        internal System.Windows.Forms.RadioButton RadioButton_MarkCustom;
        internal System.Windows.Forms.GroupBox GroupBox_Reperes;
        internal System.Windows.Forms.DomainUpDown DomainUpDown_Marks;
        internal System.Windows.Forms.RadioButton RadioButton_MarkAuto;
        internal System.Windows.Forms.ColorDialog ColorDialogBox;
        internal System.Windows.Forms.DateTimePicker DateTimePicker_To;
        internal System.Windows.Forms.Button Button_Cancel;
        internal System.Windows.Forms.Button Button_OK;
        internal System.Windows.Forms.Label Label_From;
        internal System.Windows.Forms.GroupBox GroupBox_Period;
        internal System.Windows.Forms.DateTimePicker DateTimePicker_From;
        internal System.Windows.Forms.Button Button_Last;
        internal System.Windows.Forms.Button Button_First;
        public System.Drawing.Color PanelImageBackColorTop1
        {
            get { return this.panel_image.BackColorTop1; }
            set { this.panel_image.BackColorTop1 = value; this.panel_image.Refresh(); }
        }
        public System.Drawing.Color PanelImageBackColorTop2
        {
            get { return this.panel_image.BackColorTop2; }
            set { this.panel_image.BackColorTop2 = value; this.panel_image.Refresh(); }
        }
        public System.Drawing.Color PanelImageBackColorBottom1
        {
            get { return this.panel_image.BackColorBottom1; }
            set { this.panel_image.BackColorBottom1 = value; this.panel_image.Refresh(); }
        }
        public System.Drawing.Color PanelImageBackColorBottom2
        {
            get { return this.panel_image.BackColorBottom2; }
            set { this.panel_image.BackColorBottom2 = value; this.panel_image.Refresh(); }
        }
        public System.Drawing.Image ImageTitre
        {
            get { return this.pictureBox_Titre.Image; }
            set { this.pictureBox_Titre.Image = value; this.pictureBox_Titre.Refresh(); }
        }
        public System.Drawing.Color TitreBackColorTop1
        {
            get { return this.panel_Titre.BackColorTop1; }
            set { this.panel_Titre.BackColorTop1 = value; this.panel_Titre.Refresh(); }
        }
        public System.Drawing.Color TitreBackColorTop2
        {
            get { return this.panel_Titre.BackColorTop2; }
            set { this.panel_Titre.BackColorTop2 = value; this.panel_Titre.Refresh(); }
        }
        public System.Drawing.Color TitreBackColorBottom1
        {
            get { return this.panel_Titre.BackColorBottom1; }
            set { this.panel_Titre.BackColorBottom1 = value; this.panel_Titre.Refresh(); }
        }
        public System.Drawing.Color TitreBackColorBottom2
        {
            get { return this.panel_Titre.BackColorBottom2; }
            set { this.panel_Titre.BackColorBottom2 = value; this.panel_Titre.Refresh(); }
        }
        public System.Drawing.Color TitreForeColor
        {
            get { return this.label_Titre.ForeColor; }
            set { this.label_Titre.ForeColor = value; this.label_Titre.Refresh(); }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.PictureBox pictureBox_Titre;
        private SOFT_DESIGNUI.MenuToolbar.HoverButtonBand panel_Titre;
        private System.Windows.Forms.Label label_Titre;
        private SOFT_DESIGNUI.MenuToolbar.HoverButtonBand panel_image;

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Method required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeProperties_Frm));
            this.Label_ToRel = new System.Windows.Forms.Label();
            this.Label_FromRel = new System.Windows.Forms.Label();
            this.RadioButton_TempsRel = new System.Windows.Forms.RadioButton();
            this.RadioButton_TempsAbs = new System.Windows.Forms.RadioButton();
            this.GroupBox_Affichage = new System.Windows.Forms.GroupBox();
            this.Button_Couleur = new System.Windows.Forms.Button();
            this.Label_Color = new System.Windows.Forms.Label();
            this.CheckBox_Grid = new System.Windows.Forms.CheckBox();
            this.Label_To = new System.Windows.Forms.Label();
            this.RadioButton_MarkCustom = new System.Windows.Forms.RadioButton();
            this.GroupBox_Reperes = new System.Windows.Forms.GroupBox();
            this.DomainUpDown_Marks = new System.Windows.Forms.DomainUpDown();
            this.RadioButton_MarkAuto = new System.Windows.Forms.RadioButton();
            this.ColorDialogBox = new System.Windows.Forms.ColorDialog();
            this.DateTimePicker_To = new System.Windows.Forms.DateTimePicker();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Label_From = new System.Windows.Forms.Label();
            this.GroupBox_Period = new System.Windows.Forms.GroupBox();
            this.DateTimePicker_From = new System.Windows.Forms.DateTimePicker();
            this.Button_Last = new System.Windows.Forms.Button();
            this.Button_First = new System.Windows.Forms.Button();
            this.pictureBox_Titre = new System.Windows.Forms.PictureBox();
            this.panel_Titre = new SOFT_DESIGNUI.MenuToolbar.HoverButtonBand();
            this.label_Titre = new System.Windows.Forms.Label();
            this.panel_image = new SOFT_DESIGNUI.MenuToolbar.HoverButtonBand();
            this.GroupBox_Affichage.SuspendLayout();
            this.GroupBox_Reperes.SuspendLayout();
            this.GroupBox_Period.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).BeginInit();
            this.panel_Titre.SuspendLayout();
            this.panel_image.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_ToRel
            // 
            this.Label_ToRel.BackColor = System.Drawing.Color.White;
            this.Label_ToRel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_ToRel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_ToRel.ForeColor = System.Drawing.Color.Black;
            this.Label_ToRel.Location = new System.Drawing.Point(104, 136);
            this.Label_ToRel.Name = "Label_ToRel";
            this.Label_ToRel.Size = new System.Drawing.Size(160, 20);
            this.Label_ToRel.TabIndex = 7;
            this.Label_ToRel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_FromRel
            // 
            this.Label_FromRel.BackColor = System.Drawing.Color.White;
            this.Label_FromRel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_FromRel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_FromRel.ForeColor = System.Drawing.Color.Black;
            this.Label_FromRel.Location = new System.Drawing.Point(104, 88);
            this.Label_FromRel.Name = "Label_FromRel";
            this.Label_FromRel.Size = new System.Drawing.Size(160, 20);
            this.Label_FromRel.TabIndex = 6;
            this.Label_FromRel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RadioButton_TempsRel
            // 
            this.RadioButton_TempsRel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.RadioButton_TempsRel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioButton_TempsRel.ForeColor = System.Drawing.Color.Black;
            this.RadioButton_TempsRel.Location = new System.Drawing.Point(128, 24);
            this.RadioButton_TempsRel.Name = "RadioButton_TempsRel";
            this.RadioButton_TempsRel.Size = new System.Drawing.Size(96, 24);
            this.RadioButton_TempsRel.TabIndex = 5;
            this.RadioButton_TempsRel.Tag = "TempsRelatif";
            this.RadioButton_TempsRel.Text = "Relative";
            this.RadioButton_TempsRel.CheckedChanged += new System.EventHandler(this.RadioButton_TempsRel_CheckedChanged);
            // 
            // RadioButton_TempsAbs
            // 
            this.RadioButton_TempsAbs.Checked = true;
            this.RadioButton_TempsAbs.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.RadioButton_TempsAbs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioButton_TempsAbs.ForeColor = System.Drawing.Color.Black;
            this.RadioButton_TempsAbs.Location = new System.Drawing.Point(24, 24);
            this.RadioButton_TempsAbs.Name = "RadioButton_TempsAbs";
            this.RadioButton_TempsAbs.Size = new System.Drawing.Size(96, 24);
            this.RadioButton_TempsAbs.TabIndex = 4;
            this.RadioButton_TempsAbs.TabStop = true;
            this.RadioButton_TempsAbs.Tag = "TempsAbsolu";
            this.RadioButton_TempsAbs.Text = "Absolue";
            // 
            // GroupBox_Affichage
            // 
            this.GroupBox_Affichage.Controls.Add(this.Button_Couleur);
            this.GroupBox_Affichage.Controls.Add(this.Label_Color);
            this.GroupBox_Affichage.Controls.Add(this.CheckBox_Grid);
            this.GroupBox_Affichage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox_Affichage.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox_Affichage.ForeColor = System.Drawing.Color.MediumBlue;
            this.GroupBox_Affichage.Location = new System.Drawing.Point(284, 274);
            this.GroupBox_Affichage.Name = "GroupBox_Affichage";
            this.GroupBox_Affichage.Size = new System.Drawing.Size(184, 96);
            this.GroupBox_Affichage.TabIndex = 16;
            this.GroupBox_Affichage.TabStop = false;
            this.GroupBox_Affichage.Text = "Affichage";
            // 
            // Button_Couleur
            // 
            this.Button_Couleur.BackColor = System.Drawing.SystemColors.Control;
            this.Button_Couleur.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Button_Couleur.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_Couleur.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Couleur.ForeColor = System.Drawing.Color.Black;
            this.Button_Couleur.Location = new System.Drawing.Point(128, 32);
            this.Button_Couleur.Name = "Button_Couleur";
            this.Button_Couleur.Size = new System.Drawing.Size(40, 20);
            this.Button_Couleur.TabIndex = 8;
            this.Button_Couleur.Tag = "CouleurAxeTemps";
            this.Button_Couleur.UseVisualStyleBackColor = false;
            this.Button_Couleur.Click += new System.EventHandler(this.Button_Couleur_Click);
            // 
            // Label_Color
            // 
            this.Label_Color.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Color.ForeColor = System.Drawing.Color.Black;
            this.Label_Color.Location = new System.Drawing.Point(16, 32);
            this.Label_Color.Name = "Label_Color";
            this.Label_Color.Size = new System.Drawing.Size(104, 23);
            this.Label_Color.TabIndex = 1;
            this.Label_Color.Tag = "CouleurAxeTemps";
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
            this.CheckBox_Grid.Size = new System.Drawing.Size(128, 24);
            this.CheckBox_Grid.TabIndex = 0;
            this.CheckBox_Grid.Tag = "LignesQuadrillageTemps";
            this.CheckBox_Grid.Text = "Quadrillage : ";
            this.CheckBox_Grid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_To
            // 
            this.Label_To.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_To.ForeColor = System.Drawing.Color.Black;
            this.Label_To.Location = new System.Drawing.Point(8, 112);
            this.Label_To.Name = "Label_To";
            this.Label_To.Size = new System.Drawing.Size(88, 23);
            this.Label_To.TabIndex = 3;
            this.Label_To.Tag = "IntervalleTempsFin";
            this.Label_To.Text = "Fin :";
            this.Label_To.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RadioButton_MarkCustom
            // 
            this.RadioButton_MarkCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.RadioButton_MarkCustom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioButton_MarkCustom.ForeColor = System.Drawing.Color.Black;
            this.RadioButton_MarkCustom.Location = new System.Drawing.Point(24, 64);
            this.RadioButton_MarkCustom.Name = "RadioButton_MarkCustom";
            this.RadioButton_MarkCustom.Size = new System.Drawing.Size(96, 24);
            this.RadioButton_MarkCustom.TabIndex = 3;
            this.RadioButton_MarkCustom.Tag = "MarquageTempsDefini";
            this.RadioButton_MarkCustom.Text = "Défini";
            this.RadioButton_MarkCustom.CheckedChanged += new System.EventHandler(this.RadioButton_MarkCustom_CheckedChanged);
            // 
            // GroupBox_Reperes
            // 
            this.GroupBox_Reperes.Controls.Add(this.DomainUpDown_Marks);
            this.GroupBox_Reperes.Controls.Add(this.RadioButton_MarkCustom);
            this.GroupBox_Reperes.Controls.Add(this.RadioButton_MarkAuto);
            this.GroupBox_Reperes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox_Reperes.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox_Reperes.ForeColor = System.Drawing.Color.MediumBlue;
            this.GroupBox_Reperes.Location = new System.Drawing.Point(12, 274);
            this.GroupBox_Reperes.Name = "GroupBox_Reperes";
            this.GroupBox_Reperes.Size = new System.Drawing.Size(256, 96);
            this.GroupBox_Reperes.TabIndex = 13;
            this.GroupBox_Reperes.TabStop = false;
            this.GroupBox_Reperes.Text = "Marquage";
            // 
            // DomainUpDown_Marks
            // 
            this.DomainUpDown_Marks.BackColor = System.Drawing.SystemColors.Window;
            this.DomainUpDown_Marks.Enabled = false;
            this.DomainUpDown_Marks.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DomainUpDown_Marks.ForeColor = System.Drawing.Color.Black;
            this.DomainUpDown_Marks.Location = new System.Drawing.Point(120, 64);
            this.DomainUpDown_Marks.Name = "DomainUpDown_Marks";
            this.DomainUpDown_Marks.ReadOnly = true;
            this.DomainUpDown_Marks.Size = new System.Drawing.Size(112, 20);
            this.DomainUpDown_Marks.TabIndex = 4;
            // 
            // RadioButton_MarkAuto
            // 
            this.RadioButton_MarkAuto.Checked = true;
            this.RadioButton_MarkAuto.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.RadioButton_MarkAuto.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioButton_MarkAuto.ForeColor = System.Drawing.Color.Black;
            this.RadioButton_MarkAuto.Location = new System.Drawing.Point(24, 32);
            this.RadioButton_MarkAuto.Name = "RadioButton_MarkAuto";
            this.RadioButton_MarkAuto.Size = new System.Drawing.Size(128, 24);
            this.RadioButton_MarkAuto.TabIndex = 2;
            this.RadioButton_MarkAuto.TabStop = true;
            this.RadioButton_MarkAuto.Tag = "MarquageTempsAuto";
            this.RadioButton_MarkAuto.Text = "Automatique";
            // 
            // ColorDialogBox
            // 
            this.ColorDialogBox.FullOpen = true;
            // 
            // DateTimePicker_To
            // 
            this.DateTimePicker_To.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateTimePicker_To.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateTimePicker_To.Location = new System.Drawing.Point(104, 112);
            this.DateTimePicker_To.Name = "DateTimePicker_To";
            this.DateTimePicker_To.Size = new System.Drawing.Size(160, 20);
            this.DateTimePicker_To.TabIndex = 1;
            this.DateTimePicker_To.Tag = "IntervalleTempsFin";
            this.DateTimePicker_To.ValueChanged += new System.EventHandler(this.DateTimePicker_To_ValueChanged);
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Button_Cancel.Location = new System.Drawing.Point(313, 381);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.Button_Cancel.TabIndex = 15;
            this.Button_Cancel.Text = "Annuler";
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Button_OK.Location = new System.Drawing.Point(393, 381);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(75, 23);
            this.Button_OK.TabIndex = 14;
            this.Button_OK.Text = "OK";
            // 
            // Label_From
            // 
            this.Label_From.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_From.ForeColor = System.Drawing.Color.Black;
            this.Label_From.Location = new System.Drawing.Point(8, 64);
            this.Label_From.Name = "Label_From";
            this.Label_From.Size = new System.Drawing.Size(88, 23);
            this.Label_From.TabIndex = 2;
            this.Label_From.Tag = "IntervalleTempsDebut";
            this.Label_From.Text = "Début :";
            this.Label_From.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GroupBox_Period
            // 
            this.GroupBox_Period.Controls.Add(this.Label_ToRel);
            this.GroupBox_Period.Controls.Add(this.Label_FromRel);
            this.GroupBox_Period.Controls.Add(this.RadioButton_TempsRel);
            this.GroupBox_Period.Controls.Add(this.RadioButton_TempsAbs);
            this.GroupBox_Period.Controls.Add(this.Label_To);
            this.GroupBox_Period.Controls.Add(this.Label_From);
            this.GroupBox_Period.Controls.Add(this.DateTimePicker_To);
            this.GroupBox_Period.Controls.Add(this.DateTimePicker_From);
            this.GroupBox_Period.Controls.Add(this.Button_Last);
            this.GroupBox_Period.Controls.Add(this.Button_First);
            this.GroupBox_Period.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox_Period.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox_Period.ForeColor = System.Drawing.Color.MediumBlue;
            this.GroupBox_Period.Location = new System.Drawing.Point(12, 98);
            this.GroupBox_Period.Name = "GroupBox_Period";
            this.GroupBox_Period.Size = new System.Drawing.Size(456, 168);
            this.GroupBox_Period.TabIndex = 12;
            this.GroupBox_Period.TabStop = false;
            this.GroupBox_Period.Text = "Période affichée";
            // 
            // DateTimePicker_From
            // 
            this.DateTimePicker_From.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateTimePicker_From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateTimePicker_From.Location = new System.Drawing.Point(104, 64);
            this.DateTimePicker_From.Name = "DateTimePicker_From";
            this.DateTimePicker_From.Size = new System.Drawing.Size(160, 20);
            this.DateTimePicker_From.TabIndex = 0;
            this.DateTimePicker_From.Tag = "IntervalleTempsDebut";
            this.DateTimePicker_From.ValueChanged += new System.EventHandler(this.DateTimePicker_From_ValueChanged);
            // 
            // Button_Last
            // 
            this.Button_Last.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Button_Last.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Last.ForeColor = System.Drawing.Color.Black;
            this.Button_Last.Location = new System.Drawing.Point(272, 112);
            this.Button_Last.Name = "Button_Last";
            this.Button_Last.Size = new System.Drawing.Size(168, 20);
            this.Button_Last.TabIndex = 5;
            this.Button_Last.Tag = "DateDernierPoint";
            this.Button_Last.Text = "Dernier point";
            this.Button_Last.Click += new System.EventHandler(this.Button_Last_Click);
            // 
            // Button_First
            // 
            this.Button_First.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Button_First.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_First.ForeColor = System.Drawing.Color.Black;
            this.Button_First.Location = new System.Drawing.Point(272, 64);
            this.Button_First.Name = "Button_First";
            this.Button_First.Size = new System.Drawing.Size(168, 20);
            this.Button_First.TabIndex = 4;
            this.Button_First.Tag = "DatePremierPoint";
            this.Button_First.Text = "Premier  point";
            this.Button_First.Click += new System.EventHandler(this.Button_First_Click);
            // 
            // pictureBox_Titre
            // 
            this.pictureBox_Titre.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Titre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Titre.BackgroundImage")));
            this.pictureBox_Titre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_Titre.Location = new System.Drawing.Point(24, 10);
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
            this.panel_Titre.Size = new System.Drawing.Size(478, 84);
            this.panel_Titre.TabIndex = 44;
            // 
            // label_Titre
            // 
            this.label_Titre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Titre.BackColor = System.Drawing.Color.Transparent;
            this.label_Titre.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Titre.ForeColor = System.Drawing.Color.Red;
            this.label_Titre.Location = new System.Drawing.Point(8, 10);
            this.label_Titre.Name = "label_Titre";
            this.label_Titre.Size = new System.Drawing.Size(352, 64);
            this.label_Titre.TabIndex = 2;
            this.label_Titre.Text = "Propriétés de l\'axe de temps";
            this.label_Titre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_image
            // 
            this.panel_image.BackColor = System.Drawing.Color.Transparent;
            this.panel_image.BackColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(11)))), ((int)(((byte)(28)))));
            this.panel_image.BackColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(15)))), ((int)(((byte)(20)))));
            this.panel_image.BackColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(7)))), ((int)(((byte)(30)))));
            this.panel_image.BackColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(11)))), ((int)(((byte)(28)))));
            this.panel_image.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_image.BackgroundImage")));
            this.panel_image.BorderInsideColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(205)))), ((int)(((byte)(216)))));
            this.panel_image.BorderNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(70)))), ((int)(((byte)(81)))));
            this.panel_image.Controls.Add(this.pictureBox_Titre);
            this.panel_image.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_image.Location = new System.Drawing.Point(366, 0);
            this.panel_image.Name = "panel_image";
            this.panel_image.Size = new System.Drawing.Size(112, 84);
            this.panel_image.TabIndex = 0;
            // 
            // TimeProperties_Frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(478, 420);
            this.Controls.Add(this.panel_Titre);
            this.Controls.Add(this.GroupBox_Affichage);
            this.Controls.Add(this.GroupBox_Reperes);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.GroupBox_Period);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeProperties_Frm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TimeProperties_Frm";
            this.Load += new System.EventHandler(this.TimeProperties_Frm_Load);
            this.GroupBox_Affichage.ResumeLayout(false);
            this.GroupBox_Reperes.ResumeLayout(false);
            this.GroupBox_Period.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).EndInit();
            this.panel_Titre.ResumeLayout(false);
            this.panel_image.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
