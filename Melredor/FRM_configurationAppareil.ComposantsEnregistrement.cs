/*
 * Sets layout, fonts and starting states for the device-configuration controls, and attaches their
 * change and click handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;



namespace Melredor
{
    public partial class FRM_configurationAppareil : Form, FenetreMelredor
    {
        private void InitializeComponentPart2()
        {
            this.PB_warningBluetooth.Name = "PB_warningBluetooth";
            this.PB_warningBluetooth.Size = new System.Drawing.Size(18, 18);
            this.PB_warningBluetooth.TabIndex = 27;
            this.PB_warningBluetooth.TabStop = false;
            // 
            // LBL_codeBlue
            // 
            this.LBL_codeBlue.Font = new System.Drawing.Font("Arial", 8F);
            this.LBL_codeBlue.Location = new System.Drawing.Point(188, 51);
            this.LBL_codeBlue.Name = "LBL_codeBlue";
            this.LBL_codeBlue.Size = new System.Drawing.Size(65, 23);
            this.LBL_codeBlue.TabIndex = 26;
            this.LBL_codeBlue.Text = "Code :";
            this.LBL_codeBlue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_bluetoothProteger
            // 
            this.LBL_bluetoothProteger.Font = new System.Drawing.Font("Arial", 8F);
            this.LBL_bluetoothProteger.Location = new System.Drawing.Point(2, 51);
            this.LBL_bluetoothProteger.Name = "LBL_bluetoothProteger";
            this.LBL_bluetoothProteger.Size = new System.Drawing.Size(109, 23);
            this.LBL_bluetoothProteger.TabIndex = 21;
            this.LBL_bluetoothProteger.Text = "Protégé :";
            this.LBL_bluetoothProteger.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_activerBluetooth
            // 
            this.LBL_activerBluetooth.Font = new System.Drawing.Font("Arial", 8F);
            this.LBL_activerBluetooth.Location = new System.Drawing.Point(2, 28);
            this.LBL_activerBluetooth.Name = "LBL_activerBluetooth";
            this.LBL_activerBluetooth.Size = new System.Drawing.Size(109, 23);
            this.LBL_activerBluetooth.TabIndex = 20;
            this.LBL_activerBluetooth.Text = "Activer :";
            this.LBL_activerBluetooth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_titreBluetooth
            // 
            this.LBL_titreBluetooth.AutoSize = true;
            this.LBL_titreBluetooth.BackColor = System.Drawing.Color.Transparent;
            this.LBL_titreBluetooth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.LBL_titreBluetooth.ForeColor = System.Drawing.Color.Black;
            this.LBL_titreBluetooth.Location = new System.Drawing.Point(7, 9);
            this.LBL_titreBluetooth.Name = "LBL_titreBluetooth";
            this.LBL_titreBluetooth.Size = new System.Drawing.Size(82, 18);
            this.LBL_titreBluetooth.TabIndex = 12;
            this.LBL_titreBluetooth.Text = "Bluetooth";
            // 
            // SW_activeBluetooth
            // 
            this.SW_activeBluetooth.ActiverClick = true;
            this.SW_activeBluetooth.BackColor = System.Drawing.Color.Transparent;
            this.SW_activeBluetooth.CouleurBoutonOFFBas = System.Drawing.Color.Gray;
            this.SW_activeBluetooth.CouleurBoutonOFFHaut = System.Drawing.Color.LightGray;
            this.SW_activeBluetooth.CouleurBoutonONBas = System.Drawing.Color.Gray;
            this.SW_activeBluetooth.CouleurBoutonONHaut = System.Drawing.Color.LightGray;
            this.SW_activeBluetooth.CouleurFondOFFBas = System.Drawing.Color.White;
            this.SW_activeBluetooth.CouleurFondOFFHaut = System.Drawing.Color.White;
            this.SW_activeBluetooth.CouleurFondONBas = System.Drawing.Color.White;
            this.SW_activeBluetooth.CouleurFondONHaut = System.Drawing.Color.White;
            this.SW_activeBluetooth.CouleurTexteOFF = System.Drawing.Color.White;
            this.SW_activeBluetooth.CouleurTexteON = System.Drawing.Color.Black;
            this.SW_activeBluetooth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SW_activeBluetooth.EspacementExterieur = 0;
            this.SW_activeBluetooth.EspacementInterieur = 0;
            this.SW_activeBluetooth.EspacementTraitCentral = 2;
            this.SW_activeBluetooth.Etat = true;
            this.SW_activeBluetooth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SW_activeBluetooth.IntensiteOblique = ((byte)(5));
            this.SW_activeBluetooth.LargeurBouton = 35;
            this.SW_activeBluetooth.LargeurBoutonAutomatique = true;
            this.SW_activeBluetooth.Location = new System.Drawing.Point(116, 31);
            this.SW_activeBluetooth.Name = "SW_activeBluetooth";
            this.SW_activeBluetooth.PositionTexteEtatActuel = SOFT_DESIGNUI.Switch.Switch.PositionTexte.Right;
            this.SW_activeBluetooth.PositionTexteEtatInverse = SOFT_DESIGNUI.Switch.Switch.PositionTexte.Left;
            this.SW_activeBluetooth.RayonArc = ((byte)(0));
            this.SW_activeBluetooth.Size = new System.Drawing.Size(70, 17);
            this.SW_activeBluetooth.TabIndex = 18;
            this.SW_activeBluetooth.Text = "switch1";
            this.SW_activeBluetooth.TexteOFF = "OFF";
            this.SW_activeBluetooth.TexteON = "ON";
            this.SW_activeBluetooth.TransparenceTexteEtatInverse = ((byte)(50));
            this.SW_activeBluetooth.Click += new System.EventHandler(this.SW_activeBluetooth_Click);
            // 
            // SW_protegerBluetooth
            // 
            this.SW_protegerBluetooth.ActiverClick = true;
            this.SW_protegerBluetooth.BackColor = System.Drawing.Color.Transparent;
            this.SW_protegerBluetooth.CouleurBoutonOFFBas = System.Drawing.Color.Gray;
            this.SW_protegerBluetooth.CouleurBoutonOFFHaut = System.Drawing.Color.LightGray;
            this.SW_protegerBluetooth.CouleurBoutonONBas = System.Drawing.Color.Gray;
            this.SW_protegerBluetooth.CouleurBoutonONHaut = System.Drawing.Color.LightGray;
            this.SW_protegerBluetooth.CouleurFondOFFBas = System.Drawing.Color.White;
            this.SW_protegerBluetooth.CouleurFondOFFHaut = System.Drawing.Color.White;
            this.SW_protegerBluetooth.CouleurFondONBas = System.Drawing.Color.White;
            this.SW_protegerBluetooth.CouleurFondONHaut = System.Drawing.Color.White;
            this.SW_protegerBluetooth.CouleurTexteOFF = System.Drawing.Color.White;
            this.SW_protegerBluetooth.CouleurTexteON = System.Drawing.Color.Black;
            this.SW_protegerBluetooth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SW_protegerBluetooth.EspacementExterieur = 0;
            this.SW_protegerBluetooth.EspacementInterieur = 0;
            this.SW_protegerBluetooth.EspacementTraitCentral = 2;
            this.SW_protegerBluetooth.Etat = false;
            this.SW_protegerBluetooth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SW_protegerBluetooth.IntensiteOblique = ((byte)(5));
            this.SW_protegerBluetooth.LargeurBouton = 35;
            this.SW_protegerBluetooth.LargeurBoutonAutomatique = true;
            this.SW_protegerBluetooth.Location = new System.Drawing.Point(116, 54);
            this.SW_protegerBluetooth.Name = "SW_protegerBluetooth";
            this.SW_protegerBluetooth.PositionTexteEtatActuel = SOFT_DESIGNUI.Switch.Switch.PositionTexte.Right;
            this.SW_protegerBluetooth.PositionTexteEtatInverse = SOFT_DESIGNUI.Switch.Switch.PositionTexte.Left;
            this.SW_protegerBluetooth.RayonArc = ((byte)(0));
            this.SW_protegerBluetooth.Size = new System.Drawing.Size(70, 17);
            this.SW_protegerBluetooth.TabIndex = 19;
            this.SW_protegerBluetooth.Text = "switch1";
            this.SW_protegerBluetooth.TexteOFF = "OFF";
            this.SW_protegerBluetooth.TexteON = "ON";
            this.SW_protegerBluetooth.TransparenceTexteEtatInverse = ((byte)(50));
            this.SW_protegerBluetooth.Click += new System.EventHandler(this.SW_protegerBluetooth_Click);
            // 
            // PNL_affichage
            // 
            this.PNL_affichage.BackColor = System.Drawing.Color.Transparent;
            this.PNL_affichage.Controls.Add(this.PB_aideAffichage);
            this.PNL_affichage.Controls.Add(this.LBL_protege);
            this.PNL_affichage.Controls.Add(this.SW_protege);
            this.PNL_affichage.Controls.Add(this.LBL_active);
            this.PNL_affichage.Controls.Add(this.LBL_affichageTitre);
            this.PNL_affichage.Controls.Add(this.SW_affichage);
            this.PNL_affichage.Location = new System.Drawing.Point(8, 6);
            this.PNL_affichage.Name = "PNL_affichage";
            this.PNL_affichage.Size = new System.Drawing.Size(165, 73);
            this.PNL_affichage.TabIndex = 61;
            // 
            // PB_aideAffichage
            // 
            this.PB_aideAffichage.Location = new System.Drawing.Point(145, 9);
            this.PB_aideAffichage.Name = "PB_aideAffichage";
            this.PB_aideAffichage.Size = new System.Drawing.Size(16, 16);
            this.PB_aideAffichage.TabIndex = 63;
            this.PB_aideAffichage.TabStop = false;
            // 
            // LBL_protege
            // 
            this.LBL_protege.Font = new System.Drawing.Font("Arial", 8F);
            this.LBL_protege.Location = new System.Drawing.Point(14, 51);
            this.LBL_protege.Name = "LBL_protege";
            this.LBL_protege.Size = new System.Drawing.Size(71, 23);
            this.LBL_protege.TabIndex = 23;
            this.LBL_protege.Text = "Protégé :";
            this.LBL_protege.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SW_protege
            // 
            this.SW_protege.ActiverClick = true;
            this.SW_protege.BackColor = System.Drawing.Color.Transparent;
            this.SW_protege.CouleurBoutonOFFBas = System.Drawing.Color.Gray;
            this.SW_protege.CouleurBoutonOFFHaut = System.Drawing.Color.LightGray;
            this.SW_protege.CouleurBoutonONBas = System.Drawing.Color.Gray;
            this.SW_protege.CouleurBoutonONHaut = System.Drawing.Color.LightGray;
            this.SW_protege.CouleurFondOFFBas = System.Drawing.Color.White;
            this.SW_protege.CouleurFondOFFHaut = System.Drawing.Color.White;
            this.SW_protege.CouleurFondONBas = System.Drawing.Color.White;
            this.SW_protege.CouleurFondONHaut = System.Drawing.Color.White;
            this.SW_protege.CouleurTexteOFF = System.Drawing.Color.White;
            this.SW_protege.CouleurTexteON = System.Drawing.Color.Black;
            this.SW_protege.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SW_protege.EspacementExterieur = 0;
            this.SW_protege.EspacementInterieur = 0;
            this.SW_protege.EspacementTraitCentral = 2;
            this.SW_protege.Etat = true;
            this.SW_protege.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SW_protege.IntensiteOblique = ((byte)(5));
            this.SW_protege.LargeurBouton = 35;
            this.SW_protege.LargeurBoutonAutomatique = true;
            this.SW_protege.Location = new System.Drawing.Point(91, 54);
            this.SW_protege.Name = "SW_protege";
            this.SW_protege.PositionTexteEtatActuel = SOFT_DESIGNUI.Switch.Switch.PositionTexte.Right;
            this.SW_protege.PositionTexteEtatInverse = SOFT_DESIGNUI.Switch.Switch.PositionTexte.Left;
            this.SW_protege.RayonArc = ((byte)(0));
            this.SW_protege.Size = new System.Drawing.Size(70, 17);
            this.SW_protege.TabIndex = 22;
            this.SW_protege.Text = "switch1";
            this.SW_protege.TexteOFF = "OFF";
            this.SW_protege.TexteON = "ON";
            this.SW_protege.TransparenceTexteEtatInverse = ((byte)(50));
            this.SW_protege.Click += new System.EventHandler(this.SW_protege_Click);
            // 
            // LBL_active
            // 
            this.LBL_active.Font = new System.Drawing.Font("Arial", 8F);
            this.LBL_active.Location = new System.Drawing.Point(11, 28);
            this.LBL_active.Name = "LBL_active";
            this.LBL_active.Size = new System.Drawing.Size(74, 23);
            this.LBL_active.TabIndex = 21;
            this.LBL_active.Text = "Active :";
            this.LBL_active.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_affichageTitre
            // 
            this.LBL_affichageTitre.AutoSize = true;
            this.LBL_affichageTitre.BackColor = System.Drawing.Color.Transparent;
            this.LBL_affichageTitre.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.LBL_affichageTitre.ForeColor = System.Drawing.Color.Black;
            this.LBL_affichageTitre.Location = new System.Drawing.Point(14, 9);
            this.LBL_affichageTitre.Name = "LBL_affichageTitre";
            this.LBL_affichageTitre.Size = new System.Drawing.Size(79, 18);
            this.LBL_affichageTitre.TabIndex = 11;
            this.LBL_affichageTitre.Text = "Affichage";
            // 
            // SW_affichage
            // 
            this.SW_affichage.ActiverClick = true;
            this.SW_affichage.BackColor = System.Drawing.Color.Transparent;
            this.SW_affichage.CouleurBoutonOFFBas = System.Drawing.Color.Gray;
            this.SW_affichage.CouleurBoutonOFFHaut = System.Drawing.Color.LightGray;
            this.SW_affichage.CouleurBoutonONBas = System.Drawing.Color.Gray;
            this.SW_affichage.CouleurBoutonONHaut = System.Drawing.Color.LightGray;
            this.SW_affichage.CouleurFondOFFBas = System.Drawing.Color.White;
            this.SW_affichage.CouleurFondOFFHaut = System.Drawing.Color.White;
            this.SW_affichage.CouleurFondONBas = System.Drawing.Color.White;
            this.SW_affichage.CouleurFondONHaut = System.Drawing.Color.White;
            this.SW_affichage.CouleurTexteOFF = System.Drawing.Color.White;
            this.SW_affichage.CouleurTexteON = System.Drawing.Color.Black;
            this.SW_affichage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SW_affichage.EspacementExterieur = 0;
            this.SW_affichage.EspacementInterieur = 0;
            this.SW_affichage.EspacementTraitCentral = 2;
            this.SW_affichage.Etat = true;
            this.SW_affichage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SW_affichage.IntensiteOblique = ((byte)(5));
            this.SW_affichage.LargeurBouton = 35;
            this.SW_affichage.LargeurBoutonAutomatique = true;
            this.SW_affichage.Location = new System.Drawing.Point(91, 31);
            this.SW_affichage.Name = "SW_affichage";
            this.SW_affichage.PositionTexteEtatActuel = SOFT_DESIGNUI.Switch.Switch.PositionTexte.Right;
            this.SW_affichage.PositionTexteEtatInverse = SOFT_DESIGNUI.Switch.Switch.PositionTexte.Left;
            this.SW_affichage.RayonArc = ((byte)(0));
            this.SW_affichage.Size = new System.Drawing.Size(70, 17);
            this.SW_affichage.TabIndex = 14;
            this.SW_affichage.Text = "switch1";
            this.SW_affichage.TexteOFF = "OFF";
            this.SW_affichage.TexteON = "ON";
            this.SW_affichage.TransparenceTexteEtatInverse = ((byte)(50));
            this.SW_affichage.Click += new System.EventHandler(this.SW_affichage_Click);
            // 
            // PNL_leds
            // 
            this.PNL_leds.BackColor = System.Drawing.Color.Transparent;
            this.PNL_leds.Controls.Add(this.PB_aideLeds);
            this.PNL_leds.Controls.Add(this.LBL_on);
            this.PNL_leds.Controls.Add(this.LBL_alarme);
            this.PNL_leds.Controls.Add(this.LBL_LedsTitre);
            this.PNL_leds.Controls.Add(this.SW_ledAlarm);
            this.PNL_leds.Controls.Add(this.SW_ledON);
            this.PNL_leds.Location = new System.Drawing.Point(177, 6);
            this.PNL_leds.Name = "PNL_leds";
            this.PNL_leds.Size = new System.Drawing.Size(191, 73);
            this.PNL_leds.TabIndex = 60;
            // 
            // PB_aideLeds
            // 
            this.PB_aideLeds.Location = new System.Drawing.Point(170, 9);
            this.PB_aideLeds.Name = "PB_aideLeds";
            this.PB_aideLeds.Size = new System.Drawing.Size(16, 16);
            this.PB_aideLeds.TabIndex = 62;
            this.PB_aideLeds.TabStop = false;
            // 
            // LBL_on
            // 
            this.LBL_on.Font = new System.Drawing.Font("Arial", 8F);
            this.LBL_on.Location = new System.Drawing.Point(2, 51);
            this.LBL_on.Name = "LBL_on";
            this.LBL_on.Size = new System.Drawing.Size(109, 23);
            this.LBL_on.TabIndex = 21;
            this.LBL_on.Text = "Fonctionnement :";
            this.LBL_on.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_alarme
            // 
            this.LBL_alarme.Font = new System.Drawing.Font("Arial", 8F);
            this.LBL_alarme.Location = new System.Drawing.Point(2, 28);
            this.LBL_alarme.Name = "LBL_alarme";
            this.LBL_alarme.Size = new System.Drawing.Size(109, 23);
            this.LBL_alarme.TabIndex = 20;
            this.LBL_alarme.Text = "Alarme :";
            this.LBL_alarme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_LedsTitre
            // 
            this.LBL_LedsTitre.AutoSize = true;
            this.LBL_LedsTitre.BackColor = System.Drawing.Color.Transparent;
            this.LBL_LedsTitre.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.LBL_LedsTitre.ForeColor = System.Drawing.Color.Black;
            this.LBL_LedsTitre.Location = new System.Drawing.Point(7, 9);
            this.LBL_LedsTitre.Name = "LBL_LedsTitre";
            this.LBL_LedsTitre.Size = new System.Drawing.Size(50, 18);
            this.LBL_LedsTitre.TabIndex = 12;
            this.LBL_LedsTitre.Text = "LEDs";
            // 
            // SW_ledAlarm
            // 
            this.SW_ledAlarm.ActiverClick = true;
            this.SW_ledAlarm.BackColor = System.Drawing.Color.Transparent;
            this.SW_ledAlarm.CouleurBoutonOFFBas = System.Drawing.Color.Gray;
            this.SW_ledAlarm.CouleurBoutonOFFHaut = System.Drawing.Color.LightGray;
            this.SW_ledAlarm.CouleurBoutonONBas = System.Drawing.Color.Gray;
            this.SW_ledAlarm.CouleurBoutonONHaut = System.Drawing.Color.LightGray;
            this.SW_ledAlarm.CouleurFondOFFBas = System.Drawing.Color.White;
            this.SW_ledAlarm.CouleurFondOFFHaut = System.Drawing.Color.White;
            this.SW_ledAlarm.CouleurFondONBas = System.Drawing.Color.White;
            this.SW_ledAlarm.CouleurFondONHaut = System.Drawing.Color.White;
            this.SW_ledAlarm.CouleurTexteOFF = System.Drawing.Color.White;
            this.SW_ledAlarm.CouleurTexteON = System.Drawing.Color.Black;
            this.SW_ledAlarm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SW_ledAlarm.EspacementExterieur = 0;
            this.SW_ledAlarm.EspacementInterieur = 0;
            this.SW_ledAlarm.EspacementTraitCentral = 2;
            this.SW_ledAlarm.Etat = true;
            this.SW_ledAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SW_ledAlarm.IntensiteOblique = ((byte)(5));
            this.SW_ledAlarm.LargeurBouton = 35;
            this.SW_ledAlarm.LargeurBoutonAutomatique = true;
            this.SW_ledAlarm.Location = new System.Drawing.Point(116, 31);
            this.SW_ledAlarm.Name = "SW_ledAlarm";
            this.SW_ledAlarm.PositionTexteEtatActuel = SOFT_DESIGNUI.Switch.Switch.PositionTexte.Right;
            this.SW_ledAlarm.PositionTexteEtatInverse = SOFT_DESIGNUI.Switch.Switch.PositionTexte.Left;
            this.SW_ledAlarm.RayonArc = ((byte)(0));
            this.SW_ledAlarm.Size = new System.Drawing.Size(70, 17);
            this.SW_ledAlarm.TabIndex = 18;
            this.SW_ledAlarm.Text = "switch1";
            this.SW_ledAlarm.TexteOFF = "OFF";
            this.SW_ledAlarm.TexteON = "ON";
            this.SW_ledAlarm.TransparenceTexteEtatInverse = ((byte)(50));
            this.SW_ledAlarm.Click += new System.EventHandler(this.SW_ledAlarm_Click);
            // 
            // SW_ledON
            // 
            this.SW_ledON.ActiverClick = true;
            this.SW_ledON.BackColor = System.Drawing.Color.Transparent;
            this.SW_ledON.CouleurBoutonOFFBas = System.Drawing.Color.Gray;
            this.SW_ledON.CouleurBoutonOFFHaut = System.Drawing.Color.LightGray;
            this.SW_ledON.CouleurBoutonONBas = System.Drawing.Color.Gray;
            this.SW_ledON.CouleurBoutonONHaut = System.Drawing.Color.LightGray;
            this.SW_ledON.CouleurFondOFFBas = System.Drawing.Color.White;
            this.SW_ledON.CouleurFondOFFHaut = System.Drawing.Color.White;
            this.SW_ledON.CouleurFondONBas = System.Drawing.Color.White;
            this.SW_ledON.CouleurFondONHaut = System.Drawing.Color.White;
            this.SW_ledON.CouleurTexteOFF = System.Drawing.Color.White;
            this.SW_ledON.CouleurTexteON = System.Drawing.Color.Black;
            this.SW_ledON.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SW_ledON.EspacementExterieur = 0;
            this.SW_ledON.EspacementInterieur = 0;
            this.SW_ledON.EspacementTraitCentral = 2;
            this.SW_ledON.Etat = false;
            this.SW_ledON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SW_ledON.IntensiteOblique = ((byte)(5));
            this.SW_ledON.LargeurBouton = 35;
            this.SW_ledON.LargeurBoutonAutomatique = true;
            this.SW_ledON.Location = new System.Drawing.Point(116, 54);
            this.SW_ledON.Name = "SW_ledON";
            this.SW_ledON.PositionTexteEtatActuel = SOFT_DESIGNUI.Switch.Switch.PositionTexte.Right;
            this.SW_ledON.PositionTexteEtatInverse = SOFT_DESIGNUI.Switch.Switch.PositionTexte.Left;
            this.SW_ledON.RayonArc = ((byte)(0));
            this.SW_ledON.Size = new System.Drawing.Size(70, 17);
            this.SW_ledON.TabIndex = 19;
            this.SW_ledON.Text = "switch1";
            this.SW_ledON.TexteOFF = "OFF";
            this.SW_ledON.TexteON = "ON";
            this.SW_ledON.TransparenceTexteEtatInverse = ((byte)(50));
            this.SW_ledON.Click += new System.EventHandler(this.SW_ledON_Click);
            // 
            // PNL_dureeEnregistrement
            // 
            this.PNL_dureeEnregistrement.Controls.Add(this.PB_aideCapaPile);
            this.PNL_dureeEnregistrement.Controls.Add(this.GL_duree);
            this.PNL_dureeEnregistrement.Controls.Add(this.LBL_seconde);
            this.PNL_dureeEnregistrement.Controls.Add(this.LBL_minute);
            this.PNL_dureeEnregistrement.Controls.Add(this.LBL_heure);
            this.PNL_dureeEnregistrement.Controls.Add(this.LBL_jour);
            this.PNL_dureeEnregistrement.Controls.Add(this.NUD_seconde);
            this.PNL_dureeEnregistrement.Controls.Add(this.NUD_minute);
            this.PNL_dureeEnregistrement.Controls.Add(this.NUD_heure);
            this.PNL_dureeEnregistrement.Controls.Add(this.NUD_jour);
            this.PNL_dureeEnregistrement.Controls.Add(this.LBL_valeurCapacitePile);
            this.PNL_dureeEnregistrement.Controls.Add(this.LBL_dureeCampagne);
            this.PNL_dureeEnregistrement.Controls.Add(this.LBL_capacitePile);
            this.PNL_dureeEnregistrement.Location = new System.Drawing.Point(473, 378);
            this.PNL_dureeEnregistrement.Name = "PNL_dureeEnregistrement";
            this.PNL_dureeEnregistrement.Size = new System.Drawing.Size(531, 129);
            this.PNL_dureeEnregistrement.TabIndex = 59;
            // 
            // PB_aideCapaPile
            // 
            this.PB_aideCapaPile.Location = new System.Drawing.Point(429, 91);
            this.PB_aideCapaPile.Name = "PB_aideCapaPile";
            this.PB_aideCapaPile.Size = new System.Drawing.Size(16, 16);
            this.PB_aideCapaPile.TabIndex = 75;
            this.PB_aideCapaPile.TabStop = false;
            // 
            // GL_duree
            // 
            this.GL_duree.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_duree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.GL_duree.BackColor = System.Drawing.Color.Transparent;
            this.GL_duree.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_duree.EpaisseurLigne = 2;
            this.GL_duree.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.GL_duree.ForeColor = System.Drawing.Color.Gray;
            this.GL_duree.Location = new System.Drawing.Point(-4, 23);
            this.GL_duree.Name = "GL_duree";
            this.GL_duree.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_duree.Size = new System.Drawing.Size(520, 17);
            this.GL_duree.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_duree.TabIndex = 65;
            this.GL_duree.Text = "Durée d\'enregistrement";
            // 
            // LBL_seconde
            // 
            this.LBL_seconde.AutoSize = true;
            this.LBL_seconde.BackColor = System.Drawing.Color.Transparent;
            this.LBL_seconde.Font = new System.Drawing.Font("Arial", 8F);
            this.LBL_seconde.ForeColor = System.Drawing.Color.Black;
            this.LBL_seconde.Location = new System.Drawing.Point(370, 42);
            this.LBL_seconde.Name = "LBL_seconde";
            this.LBL_seconde.Size = new System.Drawing.Size(64, 14);
            this.LBL_seconde.TabIndex = 63;
            this.LBL_seconde.Text = "Seconde(s)";
            this.LBL_seconde.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_minute
            // 
            this.LBL_minute.AutoSize = true;
            this.LBL_minute.BackColor = System.Drawing.Color.Transparent;
            this.LBL_minute.Font = new System.Drawing.Font("Arial", 8F);
            this.LBL_minute.ForeColor = System.Drawing.Color.Black;
            this.LBL_minute.Location = new System.Drawing.Point(317, 42);
            this.LBL_minute.Name = "LBL_minute";
            this.LBL_minute.Size = new System.Drawing.Size(52, 14);
            this.LBL_minute.TabIndex = 64;
            this.LBL_minute.Text = "Minute(s)";
            this.LBL_minute.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_heure
            // 
            this.LBL_heure.AutoSize = true;
            this.LBL_heure.BackColor = System.Drawing.Color.Transparent;
            this.LBL_heure.Font = new System.Drawing.Font("Arial", 8F);
            this.LBL_heure.ForeColor = System.Drawing.Color.Black;
            this.LBL_heure.Location = new System.Drawing.Point(264, 42);
            this.LBL_heure.Name = "LBL_heure";
            this.LBL_heure.Size = new System.Drawing.Size(50, 14);
            this.LBL_heure.TabIndex = 63;
            this.LBL_heure.Text = "Heure(s)";
            this.LBL_heure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_jour
            // 
            this.LBL_jour.AutoSize = true;
            this.LBL_jour.BackColor = System.Drawing.Color.Transparent;
            this.LBL_jour.Font = new System.Drawing.Font("Arial", 8F);
            this.LBL_jour.ForeColor = System.Drawing.Color.Black;
            this.LBL_jour.Location = new System.Drawing.Point(211, 42);
            this.LBL_jour.Name = "LBL_jour";
            this.LBL_jour.Size = new System.Drawing.Size(42, 14);
            this.LBL_jour.TabIndex = 62;
            this.LBL_jour.Text = "Jour(s)";
            this.LBL_jour.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NUD_seconde
            // 
            this.NUD_seconde.Font = new System.Drawing.Font("Arial", 9F);
            this.NUD_seconde.Location = new System.Drawing.Point(373, 59);
            this.NUD_seconde.Name = "NUD_seconde";
            this.NUD_seconde.Size = new System.Drawing.Size(51, 21);
            this.NUD_seconde.TabIndex = 61;
            this.NUD_seconde.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_seconde.ValueChanged += new System.EventHandler(this.NUD_duree_ValueChanged);
            // 
            // NUD_minute
            // 
            this.NUD_minute.Font = new System.Drawing.Font("Arial", 9F);
            this.NUD_minute.Location = new System.Drawing.Point(320, 59);
            this.NUD_minute.Name = "NUD_minute";
            this.NUD_minute.Size = new System.Drawing.Size(51, 21);
            this.NUD_minute.TabIndex = 60;
            this.NUD_minute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_minute.ValueChanged += new System.EventHandler(this.NUD_duree_ValueChanged);
            // 
            // NUD_heure
            // 
            this.NUD_heure.Font = new System.Drawing.Font("Arial", 9F);
            this.NUD_heure.Location = new System.Drawing.Point(267, 59);
            this.NUD_heure.Name = "NUD_heure";
            this.NUD_heure.Size = new System.Drawing.Size(51, 21);
            this.NUD_heure.TabIndex = 52;
            this.NUD_heure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_heure.ValueChanged += new System.EventHandler(this.NUD_duree_ValueChanged);
            // 
            // NUD_jour
            // 
            this.NUD_jour.Font = new System.Drawing.Font("Arial", 9F);
            this.NUD_jour.Location = new System.Drawing.Point(214, 59);
            this.NUD_jour.Maximum = new decimal(new int[] {
            1783793664,
            116,
            0,
            0});
            this.NUD_jour.Name = "NUD_jour";
            this.NUD_jour.Size = new System.Drawing.Size(51, 21);
            this.NUD_jour.TabIndex = 51;
            this.NUD_jour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_jour.ValueChanged += new System.EventHandler(this.NUD_duree_ValueChanged);
            // 
            // LBL_valeurCapacitePile
            // 
            this.LBL_valeurCapacitePile.BackColor = System.Drawing.Color.Transparent;
            this.LBL_valeurCapacitePile.Font = new System.Drawing.Font("Arial", 10F);
            this.LBL_valeurCapacitePile.ForeColor = System.Drawing.Color.Black;
            this.LBL_valeurCapacitePile.Location = new System.Drawing.Point(211, 93);
            this.LBL_valeurCapacitePile.Name = "LBL_valeurCapacitePile";
            this.LBL_valeurCapacitePile.Size = new System.Drawing.Size(168, 16);
            this.LBL_valeurCapacitePile.TabIndex = 43;
            this.LBL_valeurCapacitePile.Text = "143 jour(s)";
            this.LBL_valeurCapacitePile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_dureeCampagne
            // 
            this.LBL_dureeCampagne.BackColor = System.Drawing.Color.Transparent;
            this.LBL_dureeCampagne.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_dureeCampagne.ForeColor = System.Drawing.Color.Black;
            this.LBL_dureeCampagne.Location = new System.Drawing.Point(15, 59);
            this.LBL_dureeCampagne.Name = "LBL_dureeCampagne";
            this.LBL_dureeCampagne.Size = new System.Drawing.Size(194, 16);
            this.LBL_dureeCampagne.TabIndex = 42;
            this.LBL_dureeCampagne.Text = "Durée de la campagne :";
            this.LBL_dureeCampagne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_capacitePile
            // 
            this.LBL_capacitePile.BackColor = System.Drawing.Color.Transparent;
            this.LBL_capacitePile.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_capacitePile.ForeColor = System.Drawing.Color.Black;
            this.LBL_capacitePile.Location = new System.Drawing.Point(15, 93);
            this.LBL_capacitePile.Name = "LBL_capacitePile";
            this.LBL_capacitePile.Size = new System.Drawing.Size(194, 16);
            this.LBL_capacitePile.TabIndex = 40;
            this.LBL_capacitePile.Text = "Capacité de la pile :";
            this.LBL_capacitePile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PNL_configurationCampagne
            // 
            this.PNL_configurationCampagne.Controls.Add(this.PB_aidePDF);
            this.PNL_configurationCampagne.Controls.Add(this.CHB_genPdf);
            this.PNL_configurationCampagne.Controls.Add(this.LBL_genPdf);
            this.PNL_configurationCampagne.Controls.Add(this.PB_aideArretBouton);
            this.PNL_configurationCampagne.Controls.Add(this.PB_aideTypeArret);
            this.PNL_configurationCampagne.Controls.Add(this.PB_aideTypeDepart);
            this.PNL_configurationCampagne.Controls.Add(this.PB_aideModeEnr);
            this.PNL_configurationCampagne.Controls.Add(this.NUD_nombreEnregistrement);
            this.PNL_configurationCampagne.Controls.Add(this.BTN_HeuresEteHiver);
            this.PNL_configurationCampagne.Controls.Add(this.CMB_formatHeure);
            this.PNL_configurationCampagne.Controls.Add(this.CMB_formatDate);
            this.PNL_configurationCampagne.Controls.Add(this.LBL_formatDateHeure);
            this.PNL_configurationCampagne.Controls.Add(this.CHB_heureEteHiver);
            this.PNL_configurationCampagne.Controls.Add(this.LBL_heureEteHiver);
            this.PNL_configurationCampagne.Controls.Add(this.GL_configuration);
            this.PNL_configurationCampagne.Controls.Add(this.CHB_arretBouton);
            this.PNL_configurationCampagne.Controls.Add(this.LBL_arretBouton);
            this.PNL_configurationCampagne.Controls.Add(this.DTP_arretDate);
            this.PNL_configurationCampagne.Controls.Add(this.DTP_departDate);
            this.PNL_configurationCampagne.Controls.Add(this.LBL_nbEnregistrement);
            this.PNL_configurationCampagne.Controls.Add(this.CMB_typeArret);
            this.PNL_configurationCampagne.Controls.Add(this.LBL_typeArret);
            this.PNL_configurationCampagne.Controls.Add(this.CMB_typeDepart);
            this.PNL_configurationCampagne.Controls.Add(this.CMB_modeEnregistrement);
            this.PNL_configurationCampagne.Controls.Add(this.LBL_modeEnregistrement);
            this.PNL_configurationCampagne.Controls.Add(this.LBL_typeDepart);
            this.PNL_configurationCampagne.Location = new System.Drawing.Point(473, 85);
            this.PNL_configurationCampagne.Name = "PNL_configurationCampagne";
            this.PNL_configurationCampagne.Size = new System.Drawing.Size(531, 292);
            this.PNL_configurationCampagne.TabIndex = 58;
            // 
            // CHB_genPdf
            // 
            this.CHB_genPdf.AutoSize = true;
            this.CHB_genPdf.Location = new System.Drawing.Point(364, 268);
            this.CHB_genPdf.Name = "CHB_genPdf";
            this.CHB_genPdf.Size = new System.Drawing.Size(15, 14);
            this.CHB_genPdf.TabIndex = 76;
            this.CHB_genPdf.UseVisualStyleBackColor = true;
            this.CHB_genPdf.CheckedChanged += new System.EventHandler(this.CHB_genPdf_CheckedChanged);
            // 
            // LBL_genPdf
            // 
            this.LBL_genPdf.BackColor = System.Drawing.Color.Transparent;
            this.LBL_genPdf.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_genPdf.ForeColor = System.Drawing.Color.Black;
            this.LBL_genPdf.Location = new System.Drawing.Point(15, 257);
            this.LBL_genPdf.Name = "LBL_genPdf";
            this.LBL_genPdf.Size = new System.Drawing.Size(336, 37);
            this.LBL_genPdf.TabIndex = 75;
            this.LBL_genPdf.Text = "Génération automatique du rapport PDF :";
            this.LBL_genPdf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PB_aideArretBouton
            // 
            this.PB_aideArretBouton.Location = new System.Drawing.Point(234, 133);
            this.PB_aideArretBouton.Name = "PB_aideArretBouton";
            this.PB_aideArretBouton.Size = new System.Drawing.Size(16, 16);
            this.PB_aideArretBouton.TabIndex = 74;
            this.PB_aideArretBouton.TabStop = false;
            // 
            // PB_aideTypeArret
            // 
            this.PB_aideTypeArret.Location = new System.Drawing.Point(355, 101);
            this.PB_aideTypeArret.Name = "PB_aideTypeArret";
            this.PB_aideTypeArret.Size = new System.Drawing.Size(16, 16);
            this.PB_aideTypeArret.TabIndex = 73;
            this.PB_aideTypeArret.TabStop = false;
            this.PB_aideTypeArret.Visible = false;
            // 
            // PB_aideTypeDepart
            // 
            this.PB_aideTypeDepart.Location = new System.Drawing.Point(355, 71);
            this.PB_aideTypeDepart.Name = "PB_aideTypeDepart";
            this.PB_aideTypeDepart.Size = new System.Drawing.Size(16, 16);
            this.PB_aideTypeDepart.TabIndex = 72;
            this.PB_aideTypeDepart.TabStop = false;
            // 
            // PB_aideModeEnr
            // 
            this.PB_aideModeEnr.Location = new System.Drawing.Point(355, 40);
            this.PB_aideModeEnr.Name = "PB_aideModeEnr";
            this.PB_aideModeEnr.Size = new System.Drawing.Size(16, 16);
            this.PB_aideModeEnr.TabIndex = 71;
            this.PB_aideModeEnr.TabStop = false;
            // 
            // NUD_nombreEnregistrement
            // 
            this.NUD_nombreEnregistrement.Font = new System.Drawing.Font("Arial", 9F);
            this.NUD_nombreEnregistrement.Location = new System.Drawing.Point(234, 164);
            this.NUD_nombreEnregistrement.Maximum = new decimal(new int[] {
            3000000,
            0,
            0,
            0});
            this.NUD_nombreEnregistrement.Name = "NUD_nombreEnregistrement";
            this.NUD_nombreEnregistrement.Size = new System.Drawing.Size(117, 21);
            this.NUD_nombreEnregistrement.TabIndex = 50;
            this.NUD_nombreEnregistrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_nombreEnregistrement.ValueChanged += new System.EventHandler(this.NUD_nombreEnregistrement_ValueChanged);
            // 
            // BTN_HeuresEteHiver
            // 
            this.BTN_HeuresEteHiver.BackColor = System.Drawing.Color.Transparent;
            this.BTN_HeuresEteHiver.BackColorBottom1 = System.Drawing.Color.Silver;
            this.BTN_HeuresEteHiver.BackColorBottom2 = System.Drawing.Color.DarkGray;
            this.BTN_HeuresEteHiver.BackColorTop1 = System.Drawing.Color.LightGray;
            this.BTN_HeuresEteHiver.BackColorTop2 = System.Drawing.Color.Silver;
            this.BTN_HeuresEteHiver.BorderHover = false;
            this.BTN_HeuresEteHiver.BorderHoverInColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.BTN_HeuresEteHiver.BorderHoverOutColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
            this.BTN_HeuresEteHiver.BorderNormal = false;
            this.BTN_HeuresEteHiver.BorderNormalInColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.BTN_HeuresEteHiver.BorderNormalOutColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
            this.BTN_HeuresEteHiver.BorderSelected = false;
            this.BTN_HeuresEteHiver.BorderSelectedInColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.BTN_HeuresEteHiver.BorderSelectedOutColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
            this.BTN_HeuresEteHiver.ClickColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(81)))), ((int)(((byte)(109)))));
            this.BTN_HeuresEteHiver.ClickColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(111)))), ((int)(((byte)(135)))));
            this.BTN_HeuresEteHiver.ClickColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(115)))), ((int)(((byte)(125)))));
            this.BTN_HeuresEteHiver.ClickColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(124)))), ((int)(((byte)(149)))));
            this.BTN_HeuresEteHiver.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_HeuresEteHiver.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTN_HeuresEteHiver.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_HeuresEteHiver.HoverColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(100)))), ((int)(((byte)(130)))));
            this.BTN_HeuresEteHiver.HoverColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(117)))), ((int)(((byte)(150)))));
            this.BTN_HeuresEteHiver.HoverColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.BTN_HeuresEteHiver.HoverColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(122)))), ((int)(((byte)(156)))));
            this.BTN_HeuresEteHiver.HoverForeColor = System.Drawing.Color.White;
            this.BTN_HeuresEteHiver.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BTN_HeuresEteHiver.Location = new System.Drawing.Point(234, 195);
            this.BTN_HeuresEteHiver.Name = "BTN_HeuresEteHiver";
            this.BTN_HeuresEteHiver.Ombre = true;
            this.BTN_HeuresEteHiver.SelectedColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(140)))), ((int)(((byte)(210)))));
            this.BTN_HeuresEteHiver.SelectedColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(200)))), ((int)(((byte)(225)))));
            this.BTN_HeuresEteHiver.SelectedColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.BTN_HeuresEteHiver.SelectedColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.BTN_HeuresEteHiver.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(180)))), ((int)(((byte)(210)))));
            this.BTN_HeuresEteHiver.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(120)))), ((int)(((byte)(200)))));
            this.BTN_HeuresEteHiver.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BTN_HeuresEteHiver.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(195)))), ((int)(((byte)(215)))));
            this.BTN_HeuresEteHiver.Size = new System.Drawing.Size(25, 25);
            this.BTN_HeuresEteHiver.TabIndex = 70;
            this.BTN_HeuresEteHiver.ToolTipActive = true;
            this.BTN_HeuresEteHiver.Click += new System.EventHandler(this.BTN_HeuresEteHiver_Click);
            // 
            // CMB_formatHeure
            // 
            this.CMB_formatHeure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_formatHeure.Font = new System.Drawing.Font("Arial", 8.25F);
            this.CMB_formatHeure.FormattingEnabled = true;
            this.CMB_formatHeure.Items.AddRange(new object[] {
            "24h",
            "12h"});
            this.CMB_formatHeure.Location = new System.Drawing.Point(355, 225);
            this.CMB_formatHeure.Name = "CMB_formatHeure";
            this.CMB_formatHeure.Size = new System.Drawing.Size(67, 22);
            this.CMB_formatHeure.TabIndex = 69;
            this.CMB_formatHeure.Visible = false;
            this.CMB_formatHeure.SelectedIndexChanged += new System.EventHandler(this.CMB_formatHeure_SelectedIndexChanged);
            // 
            // CMB_formatDate
            // 
            this.CMB_formatDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_formatDate.Font = new System.Drawing.Font("Arial", 8.25F);
            this.CMB_formatDate.FormattingEnabled = true;
            this.CMB_formatDate.Items.AddRange(new object[] {
            "jj-mm-aaaa",
            "mm-jj-aaaa",
            "aaaa-mm-jj"});
            this.CMB_formatDate.Location = new System.Drawing.Point(211, 225);
            this.CMB_formatDate.Name = "CMB_formatDate";
            this.CMB_formatDate.Size = new System.Drawing.Size(140, 22);
            this.CMB_formatDate.TabIndex = 68;
            this.CMB_formatDate.SelectedIndexChanged += new System.EventHandler(this.CMB_formatDate_SelectedIndexChanged);
            // 
            // LBL_formatDateHeure
            // 
            this.LBL_formatDateHeure.BackColor = System.Drawing.Color.Transparent;
            this.LBL_formatDateHeure.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_formatDateHeure.ForeColor = System.Drawing.Color.Black;
            this.LBL_formatDateHeure.Location = new System.Drawing.Point(15, 230);
            this.LBL_formatDateHeure.Name = "LBL_formatDateHeure";
            this.LBL_formatDateHeure.Size = new System.Drawing.Size(194, 16);
            this.LBL_formatDateHeure.TabIndex = 67;
            this.LBL_formatDateHeure.Text = "Format date et heure :";
            this.LBL_formatDateHeure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CHB_heureEteHiver
            // 
            this.CHB_heureEteHiver.AutoSize = true;
            this.CHB_heureEteHiver.Location = new System.Drawing.Point(210, 201);
            this.CHB_heureEteHiver.Name = "CHB_heureEteHiver";
            this.CHB_heureEteHiver.Size = new System.Drawing.Size(15, 14);
            this.CHB_heureEteHiver.TabIndex = 66;
            this.CHB_heureEteHiver.UseVisualStyleBackColor = true;
            this.CHB_heureEteHiver.CheckedChanged += new System.EventHandler(this.CHB_heureEteHiver_CheckedChanged);
            // 
            // LBL_heureEteHiver
            // 
            this.LBL_heureEteHiver.BackColor = System.Drawing.Color.Transparent;
            this.LBL_heureEteHiver.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_heureEteHiver.ForeColor = System.Drawing.Color.Black;
            this.LBL_heureEteHiver.Location = new System.Drawing.Point(15, 199);
            this.LBL_heureEteHiver.Name = "LBL_heureEteHiver";
            this.LBL_heureEteHiver.Size = new System.Drawing.Size(194, 16);
            this.LBL_heureEteHiver.TabIndex = 65;
            this.LBL_heureEteHiver.Text = "Activer heure été / hiver :";
            this.LBL_heureEteHiver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GL_configuration
            // 
            this.GL_configuration.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_configuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.GL_configuration.BackColor = System.Drawing.Color.Transparent;
            this.GL_configuration.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_configuration.EpaisseurLigne = 2;
            this.GL_configuration.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.GL_configuration.ForeColor = System.Drawing.Color.Gray;
            this.GL_configuration.Location = new System.Drawing.Point(-2, 11);
            this.GL_configuration.Name = "GL_configuration";
            this.GL_configuration.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_configuration.Size = new System.Drawing.Size(520, 17);
            this.GL_configuration.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_configuration.TabIndex = 64;
            this.GL_configuration.Text = "Configuration";
            // 
            // CHB_arretBouton
            // 
            this.CHB_arretBouton.AutoSize = true;
            this.CHB_arretBouton.Location = new System.Drawing.Point(210, 136);
            this.CHB_arretBouton.Name = "CHB_arretBouton";
            this.CHB_arretBouton.Size = new System.Drawing.Size(15, 14);
            this.CHB_arretBouton.TabIndex = 54;
            this.CHB_arretBouton.UseVisualStyleBackColor = true;
            this.CHB_arretBouton.CheckedChanged += new System.EventHandler(this.CHB_arretBouton_CheckedChanged);
            // 
            // LBL_arretBouton
            // 
            this.LBL_arretBouton.BackColor = System.Drawing.Color.Transparent;
            this.LBL_arretBouton.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_arretBouton.ForeColor = System.Drawing.Color.Black;
            this.LBL_arretBouton.Location = new System.Drawing.Point(15, 135);
            this.LBL_arretBouton.Name = "LBL_arretBouton";
            this.LBL_arretBouton.Size = new System.Drawing.Size(194, 16);
            this.LBL_arretBouton.TabIndex = 53;
            this.LBL_arretBouton.Text = "Arrêt par bouton :";
            this.LBL_arretBouton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DTP_arretDate
            // 
            this.DTP_arretDate.CustomFormat = "dd / MM / yyyy  hh:mm";
            this.DTP_arretDate.Font = new System.Drawing.Font("Arial", 8.25F);
            this.DTP_arretDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_arretDate.Location = new System.Drawing.Point(376, 101);
            this.DTP_arretDate.Name = "DTP_arretDate";
            this.DTP_arretDate.Size = new System.Drawing.Size(151, 20);
            this.DTP_arretDate.TabIndex = 52;
            this.DTP_arretDate.ValueChanged += new System.EventHandler(this.DTP_arretDate_ValueChanged);
            this.DTP_arretDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DTP_arretDate_KeyUp);
            // 
            // DTP_departDate
            // 
            this.DTP_departDate.CustomFormat = "dd / MM / yyyy  hh:mm";
            this.DTP_departDate.Font = new System.Drawing.Font("Arial", 8.25F);
            this.DTP_departDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_departDate.Location = new System.Drawing.Point(376, 69);
            this.DTP_departDate.Name = "DTP_departDate";
            this.DTP_departDate.Size = new System.Drawing.Size(151, 20);
            this.DTP_departDate.TabIndex = 51;
            this.DTP_departDate.ValueChanged += new System.EventHandler(this.DTP_departDate_ValueChanged);
            this.DTP_departDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DTP_departDate_KeyUp);
            // 
            // LBL_nbEnregistrement
            // 
            this.LBL_nbEnregistrement.BackColor = System.Drawing.Color.Transparent;
            this.LBL_nbEnregistrement.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_nbEnregistrement.ForeColor = System.Drawing.Color.Black;
            this.LBL_nbEnregistrement.Location = new System.Drawing.Point(15, 167);
            this.LBL_nbEnregistrement.Name = "LBL_nbEnregistrement";
            this.LBL_nbEnregistrement.Size = new System.Drawing.Size(228, 16);
            this.LBL_nbEnregistrement.TabIndex = 49;
            this.LBL_nbEnregistrement.Text = "Nombre d\'enregistrement(s) :";
            this.LBL_nbEnregistrement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CMB_typeArret
            // 
            this.CMB_typeArret.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_typeArret.Font = new System.Drawing.Font("Arial", 8.25F);
            this.CMB_typeArret.FormattingEnabled = true;
            this.CMB_typeArret.Location = new System.Drawing.Point(211, 99);
            this.CMB_typeArret.Name = "CMB_typeArret";
            this.CMB_typeArret.Size = new System.Drawing.Size(140, 22);
            this.CMB_typeArret.TabIndex = 48;
            this.CMB_typeArret.SelectedIndexChanged += new System.EventHandler(this.CMB_typeArret_SelectedIndexChanged);
            // 
            // LBL_typeArret
            // 
            this.LBL_typeArret.BackColor = System.Drawing.Color.Transparent;
            this.LBL_typeArret.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_typeArret.ForeColor = System.Drawing.Color.Black;
            this.LBL_typeArret.Location = new System.Drawing.Point(15, 104);
            this.LBL_typeArret.Name = "LBL_typeArret";
            this.LBL_typeArret.Size = new System.Drawing.Size(194, 16);
            this.LBL_typeArret.TabIndex = 47;
            this.LBL_typeArret.Text = "Type d\'arrêt :";
            this.LBL_typeArret.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CMB_typeDepart
            // 
            this.CMB_typeDepart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_typeDepart.Font = new System.Drawing.Font("Arial", 8.25F);
            this.CMB_typeDepart.FormattingEnabled = true;
            this.CMB_typeDepart.Location = new System.Drawing.Point(211, 68);
            this.CMB_typeDepart.Name = "CMB_typeDepart";
            this.CMB_typeDepart.Size = new System.Drawing.Size(140, 22);
            this.CMB_typeDepart.TabIndex = 46;
            this.CMB_typeDepart.SelectedIndexChanged += new System.EventHandler(this.CMB_typeDepart_SelectedIndexChanged);
            // 
            // CMB_modeEnregistrement
            // 
            this.CMB_modeEnregistrement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_modeEnregistrement.Font = new System.Drawing.Font("Arial", 8.25F);
            this.CMB_modeEnregistrement.FormattingEnabled = true;
            this.CMB_modeEnregistrement.Location = new System.Drawing.Point(211, 37);
            this.CMB_modeEnregistrement.Name = "CMB_modeEnregistrement";
            this.CMB_modeEnregistrement.Size = new System.Drawing.Size(140, 22);
            this.CMB_modeEnregistrement.TabIndex = 45;
            this.CMB_modeEnregistrement.SelectedIndexChanged += new System.EventHandler(this.CMB_modeEnregistrement_SelectedIndexChanged);
            // 
            // LBL_modeEnregistrement
            // 
            this.LBL_modeEnregistrement.BackColor = System.Drawing.Color.Transparent;
            this.LBL_modeEnregistrement.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_modeEnregistrement.ForeColor = System.Drawing.Color.Black;
            this.LBL_modeEnregistrement.Location = new System.Drawing.Point(15, 40);
            this.LBL_modeEnregistrement.Name = "LBL_modeEnregistrement";
            this.LBL_modeEnregistrement.Size = new System.Drawing.Size(194, 16);
            this.LBL_modeEnregistrement.TabIndex = 42;
            this.LBL_modeEnregistrement.Text = "Mode d\'enregistrement :";
            this.LBL_modeEnregistrement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_typeDepart
            // 
            this.LBL_typeDepart.BackColor = System.Drawing.Color.Transparent;
            this.LBL_typeDepart.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_typeDepart.ForeColor = System.Drawing.Color.Black;
            this.LBL_typeDepart.Location = new System.Drawing.Point(15, 72);
            this.LBL_typeDepart.Name = "LBL_typeDepart";
            this.LBL_typeDepart.Size = new System.Drawing.Size(194, 16);
            this.LBL_typeDepart.TabIndex = 40;
            this.LBL_typeDepart.Text = "Type de départ :";
            this.LBL_typeDepart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PNL_intervalles
            // 
            this.PNL_intervalles.Controls.Add(this.GL_intervalles);
            this.PNL_intervalles.Controls.Add(this.CMB_uniteIntervalleMesure);
            this.PNL_intervalles.Controls.Add(this.NUD_intervalleMesure);
            this.PNL_intervalles.Controls.Add(this.NUD_intervalleEnregistrement);
            this.PNL_intervalles.Controls.Add(this.CMB_uniteIntervalleEnregistrment);
            this.PNL_intervalles.Controls.Add(this.LBL_intervallesEnregistrement);
            this.PNL_intervalles.Controls.Add(this.LBL_intervalleMesure);
            this.PNL_intervalles.Location = new System.Drawing.Point(8, 378);
            this.PNL_intervalles.Name = "PNL_intervalles";
            this.PNL_intervalles.Size = new System.Drawing.Size(466, 129);
            this.PNL_intervalles.TabIndex = 57;
            // 
            // GL_intervalles
            // 
            this.GL_intervalles.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_intervalles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.GL_intervalles.BackColor = System.Drawing.Color.Transparent;
            this.GL_intervalles.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_intervalles.EpaisseurLigne = 2;
            this.GL_intervalles.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.GL_intervalles.ForeColor = System.Drawing.Color.Gray;
            this.GL_intervalles.Location = new System.Drawing.Point(-2, 24);
            this.GL_intervalles.Name = "GL_intervalles";
            this.GL_intervalles.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_intervalles.Size = new System.Drawing.Size(443, 17);
            this.GL_intervalles.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_intervalles.TabIndex = 62;
            this.GL_intervalles.Text = "Intervalles";
            // 
            // CMB_uniteIntervalleMesure
            // 
            this.CMB_uniteIntervalleMesure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_uniteIntervalleMesure.Font = new System.Drawing.Font("Arial", 8.25F);
            this.CMB_uniteIntervalleMesure.FormattingEnabled = true;
            this.CMB_uniteIntervalleMesure.Location = new System.Drawing.Point(343, 87);
            this.CMB_uniteIntervalleMesure.Name = "CMB_uniteIntervalleMesure";
            this.CMB_uniteIntervalleMesure.Size = new System.Drawing.Size(81, 22);
            this.CMB_uniteIntervalleMesure.TabIndex = 45;
            this.CMB_uniteIntervalleMesure.SelectedIndexChanged += new System.EventHandler(this.CMB_uniteIntervalleMesure_SelectedIndexChanged);
            // 
            // NUD_intervalleMesure
            // 
            this.NUD_intervalleMesure.Font = new System.Drawing.Font("Arial", 9F);
            this.NUD_intervalleMesure.Location = new System.Drawing.Point(259, 88);
            this.NUD_intervalleMesure.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.NUD_intervalleMesure.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_intervalleMesure.Name = "NUD_intervalleMesure";
            this.NUD_intervalleMesure.Size = new System.Drawing.Size(78, 21);
            this.NUD_intervalleMesure.TabIndex = 44;
            this.NUD_intervalleMesure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_intervalleMesure.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_intervalleMesure.ValueChanged += new System.EventHandler(this.NUD_intervalleMesure_ValueChanged);
            // 
            // NUD_intervalleEnregistrement
            // 
            this.NUD_intervalleEnregistrement.Font = new System.Drawing.Font("Arial", 9F);
            this.NUD_intervalleEnregistrement.Location = new System.Drawing.Point(259, 56);
            this.NUD_intervalleEnregistrement.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.NUD_intervalleEnregistrement.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        }
    }
}
