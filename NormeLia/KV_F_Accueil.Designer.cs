using NormeLia.Gauges;
using System.Windows.Forms;
using System.Drawing;
using SOFT_DESIGNUI;
using FontCombo;
using System.ComponentModel.Design;

namespace NormeLia
{
	public partial class KV_F_Accueil : System.Windows.Forms.Form
	{
		private void UpdateApercuEtiquette()
		{
			EffacerControls(GB_Apparence_Apercu);
			EffacerControls(GB_Apparence_Apercu_2);
			
			switch(ObjGauge._jaugeType)
				{
					case 0:
							Digital_DalsaTia _jaugeSimpleEnCours = new Digital_DalsaTia();
							//mise à jours des paramètres
							
							//parametres de style de bordure de la jauge
							_jaugeSimpleEnCours.TracerBordure = ObjGauge._tracerBordure;
							_jaugeSimpleEnCours.EnableTransparentBackground = ObjGauge._arrierePlanTransparent;
							_jaugeSimpleEnCours.CouleurFondJauge = Color.FromArgb(ObjGauge._couleurFondJauge);
							_jaugeSimpleEnCours.PathImageFond = ObjGauge._pathImageFond;
							_jaugeSimpleEnCours.AfficherValeur = ObjGauge._afficherValeur;
							_jaugeSimpleEnCours.UniteTexte = ObjGauge._texteUnite;
							_jaugeSimpleEnCours.CouleurPoliceUnite = Color.FromArgb(ObjGauge._couleurUnite);
							_jaugeSimpleEnCours.AfficherUnite = ObjGauge._afficheUnite;
							_jaugeSimpleEnCours.ValeurDepart = ObjGauge._valeurDepart;
							_jaugeSimpleEnCours.ValeurFin = ObjGauge._valeurFin;
							_jaugeSimpleEnCours.NombreMarquages = ObjGauge._nombreMarquages;
							_jaugeSimpleEnCours.SousDivisions = ObjGauge._nombreSousDivisionsMarquages;
							_jaugeSimpleEnCours.TracerBarreMarquages = ObjGauge._tracerBarreMarquage;
							_jaugeSimpleEnCours.TracerMarquages = ObjGauge._tracerMarquage;
							
							//Titre
							_jaugeSimpleEnCours.TexteTitre = ObjGauge._texteTitre;
							_jaugeSimpleEnCours.AfficherTitre = ObjGauge._afficherTitre;					
							_jaugeSimpleEnCours.PoliceTitre  = (Font)ObjGauge._policeTitre;					
							_jaugeSimpleEnCours.CouleurPoliceTitre = Color.FromArgb(ObjGauge._couleurPoliceTitre);
							_jaugeSimpleEnCours.CouleurFondTitre = Color.FromArgb(ObjGauge._couleurFondTitre);
							
							//Seuils
							_jaugeSimpleEnCours.UtiliserSeuil1 = ObjGauge._utiliserSeuil1;
							_jaugeSimpleEnCours.AfficherSeuil1 = ObjGauge._afficherSeuil1;
							_jaugeSimpleEnCours.TracerSeuil1 = ObjGauge._tracerSeuil1;
							_jaugeSimpleEnCours.ValeurSeuil1 = ObjGauge._valeurSeuil1;
							_jaugeSimpleEnCours.UtiliserSeuil2 = ObjGauge._utiliserSeuil2;
							_jaugeSimpleEnCours.AfficherSeuil2 = ObjGauge._afficherSeuil2;
							_jaugeSimpleEnCours.TracerSeuil2 = ObjGauge._tracerSeuil2;
							_jaugeSimpleEnCours.ValeurSeuil2 = ObjGauge._valeurSeuil2;
							_jaugeSimpleEnCours.TracerZoneNormale = ObjGauge._tracerZoneNormale;
							_jaugeSimpleEnCours.TracerZoneAlarme = ObjGauge._tracerZoneAlarme;
							_jaugeSimpleEnCours.CouleurZoneNormale = Color.FromArgb(ObjGauge._couleurZoneNormale);
							_jaugeSimpleEnCours.CouleurZoneAlarme = Color.FromArgb(ObjGauge._couleurZoneAlarme);
							_jaugeSimpleEnCours.AfficherVoyantAlarme = ObjGauge._afficherVoyantAlarme;
							_jaugeSimpleEnCours.VoyantClignotant = ObjGauge._voyantClignotant;
							_jaugeSimpleEnCours.CouleurVoyantAlarme = Color.FromArgb(ObjGauge._couleurVoyantAlarme);
							_jaugeSimpleEnCours.CouleurVoyantInactif = Color.FromArgb(ObjGauge._couleurVoyantInactif);
							_jaugeSimpleEnCours.CouleurVoyantOK = Color.FromArgb(ObjGauge._couleurVoyantOK);
							
							//personnalisation couleurs
							_jaugeSimpleEnCours.CouleurPoliceUnite = Color.FromArgb(ObjGauge._couleurUnite);
							_jaugeSimpleEnCours.CouleurBordureExt1 = Color.FromArgb(ObjGauge._couleurBordureExt1);
							_jaugeSimpleEnCours.CouleurBordureExt2 = Color.FromArgb(ObjGauge._couleurBordureExt2);
							_jaugeSimpleEnCours.CouleurBordureInt1 = Color.FromArgb(ObjGauge._couleurBordureInt1);
							_jaugeSimpleEnCours.CouleurBordureInt2 = Color.FromArgb(ObjGauge._couleurBordureInt2);
							_jaugeSimpleEnCours.PositionNervure = (Module_KiGauges.Nervure)ObjGauge._positionNervure;
							_jaugeSimpleEnCours.CouleurNervure = Color.FromArgb(ObjGauge._couleurNervure);
							_jaugeSimpleEnCours.CouleurContours = Color.FromArgb(ObjGauge._couleurContour);
							_jaugeSimpleEnCours.TracerBarreMarquages = ObjGauge._tracerBarreMarquage;
							_jaugeSimpleEnCours.CouleurMarquage = Color.FromArgb(ObjGauge._couleurMarquage);
							_jaugeSimpleEnCours.CouleurSousDiv = Color.FromArgb(ObjGauge._couleurSousDivision);
							_jaugeSimpleEnCours.PoliceMarquages = (Font)ObjGauge._policeMarquage;
							_jaugeSimpleEnCours.CouleurPoliceMarquages = Color.FromArgb(ObjGauge._couleurPoliceMarquage);
							_jaugeSimpleEnCours.CouleurOmbreVoyant = Color.FromArgb(ObjGauge._couleurOmbreVoyant);
							_jaugeSimpleEnCours.CouleurSeuilExt = Color.FromArgb(ObjGauge._couleurSeuilExt);
							_jaugeSimpleEnCours.CouleurSeuilInt = Color.FromArgb(ObjGauge._couleurSeuilInt);
							_jaugeSimpleEnCours.PoliceSeuils = (Font)ObjGauge._policeSeuil;
							_jaugeSimpleEnCours.CouleurPoliceSeuils = Color.FromArgb(ObjGauge._couleurPoliceSeuil);
							_jaugeSimpleEnCours.PoliceValeur = (Font)ObjGauge._policeValeur;
							_jaugeSimpleEnCours.CouleurPoliceValeur = Color.FromArgb(ObjGauge._couleurPoliceValeur);
							_jaugeSimpleEnCours.CouleurIntIndicateur1 = Color.FromArgb(ObjGauge._couleurIndicateurInt1);
							_jaugeSimpleEnCours.CouleurIntIndicateur2 = Color.FromArgb(ObjGauge._couleurIndicateurInt2);
							_jaugeSimpleEnCours.CouleurExtIndicateur = Color.FromArgb(ObjGauge._couleurIndicateurExt);
							_jaugeSimpleEnCours.TracerContoursAiguille = ObjGauge._tracerContourAiguille;
							_jaugeSimpleEnCours.CouleurAxeInterne = Color.FromArgb(ObjGauge._couleurAxeInterne);
							_jaugeSimpleEnCours.CouleurAxeExterne = Color.FromArgb(ObjGauge._couleurAxeExterne);
							_jaugeSimpleEnCours.CouleurAxeContours = Color.FromArgb(ObjGauge._couleurAxeContours);
							_jaugeSimpleEnCours.Decimales = ObjGauge._nombreDecimale;
							
							//parametres de unité
							_jaugeSimpleEnCours.UniteCode = ObjGauge._codeUnite;
        					_jaugeSimpleEnCours.UniteTexte = ObjGauge._texteUnite;
        					_jaugeSimpleEnCours.attachedObject = ObjGauge._attachedObject;
        					_jaugeSimpleEnCours.EnAlarme = ObjGauge._enAlarme;
							_jaugeSimpleEnCours.NomTheme = ObjGauge._nomTheme;
        					_jaugeSimpleEnCours.IsLocked = ObjGauge._isLocked;
							
							this.jaugeSimpleEnCours = _jaugeSimpleEnCours;
							
							_jaugeSimpleEnCours.EnAlarme = true;
							if(TABC_Etiquette.SelectedIndex == 0)
							{
								_jaugeSimpleEnCours.Size = new Size(GB_Apparence_Apercu.Width - 20, 120);
								_jaugeSimpleEnCours.Location = new Point(10, GB_Apparence_Apercu.Height / 2 - _jaugeSimpleEnCours.Height / 2);
								GB_Apparence_Apercu.Controls.Add(_jaugeSimpleEnCours);
							}
							else
							{
								_jaugeSimpleEnCours.Size = new Size(GB_Apparence_Apercu_2.Width - 20, 80);
								_jaugeSimpleEnCours.Location = new Point(10, GB_Apparence_Apercu_2.Height / 2 - _jaugeSimpleEnCours.Height / 2);
								GB_Apparence_Apercu_2.Controls.Add(_jaugeSimpleEnCours);
							}
							_jaugeSimpleEnCours.ValeurActuelle = (float)NUD_ApercuValeur.Value;
							break;
							
					case 1:
							Linear_DalsaTia _jaugeLineaireEnCours = new Linear_DalsaTia();
							//mise à jours des paramètres
							
							//parametres de style de bordure de la jauge
							
							_jaugeLineaireEnCours.Orientation = (Module_KiGauges.Orientations)ObjGauge._orientationJauge;
							_jaugeLineaireEnCours.TracerBordure = ObjGauge._tracerBordure;
							_jaugeLineaireEnCours.EnableTransparentBackground = ObjGauge._arrierePlanTransparent;
							_jaugeLineaireEnCours.CouleurFondJauge = Color.FromArgb(ObjGauge._couleurFondJauge);
							_jaugeLineaireEnCours.PathImageFond = ObjGauge._pathImageFond;
							_jaugeLineaireEnCours.AfficherValeur = ObjGauge._afficherValeur;
							_jaugeLineaireEnCours.UniteTexte = ObjGauge._texteUnite;
							_jaugeLineaireEnCours.CouleurPoliceUnite = Color.FromArgb(ObjGauge._couleurUnite);
							_jaugeLineaireEnCours.AfficherUnite = ObjGauge._afficheUnite;
							_jaugeLineaireEnCours.ValeurDepart = ObjGauge._valeurDepart;
							_jaugeLineaireEnCours.ValeurFin = ObjGauge._valeurFin;
							_jaugeLineaireEnCours.NombreMarquages = ObjGauge._nombreMarquages;
							_jaugeLineaireEnCours.SousDivisions = ObjGauge._nombreSousDivisionsMarquages;
							_jaugeLineaireEnCours.TracerBarreMarquages = ObjGauge._tracerBarreMarquage;
							_jaugeLineaireEnCours.TracerMarquages = ObjGauge._tracerMarquage;
							
							//Titre
							_jaugeLineaireEnCours.TexteTitre = ObjGauge._texteTitre;
							_jaugeLineaireEnCours.AfficherTitre = ObjGauge._afficherTitre;					
							_jaugeLineaireEnCours.PoliceTitre  = (Font)ObjGauge._policeTitre;					
							_jaugeLineaireEnCours.CouleurPoliceTitre = Color.FromArgb(ObjGauge._couleurPoliceTitre);
							_jaugeLineaireEnCours.CouleurFondTitre = Color.FromArgb(ObjGauge._couleurFondTitre);
							
							//Seuils
							_jaugeLineaireEnCours.UtiliserSeuil1 = ObjGauge._utiliserSeuil1;
							_jaugeLineaireEnCours.AfficherSeuil1 = ObjGauge._afficherSeuil1;
							_jaugeLineaireEnCours.TracerSeuil1 = ObjGauge._tracerSeuil1;
							_jaugeLineaireEnCours.ValeurSeuil1 = ObjGauge._valeurSeuil1;
							_jaugeLineaireEnCours.UtiliserSeuil2 = ObjGauge._utiliserSeuil2;
							_jaugeLineaireEnCours.AfficherSeuil2 = ObjGauge._afficherSeuil2;
							_jaugeLineaireEnCours.TracerSeuil2 = ObjGauge._tracerSeuil2;
							_jaugeLineaireEnCours.ValeurSeuil2 = ObjGauge._valeurSeuil2;
							_jaugeLineaireEnCours.TracerZoneNormale = ObjGauge._tracerZoneNormale;
							_jaugeLineaireEnCours.TracerZoneAlarme = ObjGauge._tracerZoneAlarme;
							_jaugeLineaireEnCours.CouleurZoneNormale = Color.FromArgb(ObjGauge._couleurZoneNormale);
							_jaugeLineaireEnCours.CouleurZoneAlarme = Color.FromArgb(ObjGauge._couleurZoneAlarme);
							_jaugeLineaireEnCours.AfficherVoyantAlarme = ObjGauge._afficherVoyantAlarme;
							_jaugeLineaireEnCours.VoyantClignotant = ObjGauge._voyantClignotant;
							_jaugeLineaireEnCours.CouleurVoyantAlarme = Color.FromArgb(ObjGauge._couleurVoyantAlarme);
							_jaugeLineaireEnCours.CouleurVoyantInactif = Color.FromArgb(ObjGauge._couleurVoyantInactif);
							_jaugeLineaireEnCours.CouleurVoyantOK = Color.FromArgb(ObjGauge._couleurVoyantOK);
							
							//personnalisation couleurs
							_jaugeLineaireEnCours.CouleurPoliceUnite = Color.FromArgb(ObjGauge._couleurUnite);
							_jaugeLineaireEnCours.CouleurBordureExt1 = Color.FromArgb(ObjGauge._couleurBordureExt1);
							_jaugeLineaireEnCours.CouleurBordureExt2 = Color.FromArgb(ObjGauge._couleurBordureExt2);
							_jaugeLineaireEnCours.CouleurBordureInt1 = Color.FromArgb(ObjGauge._couleurBordureInt1);
							_jaugeLineaireEnCours.CouleurBordureInt2 = Color.FromArgb(ObjGauge._couleurBordureInt2);
							_jaugeLineaireEnCours.PositionNervure = (Module_KiGauges.Nervure)ObjGauge._positionNervure;
							_jaugeLineaireEnCours.CouleurNervure = Color.FromArgb(ObjGauge._couleurNervure);
							_jaugeLineaireEnCours.CouleurContours = Color.FromArgb(ObjGauge._couleurContour);
							_jaugeLineaireEnCours.TracerBarreMarquages = ObjGauge._tracerBarreMarquage;
							_jaugeLineaireEnCours.CouleurMarquage = Color.FromArgb(ObjGauge._couleurMarquage);
							_jaugeLineaireEnCours.CouleurSousDiv = Color.FromArgb(ObjGauge._couleurSousDivision);
							_jaugeLineaireEnCours.PoliceMarquages = (Font)ObjGauge._policeMarquage;
							_jaugeLineaireEnCours.CouleurPoliceMarquages = Color.FromArgb(ObjGauge._couleurPoliceMarquage);
							_jaugeLineaireEnCours.CouleurOmbreVoyant = Color.FromArgb(ObjGauge._couleurOmbreVoyant);
							_jaugeLineaireEnCours.CouleurSeuilExt = Color.FromArgb(ObjGauge._couleurSeuilExt);
							_jaugeLineaireEnCours.CouleurSeuilInt = Color.FromArgb(ObjGauge._couleurSeuilInt);
							_jaugeLineaireEnCours.PoliceSeuils = (Font)ObjGauge._policeSeuil;
							_jaugeLineaireEnCours.CouleurPoliceSeuils = Color.FromArgb(ObjGauge._couleurPoliceSeuil);
							_jaugeLineaireEnCours.PoliceValeur = (Font)ObjGauge._policeValeur;
							_jaugeLineaireEnCours.CouleurPoliceValeur = Color.FromArgb(ObjGauge._couleurPoliceValeur);
							_jaugeLineaireEnCours.CouleurIntIndicateur1 = Color.FromArgb(ObjGauge._couleurIndicateurInt1);
							_jaugeLineaireEnCours.CouleurIntIndicateur2 = Color.FromArgb(ObjGauge._couleurIndicateurInt2);
							_jaugeLineaireEnCours.CouleurExtIndicateur = Color.FromArgb(ObjGauge._couleurIndicateurExt);
							_jaugeLineaireEnCours.TracerContoursAiguille = ObjGauge._tracerContourAiguille;
							_jaugeLineaireEnCours.CouleurAxeInterne = Color.FromArgb(ObjGauge._couleurAxeInterne);
							_jaugeLineaireEnCours.CouleurAxeExterne = Color.FromArgb(ObjGauge._couleurAxeExterne);
							_jaugeLineaireEnCours.CouleurAxeContours = Color.FromArgb(ObjGauge._couleurAxeContours);
							_jaugeLineaireEnCours.Decimales = ObjGauge._nombreDecimale;
							
							//parametres de unité
							_jaugeLineaireEnCours.UniteCode = ObjGauge._codeUnite;
        					_jaugeLineaireEnCours.UniteTexte = ObjGauge._texteUnite;
        					_jaugeLineaireEnCours.attachedObject = ObjGauge._attachedObject;
        					_jaugeLineaireEnCours.EnAlarme = ObjGauge._enAlarme;
							_jaugeLineaireEnCours.NomTheme = ObjGauge._nomTheme;
        					_jaugeLineaireEnCours.IsLocked = ObjGauge._isLocked;
							
							this.jaugeLineaireEnCours = _jaugeLineaireEnCours;
							
							_jaugeLineaireEnCours.EnAlarme = true;
							if(TABC_Etiquette.SelectedIndex == 0)
							{
								switch(_jaugeLineaireEnCours.Orientation)
								{
									case Module_KiGauges.Orientations.horizontale:
											_jaugeLineaireEnCours.Size = new Size(GB_Apparence_Apercu.Width - 20, 120);
											_jaugeLineaireEnCours.Location = new Point(10, GB_Apparence_Apercu.Height / 2 - _jaugeLineaireEnCours.Height / 2);
											break;
											
									case Module_KiGauges.Orientations.verticale:
											_jaugeLineaireEnCours.Size = new Size(80 , GB_Apparence_Apercu.Height - 20);
											_jaugeLineaireEnCours.Location = new Point(GB_Apparence_Apercu.Width / 2 - _jaugeLineaireEnCours.Width / 2, 10);
											break;
								}
								GB_Apparence_Apercu.Controls.Add(_jaugeLineaireEnCours);
							}
							else
							{
								switch(_jaugeLineaireEnCours.Orientation)
								{
									case Module_KiGauges.Orientations.horizontale:
											_jaugeLineaireEnCours.Size = new Size(GB_Apparence_Apercu_2.Width - 20, 120);
											_jaugeLineaireEnCours.Location = new Point(10, GB_Apparence_Apercu_2.Height / 2 - _jaugeLineaireEnCours.Height / 2);
											break;
											
									case Module_KiGauges.Orientations.verticale:
											_jaugeLineaireEnCours.Size = new Size(80 , GB_Apparence_Apercu_2.Height - 20);
											_jaugeLineaireEnCours.Location = new Point(GB_Apparence_Apercu_2.Width / 2 - _jaugeLineaireEnCours.Width / 2, 10);
											break;
								}
								GB_Apparence_Apercu_2.Controls.Add(_jaugeLineaireEnCours);
							}
							_jaugeLineaireEnCours.ValeurActuelle = (float)NUD_ApercuValeur.Value;
							break;
							
					case 2:
							Circular_KiGauge _jaugeCirculaireEnCours = new Circular_KiGauge();
							//mise à jours des paramètres
							
							//parametres de style de bordure de la jauge
							
							_jaugeCirculaireEnCours.AngleDepart = ObjGauge._angleDepart;
							_jaugeCirculaireEnCours.AngleAffichageTotal = ObjGauge._angleAffichageTotal;
							_jaugeCirculaireEnCours.TracerBordure = ObjGauge._tracerBordure;
							_jaugeCirculaireEnCours.EnableTransparentBackground = ObjGauge._arrierePlanTransparent;
							_jaugeCirculaireEnCours.CouleurFondJauge = Color.FromArgb(ObjGauge._couleurFondJauge);
							_jaugeCirculaireEnCours.PathImageFond = ObjGauge._pathImageFond;
							_jaugeCirculaireEnCours.AfficherValeur = ObjGauge._afficherValeur;
							_jaugeCirculaireEnCours.UniteTexte = ObjGauge._texteUnite;
							_jaugeCirculaireEnCours.CouleurPoliceUnite = Color.FromArgb(ObjGauge._couleurUnite);
							_jaugeCirculaireEnCours.AfficherUnite = ObjGauge._afficheUnite;
							_jaugeCirculaireEnCours.ValeurDepart = ObjGauge._valeurDepart;
							_jaugeCirculaireEnCours.ValeurFin = ObjGauge._valeurFin;
							_jaugeCirculaireEnCours.NombreMarquages = ObjGauge._nombreMarquages;
							_jaugeCirculaireEnCours.SousDivisions = ObjGauge._nombreSousDivisionsMarquages;
							_jaugeCirculaireEnCours.TracerBarreMarquages = ObjGauge._tracerBarreMarquage;
							_jaugeCirculaireEnCours.TracerMarquages = ObjGauge._tracerMarquage;
							
							//Titre
							_jaugeCirculaireEnCours.TexteTitre = ObjGauge._texteTitre;
							_jaugeCirculaireEnCours.AfficherTitre = ObjGauge._afficherTitre;					
							_jaugeCirculaireEnCours.PoliceTitre  = (Font)ObjGauge._policeTitre;					
							_jaugeCirculaireEnCours.CouleurPoliceTitre = Color.FromArgb(ObjGauge._couleurPoliceTitre);
							_jaugeCirculaireEnCours.CouleurFondTitre = Color.FromArgb(ObjGauge._couleurFondTitre);
							
							//Seuils
							_jaugeCirculaireEnCours.UtiliserSeuil1 = ObjGauge._utiliserSeuil1;
							_jaugeCirculaireEnCours.AfficherSeuil1 = ObjGauge._afficherSeuil1;
							_jaugeCirculaireEnCours.TracerSeuil1 = ObjGauge._tracerSeuil1;
							_jaugeCirculaireEnCours.ValeurSeuil1 = ObjGauge._valeurSeuil1;
							_jaugeCirculaireEnCours.UtiliserSeuil2 = ObjGauge._utiliserSeuil2;
							_jaugeCirculaireEnCours.AfficherSeuil2 = ObjGauge._afficherSeuil2;
							_jaugeCirculaireEnCours.TracerSeuil2 = ObjGauge._tracerSeuil2;
							_jaugeCirculaireEnCours.ValeurSeuil2 = ObjGauge._valeurSeuil2;
							_jaugeCirculaireEnCours.TracerZoneNormale = ObjGauge._tracerZoneNormale;
							_jaugeCirculaireEnCours.TracerZoneAlarme = ObjGauge._tracerZoneAlarme;
							_jaugeCirculaireEnCours.CouleurZoneNormale = Color.FromArgb(ObjGauge._couleurZoneNormale);
							_jaugeCirculaireEnCours.CouleurZoneAlarme = Color.FromArgb(ObjGauge._couleurZoneAlarme);
							_jaugeCirculaireEnCours.AfficherVoyantAlarme = ObjGauge._afficherVoyantAlarme;
							_jaugeCirculaireEnCours.VoyantClignotant = ObjGauge._voyantClignotant;
							_jaugeCirculaireEnCours.CouleurVoyantAlarme = Color.FromArgb(ObjGauge._couleurVoyantAlarme);
							_jaugeCirculaireEnCours.CouleurVoyantInactif = Color.FromArgb(ObjGauge._couleurVoyantInactif);
							_jaugeCirculaireEnCours.CouleurVoyantOK = Color.FromArgb(ObjGauge._couleurVoyantOK);
							
							//circular KiGauge
							_jaugeCirculaireEnCours.AngleDepart = ObjGauge._angleDepart;
							
							//personnalisation couleurs
							_jaugeCirculaireEnCours.CouleurPoliceUnite = Color.FromArgb(ObjGauge._couleurUnite);
							_jaugeCirculaireEnCours.CouleurBordureExt1 = Color.FromArgb(ObjGauge._couleurBordureExt1);
							_jaugeCirculaireEnCours.CouleurBordureExt2 = Color.FromArgb(ObjGauge._couleurBordureExt2);
							_jaugeCirculaireEnCours.CouleurBordureInt1 = Color.FromArgb(ObjGauge._couleurBordureInt1);
							_jaugeCirculaireEnCours.CouleurBordureInt2 = Color.FromArgb(ObjGauge._couleurBordureInt2);
							_jaugeCirculaireEnCours.PositionNervure = (Module_KiGauges.Nervure)ObjGauge._positionNervure;
							_jaugeCirculaireEnCours.CouleurNervure = Color.FromArgb(ObjGauge._couleurNervure);
							_jaugeCirculaireEnCours.CouleurContours = Color.FromArgb(ObjGauge._couleurContour);
							_jaugeCirculaireEnCours.TracerBarreMarquages = ObjGauge._tracerBarreMarquage;
							_jaugeCirculaireEnCours.CouleurMarquage = Color.FromArgb(ObjGauge._couleurMarquage);
							_jaugeCirculaireEnCours.CouleurSousDiv = Color.FromArgb(ObjGauge._couleurSousDivision);
							_jaugeCirculaireEnCours.PoliceMarquages = (Font)ObjGauge._policeMarquage;
							_jaugeCirculaireEnCours.CouleurPoliceMarquages = Color.FromArgb(ObjGauge._couleurPoliceMarquage);
							_jaugeCirculaireEnCours.CouleurOmbreVoyant = Color.FromArgb(ObjGauge._couleurOmbreVoyant);
							_jaugeCirculaireEnCours.CouleurSeuilExt = Color.FromArgb(ObjGauge._couleurSeuilExt);
							_jaugeCirculaireEnCours.CouleurSeuilInt = Color.FromArgb(ObjGauge._couleurSeuilInt);
							_jaugeCirculaireEnCours.PoliceSeuils = (Font)ObjGauge._policeSeuil;
							_jaugeCirculaireEnCours.CouleurPoliceSeuils = Color.FromArgb(ObjGauge._couleurPoliceSeuil);
							_jaugeCirculaireEnCours.PoliceValeur = (Font)ObjGauge._policeValeur;
							_jaugeCirculaireEnCours.CouleurPoliceValeur = Color.FromArgb(ObjGauge._couleurPoliceValeur);
							_jaugeCirculaireEnCours.CouleurIntIndicateur1 = Color.FromArgb(ObjGauge._couleurIndicateurInt1);
							_jaugeCirculaireEnCours.CouleurIntIndicateur2 = Color.FromArgb(ObjGauge._couleurIndicateurInt2);
							_jaugeCirculaireEnCours.CouleurExtIndicateur = Color.FromArgb(ObjGauge._couleurIndicateurExt);
							_jaugeCirculaireEnCours.TracerContoursAiguille = ObjGauge._tracerContourAiguille;
							_jaugeCirculaireEnCours.CouleurAxeInterne = Color.FromArgb(ObjGauge._couleurAxeInterne);
							_jaugeCirculaireEnCours.CouleurAxeExterne = Color.FromArgb(ObjGauge._couleurAxeExterne);
							_jaugeCirculaireEnCours.CouleurAxeContours = Color.FromArgb(ObjGauge._couleurAxeContours);
							_jaugeCirculaireEnCours.Decimales = ObjGauge._nombreDecimale;
							
							//parametres de unité
							_jaugeCirculaireEnCours.UniteCode = ObjGauge._codeUnite;
        					_jaugeCirculaireEnCours.UniteTexte = ObjGauge._texteUnite;
        					_jaugeCirculaireEnCours.attachedObject = ObjGauge._attachedObject;
        					_jaugeCirculaireEnCours.EnAlarme = ObjGauge._enAlarme;
							
							//parametres de decoupage des contours
							_jaugeCirculaireEnCours.StyleDecoupage = (Module_KiGauges.TypeContours)ObjGauge._decoupeCirculaire;
							
							//parametres de thème
							_jaugeCirculaireEnCours.NomTheme = ObjGauge._nomTheme;
        					_jaugeCirculaireEnCours.IsLocked = ObjGauge._isLocked;
							
							this.jaugeCirculaireEnCours = _jaugeCirculaireEnCours;
							
							_jaugeCirculaireEnCours.EnAlarme = true;
							_jaugeCirculaireEnCours.Dock = DockStyle.Fill;
							if(TABC_Etiquette.SelectedIndex == 0)
							{
								GB_Apparence_Apercu.Controls.Add(_jaugeCirculaireEnCours);
							}
							else
							{
								GB_Apparence_Apercu_2.Controls.Add(_jaugeCirculaireEnCours);
							}
							
							_jaugeCirculaireEnCours.ValeurActuelle = (float)NUD_ApercuValeur.Value;
							break;
					
					case 3:
							SlidingScale_DalsaTia _jaugeCarousselEnCours = new SlidingScale_DalsaTia();
							//parametres de l'orientation de la jauge
							_jaugeCarousselEnCours.Orientation = (Module_KiGauges.Orientations)ObjGauge._orientationJauge;
							
							//parametres de style de bordure de la jauge
							_jaugeCarousselEnCours.TracerBordure = ObjGauge._tracerBordure;
							_jaugeCarousselEnCours.EnableTransparentBackground = ObjGauge._arrierePlanTransparent;
							_jaugeCarousselEnCours.CouleurFondJauge = Color.FromArgb(ObjGauge._couleurFondJauge);
							_jaugeCarousselEnCours.PathImageFond = ObjGauge._pathImageFond;
							_jaugeCarousselEnCours.AfficherValeur = ObjGauge._afficherValeur;
							_jaugeCarousselEnCours.UniteTexte = ObjGauge._texteUnite;
							_jaugeCarousselEnCours.CouleurPoliceUnite = Color.FromArgb(ObjGauge._couleurUnite);
							_jaugeCarousselEnCours.AfficherUnite = ObjGauge._afficheUnite;
							_jaugeCarousselEnCours.ValeurDepart = ObjGauge._valeurDepart;
							_jaugeCarousselEnCours.ValeurFin = ObjGauge._valeurFin;
							_jaugeCarousselEnCours.NombreMarquages = ObjGauge._nombreMarquages;
							_jaugeCarousselEnCours.SousDivisions = ObjGauge._nombreSousDivisionsMarquages;
							_jaugeCarousselEnCours.TracerBarreMarquages = ObjGauge._tracerBarreMarquage;
							_jaugeCarousselEnCours.TracerMarquages = ObjGauge._tracerMarquage;
							
							//Titre
							_jaugeCarousselEnCours.TexteTitre = ObjGauge._texteTitre;
							_jaugeCarousselEnCours.AfficherTitre = ObjGauge._afficherTitre;					
							_jaugeCarousselEnCours.PoliceTitre  = (Font)ObjGauge._policeTitre;					
							_jaugeCarousselEnCours.CouleurPoliceTitre = Color.FromArgb(ObjGauge._couleurPoliceTitre);
							_jaugeCarousselEnCours.CouleurFondTitre = Color.FromArgb(ObjGauge._couleurFondTitre);
							
							//Seuils
							_jaugeCarousselEnCours.UtiliserSeuil1 = ObjGauge._utiliserSeuil1;
							_jaugeCarousselEnCours.AfficherSeuil1 = ObjGauge._afficherSeuil1;
							_jaugeCarousselEnCours.TracerSeuil1 = ObjGauge._tracerSeuil1;
							_jaugeCarousselEnCours.ValeurSeuil1 = ObjGauge._valeurSeuil1;
							_jaugeCarousselEnCours.UtiliserSeuil2 = ObjGauge._utiliserSeuil2;
							_jaugeCarousselEnCours.AfficherSeuil2 = ObjGauge._afficherSeuil2;
							_jaugeCarousselEnCours.TracerSeuil2 = ObjGauge._tracerSeuil2;
							_jaugeCarousselEnCours.ValeurSeuil2 = ObjGauge._valeurSeuil2;
							_jaugeCarousselEnCours.TracerZoneNormale = ObjGauge._tracerZoneNormale;
							_jaugeCarousselEnCours.TracerZoneAlarme = ObjGauge._tracerZoneAlarme;
							_jaugeCarousselEnCours.CouleurZoneNormale = Color.FromArgb(ObjGauge._couleurZoneNormale);
							_jaugeCarousselEnCours.CouleurZoneAlarme = Color.FromArgb(ObjGauge._couleurZoneAlarme);
							_jaugeCarousselEnCours.AfficherVoyantAlarme = ObjGauge._afficherVoyantAlarme;
							_jaugeCarousselEnCours.VoyantClignotant = ObjGauge._voyantClignotant;
							_jaugeCarousselEnCours.CouleurVoyantAlarme = Color.FromArgb(ObjGauge._couleurVoyantAlarme);
							_jaugeCarousselEnCours.CouleurVoyantInactif = Color.FromArgb(ObjGauge._couleurVoyantInactif);
							_jaugeCarousselEnCours.CouleurVoyantOK = Color.FromArgb(ObjGauge._couleurVoyantOK);
							
							//personnalisation couleurs
							_jaugeCarousselEnCours.CouleurPoliceUnite = Color.FromArgb(ObjGauge._couleurUnite);
							_jaugeCarousselEnCours.CouleurBordureExt1 = Color.FromArgb(ObjGauge._couleurBordureExt1);
							_jaugeCarousselEnCours.CouleurBordureExt2 = Color.FromArgb(ObjGauge._couleurBordureExt2);
							_jaugeCarousselEnCours.CouleurBordureInt1 = Color.FromArgb(ObjGauge._couleurBordureInt1);
							_jaugeCarousselEnCours.CouleurBordureInt2 = Color.FromArgb(ObjGauge._couleurBordureInt2);
							_jaugeCarousselEnCours.PositionNervure = (Module_KiGauges.Nervure)ObjGauge._positionNervure;
							_jaugeCarousselEnCours.CouleurNervure = Color.FromArgb(ObjGauge._couleurNervure);
							_jaugeCarousselEnCours.CouleurContours = Color.FromArgb(ObjGauge._couleurContour);
							_jaugeCarousselEnCours.TracerBarreMarquages = ObjGauge._tracerBarreMarquage;
							_jaugeCarousselEnCours.CouleurMarquage = Color.FromArgb(ObjGauge._couleurMarquage);
							_jaugeCarousselEnCours.CouleurSousDiv = Color.FromArgb(ObjGauge._couleurSousDivision);
							_jaugeCarousselEnCours.PoliceMarquages = (Font)ObjGauge._policeMarquage;
							_jaugeCarousselEnCours.CouleurPoliceMarquages = Color.FromArgb(ObjGauge._couleurPoliceMarquage);
							_jaugeCarousselEnCours.CouleurOmbreVoyant = Color.FromArgb(ObjGauge._couleurOmbreVoyant);
							_jaugeCarousselEnCours.CouleurSeuilExt = Color.FromArgb(ObjGauge._couleurSeuilExt);
							_jaugeCarousselEnCours.CouleurSeuilInt = Color.FromArgb(ObjGauge._couleurSeuilInt);
							_jaugeCarousselEnCours.PoliceSeuils = (Font)ObjGauge._policeSeuil;
							_jaugeCarousselEnCours.CouleurPoliceSeuils = Color.FromArgb(ObjGauge._couleurPoliceSeuil);
							_jaugeCarousselEnCours.PoliceValeur = (Font)ObjGauge._policeValeur;
							_jaugeCarousselEnCours.CouleurPoliceValeur = Color.FromArgb(ObjGauge._couleurPoliceValeur);
							_jaugeCarousselEnCours.CouleurIntIndicateur1 = Color.FromArgb(ObjGauge._couleurIndicateurInt1);
							_jaugeCarousselEnCours.CouleurIntIndicateur2 = Color.FromArgb(ObjGauge._couleurIndicateurInt2);
							_jaugeCarousselEnCours.CouleurExtIndicateur = Color.FromArgb(ObjGauge._couleurIndicateurExt);
							_jaugeCarousselEnCours.TracerContoursAiguille = ObjGauge._tracerContourAiguille;
							_jaugeCarousselEnCours.CouleurAxeInterne = Color.FromArgb(ObjGauge._couleurAxeInterne);
							_jaugeCarousselEnCours.CouleurAxeExterne = Color.FromArgb(ObjGauge._couleurAxeExterne);
							_jaugeCarousselEnCours.CouleurAxeContours = Color.FromArgb(ObjGauge._couleurAxeContours);
							_jaugeCarousselEnCours.Decimales = ObjGauge._nombreDecimale;
							
							//parametres de unité
							_jaugeCarousselEnCours.UniteCode = ObjGauge._codeUnite;
        					_jaugeCarousselEnCours.UniteTexte = ObjGauge._texteUnite;
        					_jaugeCarousselEnCours.attachedObject = ObjGauge._attachedObject;
        					_jaugeCarousselEnCours.EnAlarme = ObjGauge._enAlarme;
							_jaugeCarousselEnCours.NomTheme = ObjGauge._nomTheme;
        					_jaugeCarousselEnCours.IsLocked = ObjGauge._isLocked;
							
							this.jaugeCarousselEnCours = _jaugeCarousselEnCours;
							
							_jaugeCarousselEnCours.EnAlarme = true;
							if(TABC_Etiquette.SelectedIndex == 0)
							{
								switch(_jaugeCarousselEnCours.Orientation)
								{
									case Module_KiGauges.Orientations.horizontale:
											_jaugeCarousselEnCours.Size = new Size(GB_Apparence_Apercu.Width - 20, 140);
											_jaugeCarousselEnCours.Location = new Point(10, GB_Apparence_Apercu.Height / 2 - _jaugeCarousselEnCours.Height / 2);
											break;
											
									case Module_KiGauges.Orientations.verticale:
											_jaugeCarousselEnCours.Size = new Size(80 , GB_Apparence_Apercu.Height - 20);
											_jaugeCarousselEnCours.Location = new Point(GB_Apparence_Apercu.Width / 2 - _jaugeCarousselEnCours.Width / 2, 10);
											break;
								}
								GB_Apparence_Apercu.Controls.Add(_jaugeCarousselEnCours);
							}
							else
							{
								switch(_jaugeCarousselEnCours.Orientation)
								{
									case Module_KiGauges.Orientations.horizontale:
											_jaugeCarousselEnCours.Size = new Size(GB_Apparence_Apercu_2.Width - 20, 140);
											_jaugeCarousselEnCours.Location = new Point(10, GB_Apparence_Apercu_2.Height / 2 - _jaugeCarousselEnCours.Height / 2);
											break;
											
									case Module_KiGauges.Orientations.verticale:
											_jaugeCarousselEnCours.Size = new Size(80 , GB_Apparence_Apercu_2.Height - 20);
											_jaugeCarousselEnCours.Location = new Point(GB_Apparence_Apercu_2.Width / 2 - _jaugeCarousselEnCours.Width / 2, 10);
											break;
								}
								GB_Apparence_Apercu_2.Controls.Add(_jaugeCarousselEnCours);
							}
							_jaugeCarousselEnCours.ValeurActuelle = (float)NUD_ApercuValeur.Value;
							break;
				}
		}
	}
}
