using System;
namespace Protocoles.Norneren
{
	/// <summary>
	/// Cette classe permet d'implementer les structures qui définissent l'entête d'une campagne de mesure
	/// d'un KISTOCK du protocole Norneren.
	/// </summary>
	/// <remarks></remarks>
	public static class Module_Kistock2015
	{
		/// <summary>
		/// Mode d'enregistrement des données d'une campagne de mesure jusqu'a la version 4.0 du firmware contôné dans l'entête.
		/// </summary>
		public enum ModeEnregistrement : byte
		{
			/// <summary>
			/// Values are stored as one byte in the campaign header, so they must stay in sync with
			/// the logger.
			/// </summary>
			Non_definie = 0, // Mode d'enregistrement non défini
			Instantane = 1, // Enregistre des points régulièrement
			Minimum = 2, // Enregistre des points sur le minimum mesuré pendant un  intervalle
			Maximum = 3, // Enregistre des points sur le maximum mesuré pendant un  intervalle
			Moyenne = 4, // Enregistre des points sur la moyenne mesurée pendant un  intervalle
			Surveillance = 5, // Enregistre des points sur les alarmes
			VerificationAlarme = Surveillance, Alarme = Surveillance, Inconnu = Non_definie, Continue = Instantane,
			// Modes des anciens fichiers (code de l'ancien appareil + 0x80)
			Demarrage_Immediat = 0x81, Demarrage_Differe = 0x82, Demarrage_Alarme = 0x83, Fonction_BoucleFermee = 0x84, Mode_Interruption = 0x85,
			// Noms de la fenêtre de configuration ; pas variable 1 et 2, FPA : sans équivalent
			PAS_FIXE = Instantane, RESUME = Surveillance, CyclicAlarmMemoryRecord = Surveillance, VARIABLE1 = 6, VARIABLE2 = 7, FPA = 8
		}

		/// <summary>
		/// Condition d'arrêt de la campagne de mesure jusqu'a la version 4.0 du firmware contôné dans l'entête.
		/// </summary>
		public enum ConditionArret : byte
		{
			/// <summary>
			/// In the Classe 200/300 frame this value is shifted left by 3 into a shared byte.
			/// </summary>
			Non_definie = 0, // Condition d'arrêt non définie
			Date = 1, // La campagne s'arrête à une date et une heure précise
			Duree = 2, // La campagne s'arrête après une durée déterminée
			Nombre_point = 3, // La campagne s'arrête après avoir enregistré un nombre de points données
			Memoire_totale = 4, // La campagne s'arrête quand la mémoire est remplie
			Boucle = 5, // La campagne s'écrit en boucle
			Online = 6, // La campagne s'arrête par dialogue avec le PC
			NombreDePoints = Nombre_point, MemoireSaturee = Memoire_totale, Manuel = Online,
			DateIndicateArret = Date, DateHeure = Date, DUREE = Duree, NbEnregistrement = Nombre_point,
			BoutonPoussoir = 7 // sans équivalent
		}

		/// <summary>
		/// Condition de démarrage de la campagne de mesure jusqu'a la version 4.0 du firmware contôné dans l'entête.
		/// </summary>
		public enum ConditionDepart : byte
		{
			/// <summary>
			/// In the Classe 200/300 frame this value is ORed into the low bits of a shared byte.
			/// Only the Classe 50 frame gives it a whole byte.
			/// </summary>
			Non_definie = 0, // Condition de démarrage non définie
			Date = 1, // Le démarrage s'effectue à une date et une heure précise
			Bouton = 2, // Le démarrage s'effectue en appuyant sur le bouton poussoir.
			PC = 3, // Le démarrage s'effectue par dialogue avec le PC
			Online = 4,
			/// <summary>
			/// Values start at 100 so they stay apart from the other conditions; they still fit in
			/// the byte enum.
			/// </summary>
			Immediat = 100, // Le démarrage est immédiat
			Sur_alarme = 101, // Le démarrage se fait sur un événement en surveillance
			Date_Heure = Date, CampagneDepart = Date,
			// Noms de la fenêtre de configuration ; départ par impulsion, par radio et bouton puis seuil : sans équivalent
			DateIndicateDepart = Date, DateHeure = Date, ButtonOrComIndicateDepart = Bouton, ComIndicateDepart = PC, MANUEL = PC,
			SeuilBas = Sur_alarme, DemarreParSeuil = Sur_alarme, LANCEMENT_SEUIL = Sur_alarme, Impulsion = 102, ParRadio = 103, Btn_Seuil = 104,
			BoutonPoussoir = Bouton, Magnetique = 105 // sans équivalent
		}

		/// <summary>
		/// Modes d'affichage de l'appareil jusqu'a la version 4.0 du firmware contôné dans l'entête.
		/// </summary>
		public enum ModeAffichage : byte
		{
			OFF = 0,
			ON = 1,
			Protege = 2,
			// Noms de la fenêtre de configuration
			Inactif = OFF, Stop = ON, On = Protege, aucun = OFF, Affichage = ON, AffichageProteger = Protege, Courbe = ON
		}

