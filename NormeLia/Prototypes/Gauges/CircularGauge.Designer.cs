namespace NormeLia.Prototypes.Gauges
{
    partial class CircularGauge
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Default Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CircularGauge
            // 
            this.AfficherSeuil1 = false;
            this.AfficherSeuil2 = false;
            this.AfficherTitre = true;
            this.AngleAffichageTotal = 90F;
            this.AngleDepart = 180F;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Decimales = 1;
            this.EnableTransparentBackground = true;
            this.Name = "CircularGauge";
            this.NombreMarquages = 4;
            this.PoliceMarquages = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PoliceTitre = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PoliceValeur = new System.Drawing.Font("Consolas", 10F);
            this.Size = new System.Drawing.Size(200, 200);
            this.SousDivisions = 4;
            this.TexteTitre = "Jauge 90°C";
            this.TracerSeuil1 = false;
            this.TracerSeuil2 = false;
            this.TracerZoneAlarme = false;
            this.TracerZoneNormale = false;
            this.UniteTexte = "°C";
            this.ValeurDepart = -20F;
            this.ValeurFin = 40F;
            this.ValeurSeuil1 = 2F;
            this.ValeurSeuil2 = 8F;
            this.ResumeLayout(false);

        }
        #endregion

    }
}
