namespace Melredor
{
    partial class FRM_correctionMesure
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_correctionMesure));
            this.BTN_fermer = new System.Windows.Forms.Button();
            this.LBL_Mesure = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.LBL_methode = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.LBL_valeurs = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.CMB_mesure = new System.Windows.Forms.ComboBox();
            this.LBL_coeff = new System.Windows.Forms.Label();
            this.LBL_offset = new System.Windows.Forms.Label();
            this.TXB_coeff = new System.Windows.Forms.TextBox();
            this.TXB_offset = new System.Windows.Forms.TextBox();
            this.RB_1pt = new System.Windows.Forms.RadioButton();
            this.RB_2pts = new System.Windows.Forms.RadioButton();
            this.PNL_1pt = new System.Windows.Forms.Panel();
            this.TXB_offsetF = new System.Windows.Forms.TextBox();
            this.LBL_1ptF = new System.Windows.Forms.Label();
            this.LBL_unite1pt = new System.Windows.Forms.Label();
            this.BTN_valider1pt = new System.Windows.Forms.Button();
            this.NUD_offset = new System.Windows.Forms.NumericUpDown();
            this.LBL_1ptOffset = new System.Windows.Forms.Label();
            this.PNL_2pts = new System.Windows.Forms.Panel();
            this.TXB_ptBasKisF = new System.Windows.Forms.TextBox();
            this.TXB_ptBasEtalF = new System.Windows.Forms.TextBox();
            this.LBL_unite2PointBasF = new System.Windows.Forms.Label();
            this.TXB_ptHautKisF = new System.Windows.Forms.TextBox();
            this.TXB_ptHautEtalF = new System.Windows.Forms.TextBox();
            this.LBL_unite2poinHautF = new System.Windows.Forms.Label();
            this.LBL_unite2ptBas = new System.Windows.Forms.Label();
            this.LBL_unite2ptHaut = new System.Windows.Forms.Label();
            this.BTN_validerCorrection2pts = new System.Windows.Forms.Button();
            this.LBL_kistock = new System.Windows.Forms.Label();
            this.LBL_etalon = new System.Windows.Forms.Label();
            this.NUD_ptBasKis = new System.Windows.Forms.NumericUpDown();
            this.NUD_ptHautKis = new System.Windows.Forms.NumericUpDown();
            this.NUD_ptBasEtal = new System.Windows.Forms.NumericUpDown();
            this.LBL_pointBas = new System.Windows.Forms.Label();
            this.NUD_ptHautEtal = new System.Windows.Forms.NumericUpDown();
            this.LBL_ptHaut = new System.Windows.Forms.Label();
            this.BTN_retourConfigUsine = new System.Windows.Forms.Button();
            this.CTRL_entete = new Melredor.Controles.CTRL_entete();
            this.PNL_1pt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_offset)).BeginInit();
            this.PNL_2pts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ptBasKis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ptHautKis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ptBasEtal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ptHautEtal)).BeginInit();
            this.SuspendLayout();
            // 
            // BTN_fermer
            // 
            this.BTN_fermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_fermer.Location = new System.Drawing.Point(348, 448);
            this.BTN_fermer.Name = "BTN_fermer";
            this.BTN_fermer.Size = new System.Drawing.Size(75, 23);
            this.BTN_fermer.TabIndex = 0;
            this.BTN_fermer.Text = "Fermer";
            this.BTN_fermer.UseVisualStyleBackColor = true;
            this.BTN_fermer.Click += new System.EventHandler(this.BTN_fermer_Click);
            // 
            // LBL_Mesure
            // 
            this.LBL_Mesure.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_Mesure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_Mesure.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Mesure.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_Mesure.EpaisseurLigne = 2;
            this.LBL_Mesure.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.LBL_Mesure.ForeColor = System.Drawing.Color.Gray;
            this.LBL_Mesure.Location = new System.Drawing.Point(6, 78);
            this.LBL_Mesure.Name = "LBL_Mesure";
            this.LBL_Mesure.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_Mesure.Size = new System.Drawing.Size(417, 25);
            this.LBL_Mesure.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_Mesure.TabIndex = 66;
            this.LBL_Mesure.Text = "Mesures";
            // 
            // LBL_methode
            // 
            this.LBL_methode.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_methode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_methode.BackColor = System.Drawing.Color.Transparent;
            this.LBL_methode.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_methode.EpaisseurLigne = 2;
            this.LBL_methode.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.LBL_methode.ForeColor = System.Drawing.Color.Gray;
            this.LBL_methode.Location = new System.Drawing.Point(6, 196);
            this.LBL_methode.Name = "LBL_methode";
            this.LBL_methode.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_methode.Size = new System.Drawing.Size(417, 25);
            this.LBL_methode.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_methode.TabIndex = 67;
            this.LBL_methode.Text = "Méthode de correction";
            // 
            // LBL_valeurs
            // 
            this.LBL_valeurs.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_valeurs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_valeurs.BackColor = System.Drawing.Color.Transparent;
            this.LBL_valeurs.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_valeurs.EpaisseurLigne = 2;
            this.LBL_valeurs.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.LBL_valeurs.ForeColor = System.Drawing.Color.Gray;
            this.LBL_valeurs.Location = new System.Drawing.Point(6, 261);
            this.LBL_valeurs.Name = "LBL_valeurs";
            this.LBL_valeurs.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_valeurs.Size = new System.Drawing.Size(417, 25);
            this.LBL_valeurs.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_valeurs.TabIndex = 68;
            this.LBL_valeurs.Text = "Valeurs";
            // 
            // CMB_mesure
            // 
            this.CMB_mesure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_mesure.FormattingEnabled = true;
            this.CMB_mesure.Location = new System.Drawing.Point(77, 109);
            this.CMB_mesure.Name = "CMB_mesure";
            this.CMB_mesure.Size = new System.Drawing.Size(280, 21);
            this.CMB_mesure.TabIndex = 69;
            this.CMB_mesure.SelectedIndexChanged += new System.EventHandler(this.CMB_mesure_SelectedIndexChanged);
            // 
            // LBL_coeff
            // 
            this.LBL_coeff.Location = new System.Drawing.Point(74, 133);
            this.LBL_coeff.Name = "LBL_coeff";
            this.LBL_coeff.Size = new System.Drawing.Size(52, 20);
            this.LBL_coeff.TabIndex = 70;
            this.LBL_coeff.Text = "Coeff :";
            this.LBL_coeff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_offset
            // 
            this.LBL_offset.Location = new System.Drawing.Point(213, 133);
            this.LBL_offset.Name = "LBL_offset";
            this.LBL_offset.Size = new System.Drawing.Size(52, 20);
            this.LBL_offset.TabIndex = 71;
            this.LBL_offset.Text = "Offset :";
            this.LBL_offset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXB_coeff
            // 
            this.TXB_coeff.BackColor = System.Drawing.SystemColors.Control;
            this.TXB_coeff.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_coeff.ForeColor = System.Drawing.Color.Black;
            this.TXB_coeff.Location = new System.Drawing.Point(132, 137);
            this.TXB_coeff.Name = "TXB_coeff";
            this.TXB_coeff.ReadOnly = true;
            this.TXB_coeff.Size = new System.Drawing.Size(78, 13);
            this.TXB_coeff.TabIndex = 72;
            // 
            // TXB_offset
            // 
            this.TXB_offset.BackColor = System.Drawing.SystemColors.Control;
            this.TXB_offset.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_offset.ForeColor = System.Drawing.Color.Black;
            this.TXB_offset.Location = new System.Drawing.Point(269, 137);
            this.TXB_offset.Multiline = true;
            this.TXB_offset.Name = "TXB_offset";
            this.TXB_offset.ReadOnly = true;
            this.TXB_offset.Size = new System.Drawing.Size(78, 26);
            this.TXB_offset.TabIndex = 73;
            // 
            // RB_1pt
            // 
            this.RB_1pt.AutoSize = true;
            this.RB_1pt.Checked = true;
            this.RB_1pt.Location = new System.Drawing.Point(118, 230);
            this.RB_1pt.Name = "RB_1pt";
            this.RB_1pt.Size = new System.Drawing.Size(57, 17);
            this.RB_1pt.TabIndex = 74;
            this.RB_1pt.TabStop = true;
            this.RB_1pt.Text = "1 point";
            this.RB_1pt.UseVisualStyleBackColor = true;
            this.RB_1pt.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
            // 
            // RB_2pts
            // 
            this.RB_2pts.AutoSize = true;
            this.RB_2pts.Location = new System.Drawing.Point(226, 230);
            this.RB_2pts.Name = "RB_2pts";
            this.RB_2pts.Size = new System.Drawing.Size(62, 17);
            this.RB_2pts.TabIndex = 75;
            this.RB_2pts.Text = "2 points";
            this.RB_2pts.UseVisualStyleBackColor = true;
            this.RB_2pts.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
            // 
            // PNL_1pt
            // 
            this.PNL_1pt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_1pt.Controls.Add(this.TXB_offsetF);
            this.PNL_1pt.Controls.Add(this.LBL_1ptF);
            this.PNL_1pt.Controls.Add(this.LBL_unite1pt);
            this.PNL_1pt.Controls.Add(this.BTN_valider1pt);
            this.PNL_1pt.Controls.Add(this.NUD_offset);
            this.PNL_1pt.Controls.Add(this.LBL_1ptOffset);
            this.PNL_1pt.Location = new System.Drawing.Point(29, 290);
            this.PNL_1pt.Name = "PNL_1pt";
            this.PNL_1pt.Size = new System.Drawing.Size(370, 150);
            this.PNL_1pt.TabIndex = 76;
            // 
            // TXB_offsetF
            // 
            this.TXB_offsetF.Location = new System.Drawing.Point(84, 36);
            this.TXB_offsetF.Name = "TXB_offsetF";
            this.TXB_offsetF.ReadOnly = true;
            this.TXB_offsetF.Size = new System.Drawing.Size(149, 20);
            this.TXB_offsetF.TabIndex = 83;
            this.TXB_offsetF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LBL_1ptF
            // 
            this.LBL_1ptF.AutoSize = true;
            this.LBL_1ptF.Location = new System.Drawing.Point(239, 40);
            this.LBL_1ptF.Name = "LBL_1ptF";
            this.LBL_1ptF.Size = new System.Drawing.Size(17, 13);
            this.LBL_1ptF.TabIndex = 82;
            this.LBL_1ptF.Text = "°F";
            this.LBL_1ptF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_unite1pt
            // 
            this.LBL_unite1pt.AutoSize = true;
            this.LBL_unite1pt.Location = new System.Drawing.Point(239, 18);
            this.LBL_unite1pt.Name = "LBL_unite1pt";
            this.LBL_unite1pt.Size = new System.Drawing.Size(0, 13);
            this.LBL_unite1pt.TabIndex = 80;
            this.LBL_unite1pt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BTN_valider1pt
            // 
            this.BTN_valider1pt.Location = new System.Drawing.Point(82, 63);
            this.BTN_valider1pt.Name = "BTN_valider1pt";
            this.BTN_valider1pt.Size = new System.Drawing.Size(151, 23);
            this.BTN_valider1pt.TabIndex = 79;
            this.BTN_valider1pt.Text = "Valider correction";
            this.BTN_valider1pt.UseVisualStyleBackColor = true;
            this.BTN_valider1pt.Click += new System.EventHandler(this.BTN_valider1pt_Click);
            // 
            // NUD_offset
            // 
            this.NUD_offset.DecimalPlaces = 2;
            this.NUD_offset.Location = new System.Drawing.Point(84, 14);
            this.NUD_offset.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NUD_offset.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.NUD_offset.Name = "NUD_offset";
            this.NUD_offset.Size = new System.Drawing.Size(149, 20);
            this.NUD_offset.TabIndex = 72;
            this.NUD_offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_offset.ValueChanged += new System.EventHandler(this.NUD_offset_ValueChanged);
            this.NUD_offset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NUD_keyPress);
            // 
            // LBL_1ptOffset
            // 
            this.LBL_1ptOffset.Location = new System.Drawing.Point(24, 14);
            this.LBL_1ptOffset.Name = "LBL_1ptOffset";
            this.LBL_1ptOffset.Size = new System.Drawing.Size(52, 20);
            this.LBL_1ptOffset.TabIndex = 71;
            this.LBL_1ptOffset.Text = "Offset :";
            this.LBL_1ptOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_2pts
            // 
            this.PNL_2pts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_2pts.Controls.Add(this.TXB_ptBasKisF);
            this.PNL_2pts.Controls.Add(this.TXB_ptBasEtalF);
            this.PNL_2pts.Controls.Add(this.LBL_unite2PointBasF);
            this.PNL_2pts.Controls.Add(this.TXB_ptHautKisF);
            this.PNL_2pts.Controls.Add(this.TXB_ptHautEtalF);
            this.PNL_2pts.Controls.Add(this.LBL_unite2poinHautF);
            this.PNL_2pts.Controls.Add(this.LBL_unite2ptBas);
            this.PNL_2pts.Controls.Add(this.LBL_unite2ptHaut);
            this.PNL_2pts.Controls.Add(this.BTN_validerCorrection2pts);
            this.PNL_2pts.Controls.Add(this.LBL_kistock);
            this.PNL_2pts.Controls.Add(this.LBL_etalon);
            this.PNL_2pts.Controls.Add(this.NUD_ptBasKis);
            this.PNL_2pts.Controls.Add(this.NUD_ptHautKis);
            this.PNL_2pts.Controls.Add(this.NUD_ptBasEtal);
            this.PNL_2pts.Controls.Add(this.LBL_pointBas);
            this.PNL_2pts.Controls.Add(this.NUD_ptHautEtal);
            this.PNL_2pts.Controls.Add(this.LBL_ptHaut);
            this.PNL_2pts.Location = new System.Drawing.Point(29, 290);
            this.PNL_2pts.Name = "PNL_2pts";
            this.PNL_2pts.Size = new System.Drawing.Size(370, 150);
            this.PNL_2pts.TabIndex = 77;
            // 
            // TXB_ptBasKisF
            // 
            this.TXB_ptBasKisF.Location = new System.Drawing.Point(208, 98);
            this.TXB_ptBasKisF.Name = "TXB_ptBasKisF";
            this.TXB_ptBasKisF.ReadOnly = true;
            this.TXB_ptBasKisF.Size = new System.Drawing.Size(120, 20);
            this.TXB_ptBasKisF.TabIndex = 90;
            this.TXB_ptBasKisF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TXB_ptBasEtalF
            // 
            this.TXB_ptBasEtalF.Location = new System.Drawing.Point(82, 98);
            this.TXB_ptBasEtalF.Name = "TXB_ptBasEtalF";
            this.TXB_ptBasEtalF.ReadOnly = true;
            this.TXB_ptBasEtalF.Size = new System.Drawing.Size(120, 20);
            this.TXB_ptBasEtalF.TabIndex = 89;
            this.TXB_ptBasEtalF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LBL_unite2PointBasF
            // 
            this.LBL_unite2PointBasF.AutoSize = true;
            this.LBL_unite2PointBasF.Location = new System.Drawing.Point(334, 102);
            this.LBL_unite2PointBasF.Name = "LBL_unite2PointBasF";
            this.LBL_unite2PointBasF.Size = new System.Drawing.Size(17, 13);
            this.LBL_unite2PointBasF.TabIndex = 88;
            this.LBL_unite2PointBasF.Text = "°F";
            this.LBL_unite2PointBasF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXB_ptHautKisF
            // 
            this.TXB_ptHautKisF.Location = new System.Drawing.Point(208, 51);
            this.TXB_ptHautKisF.Name = "TXB_ptHautKisF";
            this.TXB_ptHautKisF.ReadOnly = true;
            this.TXB_ptHautKisF.Size = new System.Drawing.Size(120, 20);
            this.TXB_ptHautKisF.TabIndex = 87;
            this.TXB_ptHautKisF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TXB_ptHautEtalF
            // 
            this.TXB_ptHautEtalF.Location = new System.Drawing.Point(82, 51);
            this.TXB_ptHautEtalF.Name = "TXB_ptHautEtalF";
            this.TXB_ptHautEtalF.ReadOnly = true;
            this.TXB_ptHautEtalF.Size = new System.Drawing.Size(120, 20);
            this.TXB_ptHautEtalF.TabIndex = 86;
            this.TXB_ptHautEtalF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LBL_unite2poinHautF
            // 
            this.LBL_unite2poinHautF.AutoSize = true;
            this.LBL_unite2poinHautF.Location = new System.Drawing.Point(334, 55);
            this.LBL_unite2poinHautF.Name = "LBL_unite2poinHautF";
            this.LBL_unite2poinHautF.Size = new System.Drawing.Size(17, 13);
            this.LBL_unite2poinHautF.TabIndex = 85;
            this.LBL_unite2poinHautF.Text = "°F";
            this.LBL_unite2poinHautF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_unite2ptBas
            // 
            this.LBL_unite2ptBas.AutoSize = true;
            this.LBL_unite2ptBas.Location = new System.Drawing.Point(334, 79);
            this.LBL_unite2ptBas.Name = "LBL_unite2ptBas";
            this.LBL_unite2ptBas.Size = new System.Drawing.Size(0, 13);
            this.LBL_unite2ptBas.TabIndex = 82;
            this.LBL_unite2ptBas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_unite2ptHaut
            // 
            this.LBL_unite2ptHaut.AutoSize = true;
            this.LBL_unite2ptHaut.Location = new System.Drawing.Point(334, 33);
            this.LBL_unite2ptHaut.Name = "LBL_unite2ptHaut";
            this.LBL_unite2ptHaut.Size = new System.Drawing.Size(0, 13);
            this.LBL_unite2ptHaut.TabIndex = 81;
            this.LBL_unite2ptHaut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BTN_validerCorrection2pts
            // 
            this.BTN_validerCorrection2pts.Location = new System.Drawing.Point(82, 123);
            this.BTN_validerCorrection2pts.Name = "BTN_validerCorrection2pts";
            this.BTN_validerCorrection2pts.Size = new System.Drawing.Size(246, 23);
            this.BTN_validerCorrection2pts.TabIndex = 78;
            this.BTN_validerCorrection2pts.Text = "Valider correction";
            this.BTN_validerCorrection2pts.UseVisualStyleBackColor = true;
            this.BTN_validerCorrection2pts.Click += new System.EventHandler(this.BTN_validerCorrection2pts_Click);
            // 
            // LBL_kistock
            // 
            this.LBL_kistock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_kistock.Location = new System.Drawing.Point(208, 6);
            this.LBL_kistock.Name = "LBL_kistock";
            this.LBL_kistock.Size = new System.Drawing.Size(104, 20);
            this.LBL_kistock.TabIndex = 78;
            this.LBL_kistock.Text = "Kistock";
            this.LBL_kistock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LBL_etalon
            // 
            this.LBL_etalon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_etalon.Location = new System.Drawing.Point(82, 6);
            this.LBL_etalon.Name = "LBL_etalon";
            this.LBL_etalon.Size = new System.Drawing.Size(104, 20);
            this.LBL_etalon.TabIndex = 77;
            this.LBL_etalon.Text = "Etalon";
            this.LBL_etalon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NUD_ptBasKis
            // 
            this.NUD_ptBasKis.DecimalPlaces = 2;
            this.NUD_ptBasKis.Location = new System.Drawing.Point(208, 76);
            this.NUD_ptBasKis.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NUD_ptBasKis.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.NUD_ptBasKis.Name = "NUD_ptBasKis";
            this.NUD_ptBasKis.Size = new System.Drawing.Size(120, 20);
            this.NUD_ptBasKis.TabIndex = 76;
            this.NUD_ptBasKis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_ptBasKis.ValueChanged += new System.EventHandler(this.NUD_ptBasKis_ValueChanged);
            this.NUD_ptBasKis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NUD_keyPress);
            // 
            // NUD_ptHautKis
            // 
            this.NUD_ptHautKis.DecimalPlaces = 2;
            this.NUD_ptHautKis.Location = new System.Drawing.Point(208, 29);
            this.NUD_ptHautKis.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NUD_ptHautKis.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.NUD_ptHautKis.Name = "NUD_ptHautKis";
            this.NUD_ptHautKis.Size = new System.Drawing.Size(120, 20);
            this.NUD_ptHautKis.TabIndex = 75;
            this.NUD_ptHautKis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_ptHautKis.ValueChanged += new System.EventHandler(this.NUD_ptHautKis_ValueChanged);
            this.NUD_ptHautKis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NUD_keyPress);
            // 
            // NUD_ptBasEtal
            // 
            this.NUD_ptBasEtal.DecimalPlaces = 2;
            this.NUD_ptBasEtal.Location = new System.Drawing.Point(82, 76);
            this.NUD_ptBasEtal.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NUD_ptBasEtal.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.NUD_ptBasEtal.Name = "NUD_ptBasEtal";
            this.NUD_ptBasEtal.Size = new System.Drawing.Size(120, 20);
            this.NUD_ptBasEtal.TabIndex = 74;
            this.NUD_ptBasEtal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_ptBasEtal.ValueChanged += new System.EventHandler(this.NUD_ptBasEtal_ValueChanged);
            this.NUD_ptBasEtal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NUD_keyPress);
            // 
            // LBL_pointBas
            // 
            this.LBL_pointBas.Location = new System.Drawing.Point(3, 74);
            this.LBL_pointBas.Name = "LBL_pointBas";
            this.LBL_pointBas.Size = new System.Drawing.Size(73, 20);
            this.LBL_pointBas.TabIndex = 73;
            this.LBL_pointBas.Text = "Point bas :";
            this.LBL_pointBas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NUD_ptHautEtal
            // 
            this.NUD_ptHautEtal.DecimalPlaces = 2;
            this.NUD_ptHautEtal.Location = new System.Drawing.Point(82, 29);
            this.NUD_ptHautEtal.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NUD_ptHautEtal.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.NUD_ptHautEtal.Name = "NUD_ptHautEtal";
            this.NUD_ptHautEtal.Size = new System.Drawing.Size(120, 20);
            this.NUD_ptHautEtal.TabIndex = 72;
            this.NUD_ptHautEtal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_ptHautEtal.ValueChanged += new System.EventHandler(this.NUD_ptHautEtal_ValueChanged);
            this.NUD_ptHautEtal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NUD_keyPress);
            // 
            // LBL_ptHaut
            // 
            this.LBL_ptHaut.Location = new System.Drawing.Point(3, 29);
            this.LBL_ptHaut.Name = "LBL_ptHaut";
            this.LBL_ptHaut.Size = new System.Drawing.Size(73, 20);
            this.LBL_ptHaut.TabIndex = 71;
            this.LBL_ptHaut.Text = "Point haut :";
            this.LBL_ptHaut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BTN_retourConfigUsine
            // 
            this.BTN_retourConfigUsine.Location = new System.Drawing.Point(134, 165);
            this.BTN_retourConfigUsine.Name = "BTN_retourConfigUsine";
            this.BTN_retourConfigUsine.Size = new System.Drawing.Size(151, 23);
            this.BTN_retourConfigUsine.TabIndex = 80;
            this.BTN_retourConfigUsine.Text = "Retour configuration usine";
            this.BTN_retourConfigUsine.UseVisualStyleBackColor = true;
            this.BTN_retourConfigUsine.Visible = false;
            this.BTN_retourConfigUsine.Click += new System.EventHandler(this.BTN_retourConfigUsine_Click);
            // 
            // CTRL_entete
            // 
            this.CTRL_entete.Dock = System.Windows.Forms.DockStyle.Top;
            this.CTRL_entete.Image = null;
            this.CTRL_entete.Location = new System.Drawing.Point(0, 0);
            this.CTRL_entete.Name = "CTRL_entete";
            this.CTRL_entete.Size = new System.Drawing.Size(435, 72);
            this.CTRL_entete.TabIndex = 81;
            this.CTRL_entete.Texte = "Options de l'application";
            // 
            // FRM_correctionMesure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 483);
            this.Controls.Add(this.CTRL_entete);
            this.Controls.Add(this.BTN_retourConfigUsine);
            this.Controls.Add(this.RB_2pts);
            this.Controls.Add(this.RB_1pt);
            this.Controls.Add(this.TXB_offset);
            this.Controls.Add(this.TXB_coeff);
            this.Controls.Add(this.LBL_offset);
            this.Controls.Add(this.LBL_coeff);
            this.Controls.Add(this.CMB_mesure);
            this.Controls.Add(this.LBL_valeurs);
            this.Controls.Add(this.LBL_methode);
            this.Controls.Add(this.LBL_Mesure);
            this.Controls.Add(this.BTN_fermer);
            this.Controls.Add(this.PNL_2pts);
            this.Controls.Add(this.PNL_1pt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_correctionMesure";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Correction mesure";
            this.PNL_1pt.ResumeLayout(false);
            this.PNL_1pt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_offset)).EndInit();
            this.PNL_2pts.ResumeLayout(false);
            this.PNL_2pts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ptBasKis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ptHautKis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ptBasEtal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ptHautEtal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BTN_fermer;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_Mesure;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_methode;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_valeurs;
        private System.Windows.Forms.ComboBox CMB_mesure;
        private System.Windows.Forms.Label LBL_coeff;
        private System.Windows.Forms.Label LBL_offset;
        private System.Windows.Forms.TextBox TXB_offset;
        private System.Windows.Forms.RadioButton RB_1pt;
        private System.Windows.Forms.RadioButton RB_2pts;
        private System.Windows.Forms.Panel PNL_1pt;
        private System.Windows.Forms.NumericUpDown NUD_offset;
        private System.Windows.Forms.Label LBL_1ptOffset;
        private System.Windows.Forms.Panel PNL_2pts;
        private System.Windows.Forms.NumericUpDown NUD_ptHautEtal;
        private System.Windows.Forms.Label LBL_ptHaut;
        private System.Windows.Forms.Label LBL_pointBas;
        private System.Windows.Forms.Label LBL_kistock;
        private System.Windows.Forms.Label LBL_etalon;
        private System.Windows.Forms.NumericUpDown NUD_ptBasKis;
        private System.Windows.Forms.NumericUpDown NUD_ptHautKis;
        private System.Windows.Forms.NumericUpDown NUD_ptBasEtal;
        private System.Windows.Forms.Button BTN_valider1pt;
        private System.Windows.Forms.Button BTN_validerCorrection2pts;
        private System.Windows.Forms.TextBox TXB_coeff;
        private System.Windows.Forms.Button BTN_retourConfigUsine;
        private System.Windows.Forms.Label LBL_unite1pt;
        private System.Windows.Forms.Label LBL_unite2ptBas;
        private System.Windows.Forms.Label LBL_unite2ptHaut;
        private Melredor.Controles.CTRL_entete CTRL_entete;
        private System.Windows.Forms.TextBox TXB_offsetF;
        private System.Windows.Forms.Label LBL_1ptF;
        private System.Windows.Forms.TextBox TXB_ptBasKisF;
        private System.Windows.Forms.TextBox TXB_ptBasEtalF;
        private System.Windows.Forms.Label LBL_unite2PointBasF;
        private System.Windows.Forms.TextBox TXB_ptHautKisF;
        private System.Windows.Forms.TextBox TXB_ptHautEtalF;
        private System.Windows.Forms.Label LBL_unite2poinHautF;
    }
}