		/// <summary>
		/// Liste les commandes de communication Norneren avec l'appareil.
		/// </summary>
		public enum Commandes_Kistock2015: byte
		{
			/// <summary>
			/// These codes go into byte 3 of every frame built by Commande_Kistock2015.
			/// </summary>
			Demarrer_Arreter_Campagne = 0x70,
			Ecriture_Paquet = 0x71,
			Lecture_Paquet = 0x72,
			Lecture_Entete = 0x73,
			Ecriture_Entete = 0x74,
			Lecture_Dates = 0x75,
			/// <summary>
			/// Bluetooth commands use a separate 0x80 range.
			/// </summary>
			Lecture_Options_Bluetooth = 0x80,
			Ecriture_Options_Bluetooth = 0x81,
		}

		/// <summary>
		/// Décalage horaire dans le temps
		/// </summary>
		/// <remarks></remarks>
		public struct DecalageHoraire
		{
			/// <summary>
			/// Date d'application du décalage horaire.
			/// </summary>
			/// <remarks></remarks>
			public DateTime dateDecalage;

			/// <summary>
			/// Décalage horaire en seconde
			/// </summary>
			/// <remarks></remarks>
			public int decalage;
		}

		/// <summary>
		/// Format de l'entete de la campagne de mesure
		/// </summary>
		/// <remarks></remarks>
		public struct EnteteCampagneKistock
		{
			/// <summary>
			/// Mode d'enregistrement des points de la campagne
			/// </summary>
			/// <remarks></remarks>
			public Module_Kistock2015.ModeEnregistrement modeEnregistrement;

			/// <summary>
			/// Condition d'arrivée de la campagne
			/// </summary>
			/// <remarks></remarks>
			public Module_Kistock2015.ConditionDepart conditionDepart;

			/// <summary>
			/// Condition de fin de la campagne
			/// </summary>
			/// <remarks></remarks>
			public Module_Kistock2015.ConditionArret conditionArret;

			/// <summary>
			/// Utiliser la condition de bouton poussoir pour la fin de la campagne.
			/// </summary>
			/// <remarks></remarks>
			public bool utiliserBoutonStop;

			/// <summary>
			/// Date de depart de la campagne
			/// </summary>
			/// <remarks></remarks>
			public DateTime dateDepart;

			/// <summary>
			/// Date de fin de la campagne
			/// </summary>
			/// <remarks></remarks>
			public DateTime dateFin;

			/// <summary>
			/// Durée de la campagne
			/// </summary>
			/// <remarks></remarks>
			public int dureeEnregistrement;

			/// <summary>
			/// Nombre de points a enregistrer
			/// </summary>
			/// <remarks></remarks>
			public int nbPointAEnregistrer;

			/// <summary>
			/// Intervalle d'enregistrement en secondes
			/// </summary>
			/// <remarks></remarks>
			public int intervalleEnregistrement;

			/// <summary>
			/// Intervalle d'enregistrement pendant les alarmes en secondes
			/// </summary>
			/// <remarks></remarks>
			public int intervalleEnregistrementAlarme;

			/// <summary>
			/// Intervallte de mesure
			/// </summary>
			/// <remarks></remarks>
			public int intervalleMesure;

			/// <summary>
			/// Mode d'affichage sur l'appareil
			/// </summary>
			/// <remarks></remarks>
			public Module_Kistock2015.ModeAffichage modeAffichage;

			/// <summary>
			/// Nombre de fois que le KISTOCK a bouclé sur les points
			/// </summary>
			/// <remarks></remarks>
			public byte nbBoucle;

			/// <summary>
			/// Nombre de points enregistré par appareil
			/// </summary>
			/// <remarks></remarks>
			public int nbPointEnregistrer;

			/// <summary>
			/// Index du premier point valide
			/// </summary>
			/// <remarks></remarks>
			public int indexPremierPoint;

			/// <summary>
			/// Nombre de paquet de points de 2KO
			/// </summary>
			/// <remarks></remarks>
			public ushort nbPaquet;

			/// <summary>
			/// Nom de la campagne
			/// </summary>
			/// <remarks></remarks>
			public string nomCampagne;

			/// <summary>
			/// Commentaire de la campagne
			/// </summary>
			/// <remarks></remarks>
			public string infosCampagne;

			/// <summary>
			/// Etat de la campagne en cours.
			/// </summary>
			/// <remarks></remarks>
			public Module_Kistock2015.EtatCampagne etatCampagne;

			/// <summary>
			/// Information des voies
			/// </summary>
			/// <remarks></remarks>
			public Module_Kistock2015.InfosVoieKistock[] voies;

			/// <summary>
			/// Niveau de la pile en %
			/// </summary>
			/// <remarks></remarks>
			public float niveauPile;

			/// <summary>
			/// Tension de la pile en Volt
			/// </summary>
			/// <remarks></remarks>
			public float tensionPile;

			/// <summary>
			/// Decalgages horaires changeant le temps.
			/// </summary>
			/// <remarks></remarks>
			public Module_Kistock2015.DecalageHoraire[] decalagesHoraires;

			/// <summary>
			/// Utiliser la LEDfonctionnement
			/// </summary>
			/// <remarks></remarks>
			public bool UtiliserLedFonctionnement;

			/// <summary>
			/// Utiliser la LEDalarme
			/// </summary>
			/// <remarks></remarks>
			public bool UtiliserLedAlarme;
		}

		/// <summary>
		/// Etat de la campagne en cours
		/// </summary>
		/// <remarks></remarks>
		public enum EtatCampagne : byte
		{
			Arreter = 0,
			EnCours = 1,
			Terminer = 2,
			Arretée = Arreter, Terminée = Terminer,
			NonConfigure = Arreter, Arretee = Arreter, Lancee = EnCours, EN_COURS = EnCours, Terminee = Terminer,
			Demarree = EnCours, Activee = EnCours, EnAttente = 3, // programmée, pas encore démarrée
			Aucune = 0xFF // aucune campagne : l'appareil n'en a jamais démarré (mémoire vierge)
		}

		/// <summary>
		/// Informations d'une voie du KISTOCK
		/// </summary>
		/// <remarks></remarks>
		public struct InfosVoieKistock
		{
			/// <summary>
			/// Enregistrer les mesures de ce canal.
			/// </summary>
			/// <remarks></remarks>
			public bool enregistrer;

			/// <summary>
			/// Afficher les mesures de ce canal
			/// </summary>
			/// <remarks></remarks>
			public bool afficher;

			/// <summary>
			/// Convertir les valeurs avec les paramètres convertion avant d'enregistrer et d'afficher les valeurs.
			/// </summary>
			/// <remarks></remarks>
			public bool convertir;

			/// <summary>
			/// Unite des mesures du canal
			/// </summary>
			/// <remarks></remarks>
			public Module.Unites unite;

			/// <summary>
			/// Unite utilisée pour le convertion, ATTENTION seulement VOLT 
			/// </summary>
			/// <remarks></remarks>
			public Module.Unites uniteConversion;

			/// <summary>
			/// Type de sonde connectée, 0, 4-20mA, 2-10V, BPI, 5V
			/// </summary>
			/// <remarks></remarks>
			public byte typeSonde;

			/// <summary>
			/// Valeur d'alarme en double active -> oui, non
			/// </summary>
			/// <remarks></remarks>
			public bool activerAlarme;

			/// <summary>
			/// Seuil bas de l'alarme
			/// </summary>
			/// <remarks></remarks>
			public float seuilBasAlarme;

			/// <summary>
			/// Seuil haut de l'alarme
			/// </summary>
			/// <remarks></remarks>
			public float seuilHautAlarme;

			/// <summary>
			/// Nom du canal.
			/// </summary>
			/// <remarks></remarks>
			public string nomVoie;

			/// <summary>
			/// Unitée de convertion libre sur PC, ATTENTION seulement VOLT 
			/// </summary>
			/// <remarks></remarks>
			public string uniteLibrePC;

			/// <summary>
			/// Unitée de convertion libre sur appareil, ATTENTION seulement VOLT
			/// </summary>
			/// <remarks></remarks>
			public byte[] uniteLibreAppareil;

			/// <summary>
			/// Valeur minimum de l'unitée de convertion
			/// </summary>
			/// <remarks></remarks>
			public float minConversion;

			/// <summary>
			/// Valeur maximum de l'unitée de convertion
			/// </summary>
			/// <remarks></remarks>
			public float maxConversion;

			/// <summary>
			/// Nb de decimales a afficher et à enregistrer de 0 à 4
			/// </summary>
			/// <remarks></remarks>
			public byte nbDecimales;

			/// <summary>
			/// Tempo du seuil bas de l'alarme en secondes
			/// </summary>
			/// <remarks></remarks>
			public ushort tempoSeuilBas;

			/// <summary>
			/// Tempo du seuil haut de l'alarme en secondes
			/// </summary>
			/// <remarks></remarks>
			public ushort tempoSeuilHaut;
		}

		/// <summary>
		/// Information sur les points d'une campagne.
		/// </summary>
		/// <remarks></remarks>
		public struct InfosPointCampagne
		{
			/// <summary>
			/// Date et heure du point
			/// </summary>
			/// <remarks></remarks>
			public DateTime dateHeure;

			/// <summary>
			/// Valeurs présentes au moment de l'enregistrement.
			/// </summary>
			/// <remarks></remarks>
			public ushort[] valeurs;

			/// <summary>
			/// Génère le texte de la classe
			/// </summary>
			/// <returns>Le texte de la classe</returns>
			/// <remarks></remarks>
			public override string ToString()
			{
				// Fallback text in case building the text throws.
				string retour = base.ToString();
				try
				{
					retour = dateHeure.ToString();
					// If valeurs is null the loop throws, and the catch returns the default struct
					// text instead.
					foreach (ushort valeur in valeurs)
					{
						retour = retour + " - " + valeur;
					}
				}
				catch (Exception)
				{
					retour = base.ToString();
				}
				return retour;
			}
		}
	}
}
