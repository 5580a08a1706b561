using System;
using System.Collections.Generic;

namespace Produits
{
    /// <summary>
    /// Gestion d'un enregistreur Kistock_2015_C50
    /// </summary>
    public class Kistock_2015_C50 : Kistock
    {
        /// <summary>
        /// Product code the identification must return for this class to treat the device as a
        /// KT50. Its bits 20 to 23 are 0, so Identifier derives Classe0 from it.
        /// </summary>
        internal const int CODE_KT50 = 0x6100C540;
        /// <summary>
        /// Product code for the KH50. Its bits 20 to 23 are also 0, so it passes the same Classe0
        /// check in Identifier.
        /// </summary>
        internal const int CODE_KH50 = 0x61020380;
        /// <summary>
        /// Register of the slope for the first corrected channel. Each later channel is 10
        /// registers further on, so channel index 1 uses 530.
        /// </summary>
        internal const int REGISTRE_PENTE_CLIENT = 520;
        /// <summary>
        /// Register of the offset for the first corrected channel. It follows the same 10-register
        /// step, so channel index 1 uses 531.
        /// </summary>
        internal const int REGISTRE_OFFSET_CLIENT = 521;

        #region Constructeur

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="pPortCOM">Port COM associé au Kistock.</param>
        public Kistock_2015_C50(String pPortCOM)
            : base()
        {
            // Si le port COM est renseigné.
            if (!String.IsNullOrEmpty(pPortCOM))
            {
                // Instancie la classe de communication associé au port COM.
                _communication = new Communications.Serie(pPortCOM, 1000, 1000, 115200, true);

                // Instancie la classe du protocole du module.
                _protocole = new Protocoles.Norneren.Protocole_Kistock2015(ref _communication);

                // Instancie la classe contenant les procédures de communications.
                _procedures = new Protocoles.Norneren.Procedures_Kistock2015(_protocole);

                // Assigne le nombre de valeurs max supporter.
                _campagne.NombreValeursMax = 16000;
            }
        }

        #endregion

        #region Fonction(s)

        /// <summary>
        /// Arrêter une campagne d'enregistrement.
        /// </summary>
        /// <returns>Retourne le résultat de l'action.</returns>
        public override Resultat ArreterCampagne()
        {
            // Every device method below follows one pattern. It opens the port, exchanges one or
            // more frames, closes the port in the finally block, and logs a user event only after
            // the port is closed and the result is Ok. The methods call Ouvrir directly on
            // _communication, so the instance needs a non-empty port name at construction.
            Resultat resultat = Resultat.Ok;

            // The finally block closes the port even if the protocol call throws, so the next
            // operation can open the port again.
            try
            {
                // Si l'ouverture du port COM échoue
                if (!_communication.Ouvrir())
                    // Retourner une ErreurCommunication.
                    resultat = Resultat.ErreurCommunication;

                // Si l'ouverture du port COM a réussi.
                if (resultat == Resultat.Ok)
                {
                    // Arrêter la campagne.
                    if (_protocole.DemarrerArreterCampagneKistock(
                        0x00,
                        Protocoles.Norneren.Module.Destinations.TypeKT50,
                        0x01) != Protocoles.Norneren.Module.ResultatsComm.Ok)
                    {
                        // Retourner une ErreurProtocole.
                        resultat = Resultat.ErreurProtocole;
                    }
                    // Indiquer que la campagne est arrêter.
                    else if (_campagne != null)
                        _campagne.Etat = Protocoles.Norneren.Module_Kistock2015.EtatCampagne.Arretee;
                }
            }
            finally
            {
                // Fermer le port COM.
                if (_communication != null)
                    _communication.Fermer();
            }

            // Si l'opération a réussie.
            if (resultat == Resultat.Ok)
            {
                // Ajoute un évenement dans la base de donnée pour l’utilisateur connecté.
                Utilisateurs.Evenement.AjouterEvenement(Designation + " - " + NumeroSerie,
                    Utilisateurs.Evenement.TypesSources.Appareil,
                    Utilisateurs.Evenement.TypesEvenements.ArretCampagne,
                    Designation + " - " + NumeroSerie);
            }

            // Retourner le résultat.
            return resultat;
        }

        /// <summary>
        /// Calcul le nombre de jours d'autonomies de la pile.
        /// </summary>
        /// <returns>Retourne le nombre de jours d'autonomies.</returns>
        public override int AutonomiePileEnJour()
        {
            // Estimates battery life in whole days from the last read battery level and the
            // recording interval. Any exception, and a battery at or below 5 %, yields 0.
            int i = 0;

            // With a zero recording interval, the sensor term becomes +infinity and the recording
            // term becomes -infinity, so the sum is NaN. Convert.ToInt32 then throws on NaN, and
            // the catch turns the result into 0.
            try
            {
                // Consommation en veille.
                double veille = 0.0058;
                // Consommation au reset.
                double reset = 0.002;
                // Nombre de minute par heure.
                double minutesParHeure = 60;

                // Consommation de la batterie à l'enregistrement.
                double conso_enregistrement = 0.00425;

                // Consommation de la MAJ horaire.
                double conso_screen = 0.1575;
                // The KH50 branch uses a longer time for the hourly update (0.3 instead of 0.12),
                // so the same interval gives a KH50 a shorter estimate.
                double durreeMAJHoraire = 0.12;
                double durreeMAJHoraire_biU3 = 0.3;

                // Durée d'affichage.
                double duree_affichage = 0.066;
                // Display time used for the KH50. The KT50 branch uses the value above.
                double duree_affichage_biU3 = 0.108;

                // Consommation de l'écran.
                double conso_ecran = 1.17;
                // The screen values without the biU3 suffix are used only for the KT50 code. The
                // ones with the suffix are used only for the KH50 code.
                double temps_ecran = 0.00062;
                double conso_ecran_biU3 = 0.55;
                double temps_ecran_biU3 = 0.2;

                // Consommation du capteur.
                double conso_capteur = 0.73;
                // Durée de fonctionnement du capteur.
                double duree_capteur = 0.0096;
                // Sensor on-time used in the KH50 branch.
                double duree_capteur_biU3 = 0.019;

                // Niveau de la pile.
                double niveauPile = _niveauPile;

                // fréquence d'enregistrement.
                double frequenceEnregistrement = _campagne.IntervalleEnregistrement;

                // Initialiser la consommation à 0.
                double consommation = 0;

                // Additionner les valeurs.
                consommation += reset;
                // These two terms apply to every code. A code that matches neither constant is
                // estimated on these two terms alone.
                consommation += veille;

                // Si appareil de type KT50
                if (Code == CODE_KT50)
                {
                    // Terms divided by minutesParHeure happen once per hour. Terms divided by
                    // frequenceEnregistrement happen once per recorded point. The whole sum is a
                    // consumption per hour.
                    consommation += (conso_ecran * temps_ecran / minutesParHeure);
                    consommation += (conso_screen * durreeMAJHoraire / minutesParHeure);
                    consommation += (conso_capteur * duree_capteur / frequenceEnregistrement);
                    consommation += (conso_screen * duree_affichage / frequenceEnregistrement);
                    // Recording consumption is weighted by the share of each interval not spent
                    // displaying or doing the hourly update. Example with a 60 s interval: (60 −
                    // 0.066 − 0.12 × 1) / 60 ≈ 0.9969, giving 0.00425 × 0.9969 ≈ 0.004237.
                    consommation += (conso_enregistrement * ((frequenceEnregistrement - duree_affichage - durreeMAJHoraire * (frequenceEnregistrement / minutesParHeure)) / frequenceEnregistrement));
                }
                // Si appareil de type KH50
                else if (Code == CODE_KH50)
                {
                    // Same structure as the KT50 branch, using the biU3 durations and currents.
                    consommation += (conso_ecran_biU3 * temps_ecran_biU3 / minutesParHeure);
                    consommation += (conso_screen * durreeMAJHoraire_biU3 / minutesParHeure);
                    consommation += (conso_capteur * duree_capteur_biU3 / frequenceEnregistrement);
                    consommation += (conso_screen * duree_affichage_biU3 / frequenceEnregistrement);
                    consommation += (conso_enregistrement * ((frequenceEnregistrement - duree_affichage_biU3 - durreeMAJHoraire_biU3 * (frequenceEnregistrement / minutesParHeure)) / frequenceEnregistrement));
                }

                // Usable charge is the level above 52.5, which PourcentageBatterie also treats as
                // 0 %. Dividing by the hourly consumption gives hours, and dividing by 24 gives
                // days. KT50 example at 60 s with level 210: the sum is ≈ 0.0078 + 0.0000121 +
                // 0.000315 + 0.0001168 + 0.0001733 + 0.004237 ≈ 0.012654, so 157.5 / 0.012654 / 24
                // ≈ 518.6 and the result is floored to 518.
                i = Convert.ToInt32(Math.Floor((niveauPile - 52.5) / consommation / 24.0));

                // Appliquer une réduction selon la durée d'autonomie.
                if (i < 365)
                {
                    // Integer division makes the reduction a whole number of days. For example,
                    // 300 loses 3 and 99 loses nothing.
                    i -= i / 100;
                }
                else if (i > 365 && i < 730)
                {
                    // For example, 518 loses 518 × 2 / 100 = 10 and becomes 508.
                    i -= i * 2 / 100;
                }
                else if (i > 730 && i < 1095)
                {
                    i -= i * 3 / 100;
                }
                else if (i > 1095 && i < 1460)
                {
                    i -= i * 4 / 100;
                }

                // L'autonomie ne peut pas être négative.
                i = Math.Max(0, i);
            }
            catch (Exception)
            {
                // Initialiser l'autonomie à 0.
                i = 0;
            }

            // Si le niveau de la pile est inférieur ou égal à 5%.
            if (PourcentageBatterie <= 5)
            {
                // Initialiser l'autonomie à 0.
                i = 0;
            }

            // Retourner le nombre de jours d'autonomies.
            return i;
        }

        /// <summary>
        /// Ecrire la date et l'heure dans l'appareil.
        /// </summary>
        /// <param name="dDateHeure">Date et heure à écrire.</param>
        /// <returns>Retourne le résultat de l'action.</returns>
        public override Resultat EcrireDateHeure(DateTime dDateHeure)
        {
            // Writes the given DateTime to the device clock as it is. No time zone conversion is
            // done here.
            Resultat resultat = Resultat.Ok;

            try
            {
                // Si l'ouverture du port COM échoue
                if (!_communication.Ouvrir())
                    // Retourner une ErreurCommunication.
                    resultat = Resultat.ErreurCommunication;

                // Si l'ouverture du port COM a réussi.
                if (resultat == Resultat.Ok)
                {
                    // Ecriture de la date et l'heure dans l'appareil.
                    if (_protocole.EcritureDateHeure(
                        0x00,
                        Protocoles.Norneren.Module.Destinations.TypeKT50,
                        dDateHeure) != Protocoles.Norneren.Module.ResultatsComm.Ok)
                    {
                        // Retourner une ErreurProtocole.
                        resultat = Resultat.ErreurProtocole;
                    }
                }
            }
            finally
            {
                // Fermer le port COM.
                if (_communication != null)
                    _communication.Fermer();
            }

            // Retourner le résultat.
            return resultat;
        }

        /// <summary>
        /// Télécharger la campagne d'enregistrement du Norneren_2015_C50.
        /// Cette procédure est à utiliser en priorité car très rapide d'exécution.
        /// </summary>
        /// <param name="mMethodeAvancement">Méthode retournant l'avancement du téléchargement.</param>
        /// <returns>Retourne le résultat de l'action.</returns>
        public override Resultat DechargerCampagne(Protocoles.Norneren.Procedures.Avancement mMethodeAvancement)
        {
            // Instancier un objet par défaut.
            Resultat resultat = Resultat.Ok;

            // Instancier un tableau contenant les valeurs de la campagne.
            Protocoles.Norneren.Module_Kistock2015.InfosPointCampagne[] valeurs = new Protocoles.Norneren.Module_Kistock2015.InfosPointCampagne[0];

            // Instancier la structure contenant l'entête de la campagne.
            Protocoles.Norneren.Module_Kistock2015.EnteteCampagneKistock eInfosCampagne = new Protocoles.Norneren.Module_Kistock2015.EnteteCampagneKistock();
            
            // Downloads the header and all points, rebuilds the campaign channels from the header,
            // then fills each channel's values from the raw samples.
            try
            {
                // Si l'ouverture du port COM échoue
                if (!_communication.Ouvrir())
                    // Retourner une ErreurCommunication.
                    resultat = Resultat.ErreurCommunication;

                // Si l'ouverture du port COM a réussi.
                if (resultat == Resultat.Ok)
                {
                    // Décharger la campagne d'enregistrement.
                    if (_procedures.SimplifierDechargementCampagneClasse50(
                        0x00,
                        Protocoles.Norneren.Module.Destinations.TypeKT50,
                        mMethodeAvancement,
                        256,
                        TemporisationAvailable,
                        out eInfosCampagne,
                        out valeurs) == Protocoles.Norneren.Module.ResultatsComm.Ok)
                    {
                        // Actualise la progression de la campagne de téléchargement.
                        mMethodeAvancement(eInfosCampagne.nbPointEnregistrer, eInfosCampagne.nbPointEnregistrer);

                        // Associé les informations de la campagne.
                        _campagne.CodeAppareil = Code;
                        // The device identity is copied from this instance, so Identifier must
                        // have run first for these fields to hold the device's values.
                        _campagne.DesignationAppareil = Designation;
                        _campagne.NumeroSerieAppareil = NumeroSerie;
                        _campagne.VersionAppareil = Version;
                        _campagne.BuildAppareil = Build;
                        _campagne.InfosSupplementaireAppareil = InfosSupplementaire;
                        _campagne.Commentaire = eInfosCampagne.infosCampagne;
                        _campagne.CommentaireModifier = eInfosCampagne.infosCampagne;
                        _campagne.DateDepart = eInfosCampagne.dateDepart;
                        _campagne.DateFin = eInfosCampagne.dateFin;
                        _campagne.MethodeEnregistrement = eInfosCampagne.modeEnregistrement;
                        _campagne.NbPoints = Convert.ToUInt32(valeurs.Length);
                        _campagne.Nom = eInfosCampagne.nomCampagne;
                        _campagne.NomModifier = eInfosCampagne.nomCampagne;
                        _campagne.IntervalleEnregistrement = eInfosCampagne.intervalleEnregistrement;
                        _campagne.IntervalleMesure = eInfosCampagne.intervalleMesure;
                        _campagne.ModeAffichage = eInfosCampagne.modeAffichage;
                        _campagne.ConditionArret = eInfosCampagne.conditionArret;
                        _campagne.ConditionDepart = eInfosCampagne.conditionDepart;
                        _campagne.Duree = eInfosCampagne.dureeEnregistrement;
                        _campagne.Etat = eInfosCampagne.etatCampagne;
                        // Channels are cleared and rebuilt from the downloaded header, so any
                        // channel list built earlier by LireConfiguration is replaced.
                        _campagne.UtiliserBoutonStop = eInfosCampagne.utiliserBoutonStop;

                        // Nettoyer les voies de la campagne.
                        _campagne.Voies.Clear();

                        // Calcule la date de fin de campagne.
                        if (eInfosCampagne.nbPointEnregistrer > 0)
                        {
                            // The end date is the time of the last point. Example: 100 points at a
                            // 60 s interval end 99 × 60 = 5940 s after the start.
                            _campagne.DateFin = eInfosCampagne.dateDepart.AddSeconds((eInfosCampagne.nbPointEnregistrer - 1) * eInfosCampagne.intervalleEnregistrement);
                        }
                        // Sinon
                        else
                        {
                            // Initialiser la date de fin avec la date de début.
                            _campagne.DateFin = eInfosCampagne.dateDepart;
                        }

                        // Boucle permettant d'associer les voies.
                        for (int i = 0; i < eInfosCampagne.voies.Length; i++)
                        {
                            // Instancier un nouvelle voie.
                            Campagnes.Voie voie = new Campagnes.Voie();

                            // Associé les informations de la voie à la campagne.
                            voie.Nom = eInfosCampagne.voies[i].nomVoie;
                            // NumeroVoie starts at 1 and also picks the curve colour parameter, so
                            // the first channel reads "CouleurCourbe1".
                            voie.NomModifier = eInfosCampagne.voies[i].nomVoie;
                            voie.NumeroVoie = (i + 1);
                            voie.Couleur = System.Drawing.Color.FromArgb(Global.Parametres.LireParametre<int>("CouleurCourbe" + voie.NumeroVoie.ToString()));
                            voie.Unite.Code = eInfosCampagne.voies[i].unite;
                            voie.UniteModifier.Code = eInfosCampagne.voies[i].unite;
                            voie.SeuilBas.Activer = eInfosCampagne.voies[i].activerAlarme;
                            voie.SeuilHaut.Activer = eInfosCampagne.voies[i].activerAlarme;
                            voie.SeuilBas.Valeur = eInfosCampagne.voies[i].seuilBasAlarme;
                            voie.SeuilHaut.Valeur = eInfosCampagne.voies[i].seuilHautAlarme;
                            // Alarm delays are read only from firmware newer than 1.06. Otherwise
                            // the new Voie keeps its default delays.
                            if (TemporisationAvailable)
                            {
                                voie.SeuilBas.Temporisation = eInfosCampagne.voies[i].tempoSeuilBas;
                                voie.SeuilHaut.Temporisation = eInfosCampagne.voies[i].tempoSeuilHaut;
                            }
                            voie.Enregistrer = eInfosCampagne.voies[i].enregistrer;
                            voie.Visible = eInfosCampagne.voies[i].afficher;
                            // One decimal is forced for every channel, whatever the unit.
                            voie.Unite.NbDecimales = 1;
                            voie.UniteModifier.NbDecimales = 1;
                            voie.CodeSonde = Code;
                            voie.DesignationSonde = Global.OptionsRegionales.RecupTraduction("Sonde_" + Code.ToString(), "");
                            voie.Interne = true;

                            // Ajouter la voie à la campagne.
                            _campagne.Voies.Add(voie);
                        }

                        // Récupérer les différentes voies de l'appareil.
                        Protocoles.Norneren.Module.InfosMesure[] voiesMesures = new Protocoles.Norneren.Module.InfosMesure[0];
                        // The live channel list is read to get each channel's index and range,
                        // which are needed to scale the raw 16-bit samples.
                        if (_protocole.LectureListeMesure(
                            0x00,
                            Protocoles.Norneren.Module.Destinations.TypeKT50,
                            Protocoles.Norneren.Module.TypesValeur.MesureDirecte,
                            out voiesMesures) == Protocoles.Norneren.Module.ResultatsComm.Ok)
                        {
                            // Instancier la liste contenant la liste des voies a coller.
                            List<Protocoles.Norneren.Module.InfosMesure> voiesCollage = new List<Protocoles.Norneren.Module.InfosMesure>();

                            // Only channels flagged for recording go into voiesCollage. In each
                            // downloaded sample, value j therefore belongs to the j-th recorded
                            // channel, and this relies on the sample order matching the device's
                            // channel order.
                            for (int i = 0; i < voiesMesures.Length; i++)
                            {
                                // Si la voie de la campagne existe.
                                if (i < Campagne.Voies.Count)
                                {
                                    // Si la voie a été sélectionné pour l'enregistrement.
                                    if (Campagne.Voies[i].Enregistrer)
                                    {
                                        // Ajouter la voie à coller.
                                        voiesCollage.Add(voiesMesures[i]);
                                    }
                                }
                            }

                            // Boucle permettant de récupérer les valeurs.
                            for (int i = 0; i < valeurs.Length; i++)
                            {
                                // Boucle permettant de parcourir les voies.
                                for (int j = 0; j < valeurs[i].valeurs.Length; j++)
                                {
                                    // Si le tableau de valeurs de la voie n'a pas été initialisé.
                                    if (_campagne.Voies[voiesCollage[j].index].Valeurs.Length == 0)
                                        // Initialise le tableau de valeurs.
                                        _campagne.Voies[voiesCollage[j].index].Valeurs = new Campagnes.Point[valeurs.Length];

                                    // Si le point de la voie n'a pas été initialisé.
                                    if (_campagne.Voies[voiesCollage[j].index].Valeurs[i] == null)
                                    {
                                        // Initialiser un nouveau point.
                                        _campagne.Voies[voiesCollage[j].index].Valeurs[i] = new Campagnes.Point();

                                        // Colle la date du point.
                                        _campagne.Voies[voiesCollage[j].index].Valeurs[i].DateHeure = valeurs[i].dateHeure;
                                    }

                                    // Si la valeur correspond à la valeur "Non valide".
                                    if (valeurs[i].valeurs[j] == 65535)
                                    {
                                        // Colle la valeur "Non valide" dans le point.
                                        _campagne.Voies[voiesCollage[j].index].Valeurs[i].Valeur = Single.NaN;
                                    }
                                    // Sinon
                                    else
                                    {
                                        // Coller la valeur dans le point.
                                        _campagne.Voies[voiesCollage[j].index].Valeurs[i].Valeur = (valeurs[i].valeurs[j] / 65535F) * (voiesCollage[j].plageMax - voiesCollage[j].plageMin) + voiesCollage[j].plageMin;

                                        // Si l'unité de la voie est en Fahrenheit.
                                        if (_campagne.Voies[voiesCollage[j].index].Unite.Code == Protocoles.Norneren.Module.Unites.Fahrenheit)
                                        {
                                            // Convertir la température en Fahrenheit.
                                            _campagne.Voies[voiesCollage[j].index].Valeurs[i].Valeur = (_campagne.Voies[voiesCollage[j].index].Valeurs[i].Valeur * 1.8f) + 32;
                                        }
                                    }
                                }
                            }

                            // Boucle permettant de récupérer une voies avec des valeurs.
                            for (int i = 0; i < _campagne.Voies.Count; i++)
                            {
                                // Si la voie a bien des valeurs.
                                if (_campagne.Voies[i].Valeurs.Length > 0)
                                {
                                    // Récupére la date de début de la campagne.
                                    _campagne.DateDepart = _campagne.Voies[i].Valeurs[0].DateHeure;

                                    // Stopper la boucle.
                                    break;
                                }
                            }
                        }
                        // Sinon
                        else
                        {
                            // Retourner une Erreur de communication.
                            resultat = Resultat.ErreurProtocole;
                        }
                    }
                    // Sinon
                    else
                    {
                        // Retourner une Erreur de communication.
                        resultat = Resultat.ErreurProtocole;
                    }
                }
            }
            finally
            {
                // Fermer le port COM.
                if (_communication != null)
                    _communication.Fermer();
            }

            // Si l'action demandée a réussie et que la procedure de telechargement de campagne est accessible.
            if (resultat == Resultat.Ok)
            {
                // Ajoute un évenement dans la base de donnée pour l’utilisateur connecté.
                Utilisateurs.Evenement.AjouterEvenement(Designation + " - " + NumeroSerie,
                    Utilisateurs.Evenement.TypesSources.Appareil,
                    Utilisateurs.Evenement.TypesEvenements.TelechargementCampagne,
                    Designation + " - " + NumeroSerie);
            }

            // Retourner une réponse par défaut.
            return resultat;
        }

        /// <summary>
        /// Ecrire la campagne de mesures dans l'appareil.
        /// </summary>
        /// <returns>Retourne le résultat de l'action.</returns>
        public override Resultat EcrireConfiguration()
        {
            // Initialiser une structure contenant les informations de la campagme.
            Protocoles.Norneren.Module_Kistock2015.EnteteCampagneKistock eInfosCampagne = new Protocoles.Norneren.Module_Kistock2015.EnteteCampagneKistock();
            // Builds the whole header from _campagne before opening the port, so a conversion
            // error (such as Duree not fitting an int) throws before any frame is sent.
            Resultat resultat = Resultat.Ok;

            try
            {
                // Récupérer les informations de la campagne à écrire.
                eInfosCampagne.conditionArret = _campagne.ConditionArret;
                // The header is always sent in the EnAttente state with zero recorded points, zero
                // loops and first index 0, so writing a configuration starts a new campaign rather
                // than resuming one.
                eInfosCampagne.conditionDepart = _campagne.ConditionDepart;
                eInfosCampagne.dateDepart = _campagne.DateDepart;
                eInfosCampagne.dateFin = _campagne.DateFin;
                eInfosCampagne.dureeEnregistrement = Convert.ToInt32(_campagne.Duree);
                eInfosCampagne.etatCampagne = Protocoles.Norneren.Module_Kistock2015.EtatCampagne.EnAttente;
                eInfosCampagne.indexPremierPoint = 0;
                eInfosCampagne.infosCampagne = _campagne.Commentaire;
                eInfosCampagne.intervalleEnregistrement = _campagne.IntervalleEnregistrement;
                eInfosCampagne.intervalleMesure = _campagne.IntervalleMesure;
                eInfosCampagne.modeAffichage = _campagne.ModeAffichage;
                eInfosCampagne.modeEnregistrement = _campagne.MethodeEnregistrement;
                eInfosCampagne.nbBoucle = 0;
                eInfosCampagne.nbPointAEnregistrer = _campagne.NbPointAEnregistrer;
                eInfosCampagne.nbPointEnregistrer = 0;
                eInfosCampagne.nomCampagne = _campagne.Nom;
                eInfosCampagne.utiliserBoutonStop = _campagne.UtiliserBoutonStop;

                // Instancier le tableau des voies.
                eInfosCampagne.voies = new Protocoles.Norneren.Module_Kistock2015.InfosVoieKistock[_campagne.Voies.Count];

                // Boucle permettant de parcourir les voies.
                for (int i = 0; i < eInfosCampagne.voies.Length; i++)
                {
                    // The device has a single alarm flag per channel, so it is set if either
                    // threshold is enabled. When read back, that flag enables both thresholds.
                    eInfosCampagne.voies[i].activerAlarme = (_campagne.Voies[i].SeuilBas.Activer | _campagne.Voies[i].SeuilHaut.Activer);
                    eInfosCampagne.voies[i].afficher = _campagne.Voies[i].Visible;
                    eInfosCampagne.voies[i].enregistrer = _campagne.Voies[i].Enregistrer;
                    eInfosCampagne.voies[i].nomVoie = _campagne.Voies[i].Nom;
                    eInfosCampagne.voies[i].seuilBasAlarme = _campagne.Voies[i].SeuilBas.Valeur;
                    eInfosCampagne.voies[i].seuilHautAlarme = _campagne.Voies[i].SeuilHaut.Valeur;
                    // The ushort cast keeps only the low 16 bits of the delay.
                    if (TemporisationAvailable)
                    {
                        // Delays are filled only for firmware newer than 1.06, and the same flag
                        // is passed to the write so the frame format matches.
                        eInfosCampagne.voies[i].tempoSeuilBas = (ushort)_campagne.Voies[i].SeuilBas.Temporisation;
                        eInfosCampagne.voies[i].tempoSeuilHaut = (ushort)_campagne.Voies[i].SeuilHaut.Temporisation;
                    }
                    eInfosCampagne.voies[i].unite = _campagne.Voies[i].Unite.Code;
                }

                // Si l'ouverture du port COM échoue
                if (!_communication.Ouvrir())
                    // Retourner une ErreurCommunication.
                    resultat = Resultat.ErreurCommunication;

                // Si l'ouverture du port COM a réussi.
                if (resultat == Resultat.Ok)
                {
                    // Ecriture les informations de la campagne dans l'appareil.
                    if (_protocole.EcritureEnteteCampagneKistockClasse50(
                        0x00,
                        Protocoles.Norneren.Module.Destinations.TypeKT50,
                        eInfosCampagne,
                        TemporisationAvailable) != Protocoles.Norneren.Module.ResultatsComm.Ok)
                    {
                        // Retourner une ErreurProtocole.
                        resultat = Resultat.ErreurProtocole;
                    }
                    else
                    {
                        // Retourner une Opération réussie.
                        resultat = Resultat.Ok;
                    }
                }

                // Si l'opération a réussie et que la procedure d'écritur de campagne est accessible.
                if (resultat == Resultat.Ok)
                {
                    // Ajoute un évenement dans la base de donnée pour l’utilisateur connecté.
                    Utilisateurs.Evenement.AjouterEvenement(Designation + " - " + NumeroSerie,
                        Utilisateurs.Evenement.TypesSources.Appareil,
                        Utilisateurs.Evenement.TypesEvenements.EnvoieCampagne,
                        Designation + " - " + NumeroSerie);
                }
            }
            finally
            {
                // Fermer le port COM.
                if (_communication != null)
                    _communication.Fermer();
            }

            // Retourner le résultat.
            return resultat;
        }

        /// <summary>
        /// Identifier l'enregistreur Norneren_2015_C50.
        /// </summary>
        /// <returns>Retourne le résultat de l'action.</returns>
        public override Resultat Identifier()
        {
            // Initialiser le résultat.
            Resultat resultat = Resultat.Ok;

            // Initialiser la structure contenant les informations d'indentification du norneren_2015_C50.
            Protocoles.Norneren.Module.InfosIdentification eInfos = new Protocoles.Norneren.Module.InfosIdentification();

            // Initialiser la designation par défaut.
            String designation = "";

            // Reads identification, then the name, then checks the class. MajInfosBase runs only
            // when all three succeed.
            try
            {
                // Si l'ouverture du port COM échoue
                if (!_communication.Ouvrir())
                    // Retourner une ErreurCommunication.
                    resultat = Resultat.ErreurCommunication;

                // Si l'ouverture du port COM a réussi.
                if (resultat == Resultat.Ok)
                {
                    // Identifier l'appareil.
                    if (_protocole.LectureIdentification(
                        0x00,
                        Protocoles.Norneren.Module.Destinations.TypeKT50,
                        500,
                        out eInfos) != Protocoles.Norneren.Module.ResultatsComm.Ok)
                    {
                        // Retourner une ErreurProtocole.
                        resultat = Resultat.ErreurProtocole;
                    }
                    // Sinon.
                    else
                    {
                        // Associé le code identification.
                        _code = eInfos.codeProduit;

                        // Associé la version du firmware.
                        _version = eInfos.versionSoft;

                        // Associé la version du build.
                        _build = eInfos.build;

                        // Associé les informations supplémentaire du firmware.
                        _infosSupplementaire = eInfos.infosSoft;

                        // Associé le numéro de série.
                        _numSerie = eInfos.numeroSerie;

                        // Associé la classe d'appareil.
                        _codeClasse = (Produits.Classe)((_code >> 20) & 0x0F);
                    }
                }

                // Si l'identification a réussie.
                if (resultat == Resultat.Ok)
                {
                    // Lire le nom de l'appareil.
                    if (_protocole.LectureNom(
                        0x00,
                        Protocoles.Norneren.Module.Destinations.TypeKT50,
                        500,
                        out designation) != Protocoles.Norneren.Module.ResultatsComm.Ok)
                    {
                        // Retourner une ErreurProtocole.
                        resultat = Resultat.ErreurProtocole;
                    }
                    // Sinon
                    else
                    {
                        // Assigné la désignation.
                        _designation = designation;
                    }
                }

                // Si l'appareil n'est pas de classe 0.
                if (resultat == Resultat.Ok && _codeClasse != Produits.Classe.Classe50)
                {
                    // Retourner une appareil non compatible.
                    resultat = Resultat.AppareilNonCompatible;
                }

                // Si l'appareil est identifié.
                if (resultat == Resultat.Ok)
                {
                    // Actualiser les informations du norneren_2015_c50.
                    MajInfosBase();
                }
            }
            finally
            {
                // Fermer le port COM.
                if (_communication != null)
                    _communication.Fermer();
            }

            // Retourner le résultat.
            return resultat;
        }

        /// <summary>
        /// Démarrer une campagne d'enregistrement.
        /// </summary>
        /// <returns>Retourne le résultat de l'action.</returns>
        public override Resultat LancerCampagne()
        {
            // The last argument 0x00 starts the campaign. ArreterCampagne sends 0x01 through the
            // same call.
            Resultat resultat = Resultat.Ok;

            try
            {
                // Si l'ouverture du port COM échoue
                if (!_communication.Ouvrir())
                    // Retourner une ErreurCommunication.
                    resultat = Resultat.ErreurCommunication;

                // Si l'ouverture du port COM a réussi.
                if (resultat == Resultat.Ok)
                {
                    // Demarrer la campagne.
                    if (_protocole.DemarrerArreterCampagneKistock(
                        0x00,
                        Protocoles.Norneren.Module.Destinations.TypeKT50,
                        0x00) != Protocoles.Norneren.Module.ResultatsComm.Ok)
                    {
                        // Retourner une ErreurProtocole.
                        resultat = Resultat.ErreurProtocole;
                    }
                    // Indiquer que la campagne est démarré.
                    else if (_campagne != null)
                        _campagne.Etat = Protocoles.Norneren.Module_Kistock2015.EtatCampagne.Activee;
                }
            }
            finally
            {
                // Fermer le port COM.
                if (_communication != null)
                    _communication.Fermer();
            }

            // Si l'opération a réussie.
            if (resultat == Resultat.Ok)
            {
                // Ajoute un évenement dans la base de donnée pour l’utilisateur connecté.
                Utilisateurs.Evenement.AjouterEvenement(Designation + " - " + NumeroSerie,
                    Utilisateurs.Evenement.TypesSources.Appareil,
                    Utilisateurs.Evenement.TypesEvenements.LancerCampagne,
                    Designation + " - " + NumeroSerie);
            }

            // Retourner le résultat.
            return resultat;
        }

        /// <summary>
        /// Lire les informations de la campagne d'enregistrement de l'appareil.
        /// </summary>
        /// <returns>Retourne le résultat de l'action.</returns>
        public override Resultat LireConfiguration()
        {
            // Initialiser le résultat.
            Resultat resultat = Resultat.Ok;

            // Initialiser la structure contenant les informations de la campagne d'enregistrement.
            Protocoles.Norneren.Module_Kistock2015.EnteteCampagneKistock eInfos = new Protocoles.Norneren.Module_Kistock2015.EnteteCampagneKistock();

            // On any read failure a default campaign is built, so the caller still gets a usable
            // _campagne while the method returns ErreurProtocole.
            try
            {
                // Si l'ouverture du port COM échoue
                if (!_communication.Ouvrir())
                    // Retourner une ErreurCommunication.
                    resultat = Resultat.ErreurCommunication;

                // Si l'ouverture du port COM a réussi.
                if (resultat == Resultat.Ok)
                {
                    // Lire les informations de la campagne d'enregistrement.
                    if (_protocole.LectureEnteteCampagneKistockClasse50(
                        0x00,
                        Protocoles.Norneren.Module.Destinations.TypeKT50,
                        500,
                        TemporisationAvailable,
                        out eInfos) != Protocoles.Norneren.Module.ResultatsComm.Ok)
                    {
                        // Retourner une ErreurProtocole.
                        resultat = Resultat.ErreurProtocole;

                        //
                        // Assigner une configuration par défaut.
                        //

                        // Réinitialiser le niveau de la pile.
                        _niveauPile = 0;

                        // Réinitialiser la tension de la pile.
                        _tensionPile = 0;

                        // Instancier une nouvelle campagne.
                        _campagne = new Campagnes.Campagne();

                        // Associé le nombre de valeurs maximum.
                        _campagne.NombreValeursMax = 16000;

                        // Associer les informations de la sonde.
                        _campagne.CodeAppareil = Code;
                        // Identity fields come from this instance, so they hold whatever the last
                        // Identifier stored.
                        _campagne.DesignationAppareil = Designation;
                        _campagne.NumeroSerieAppareil = NumeroSerie;
                        _campagne.VersionAppareil = Version;
                        _campagne.BuildAppareil = Build;
                        _campagne.InfosSupplementaireAppareil = InfosSupplementaire;

                        // Réinitialiser les valeurs "standard".
                        _campagne.Nom = "";
                        // Default campaign: push-button start and stop, 60 s intervals, continuous
                        // mode, curve display, and an end one hour after now.
                        _campagne.NomModifier = "";
                        _campagne.ConditionDepart = Protocoles.Norneren.Module_Kistock2015.ConditionDepart.BoutonPoussoir;
                        _campagne.ConditionArret = Protocoles.Norneren.Module_Kistock2015.ConditionArret.BoutonPoussoir;
                        _campagne.DateDepart = DateTime.Now;
                        _campagne.DateFin = DateTime.Now.AddHours(1);
                        _campagne.Duree = 0;
                        _campagne.Etat = Protocoles.Norneren.Module_Kistock2015.EtatCampagne.EnAttente;
                        _campagne.IndexPremierPoint = 0;
                        _campagne.Commentaire = "";
                        _campagne.CommentaireModifier = "";
                        _campagne.IntervalleEnregistrement = 60;
                        _campagne.IntervalleMesure = 60;
                        _campagne.ModeAffichage = Protocoles.Norneren.Module_Kistock2015.ModeAffichage.Courbe;
                        _campagne.MethodeEnregistrement = Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.Continue;
                        // nbBoucle is taken from the header the failed read returned, not reset to
                        // 0.
                        _campagne.NbBoucle = eInfos.nbBoucle;
                        _campagne.NbPointAEnregistrer = 0;
                        _campagne.NbPoints = 0;
                        _campagne.UtiliserBoutonStop = true;

                        // Instancier la liste des voies.
                        _campagne.Voies = new List<Campagnes.Voie>();

                        // Initialiser une voie par défaut.
                        Campagnes.Voie voie = new Campagnes.Voie();
                        // Every default campaign has one Celsius channel at index 0.
                        voie.IndexVoie = 0;
                        voie.Enregistrer = true;
                        voie.Nom = "";
                        voie.NomModifier = "";
                        voie.NumeroVoie = 1;
                        voie.Visible = true;
                        voie.Unite.Code = Protocoles.Norneren.Module.Unites.Celcius;
                        voie.UniteModifier.Code = Protocoles.Norneren.Module.Unites.Celcius;
                        voie.SeuilBas.Activer = false;
                        voie.SeuilHaut.Activer = false;
                        voie.SeuilBas.Valeur = 0;
                        voie.SeuilHaut.Valeur = 0;
                        voie.CodeAppareil = Code;
                        voie.CodeSonde = Code;
                        voie.DesignationSonde = Global.OptionsRegionales.RecupTraduction("Sonde_" + Code.ToString(), "");
                        voie.Interne = true;
                        
                        // Ajouter la voie à la campagne.
                        _campagne.Voies.Add(voie);

                        // Si l'appareil est de type KH50.
                        if (Code == CODE_KH50)
                        {
                            // Initialiser une voie par défaut.
                            Campagnes.Voie voie2 = new Campagnes.Voie();
                            // Only the KH50 code gets a second, relative humidity channel at index
                            // 1.
                            voie2.IndexVoie = 1;
                            voie2.Enregistrer = true;
                            voie2.Nom = "";
                            voie2.NomModifier = "";
                            voie2.NumeroVoie = 2;
                            voie2.Visible = true;
                            voie2.Unite.Code = Protocoles.Norneren.Module.Unites.HumiditeRelative;
                            voie2.UniteModifier.Code = Protocoles.Norneren.Module.Unites.HumiditeRelative;
                            voie2.SeuilBas.Activer = false;
                            voie2.SeuilHaut.Activer = false;
                            voie2.SeuilBas.Valeur = 0;
                            voie2.SeuilHaut.Valeur = 0;
                            voie2.CodeAppareil = Code;
                            voie2.CodeSonde = Code;
                            voie2.DesignationSonde = Global.OptionsRegionales.RecupTraduction("Sonde_" + Code.ToString(), "");
                            voie2.Interne = true;

                            // Ajouter la voie à la campagne.
                            _campagne.Voies.Add(voie2);
                        }
                    }
                    // Sinon
                    else
                    {
                        //
                        // Convertir les informations en visuelle.
                        //

                        // Associé le niveau de la pile.
                        _niveauPile = eInfos.niveauPile;

                        // Associé la tension de la pile.
                        _tensionPile = eInfos.tensionPile;

                        // Instancier une nouvelle campagne.
                        _campagne = new Campagnes.Campagne();

                        // Associé le nombre de valeurs maximum.
                        _campagne.NombreValeursMax = 16000;

                        // Associer les informations de la sonde.
                        _campagne.CodeAppareil = Code;
                        // Success path: battery level and voltage are stored first, and
                        // AutonomiePileEnJour and PourcentageBatterie read them afterwards.
                        _campagne.DesignationAppareil = Designation;
                        _campagne.NumeroSerieAppareil = NumeroSerie;
                        _campagne.VersionAppareil = Version;
                        _campagne.BuildAppareil = Build;
                        _campagne.InfosSupplementaireAppareil = InfosSupplementaire;

                        // Récupérer les informations de la campagne.
                        _campagne.Nom = eInfos.nomCampagne;
                        _campagne.NomModifier = eInfos.nomCampagne;
                        _campagne.ConditionDepart = eInfos.conditionDepart;
                        _campagne.ConditionArret = eInfos.conditionArret;
                        _campagne.DateDepart = eInfos.dateDepart;
                        _campagne.DateFin = eInfos.dateFin;
                        _campagne.Duree = eInfos.dureeEnregistrement;
                        _campagne.Etat = eInfos.etatCampagne;
                        _campagne.IndexPremierPoint = eInfos.indexPremierPoint;
                        _campagne.Commentaire = eInfos.infosCampagne;
                        _campagne.CommentaireModifier = eInfos.infosCampagne;
                        _campagne.IntervalleEnregistrement = eInfos.intervalleEnregistrement;
                        _campagne.IntervalleMesure = eInfos.intervalleMesure;
                        _campagne.ModeAffichage = eInfos.modeAffichage;
                        _campagne.MethodeEnregistrement = eInfos.modeEnregistrement;
                        _campagne.NbBoucle = eInfos.nbBoucle;
                        _campagne.NbPointAEnregistrer = eInfos.nbPointAEnregistrer;
                        // Convert.ToUInt32 throws if the device reports a negative count.
                        _campagne.NbPoints = Convert.ToUInt32(eInfos.nbPointEnregistrer);
                        _campagne.UtiliserBoutonStop = eInfos.utiliserBoutonStop;
                        _campagne.Voies = new List<Campagnes.Voie>();

                        // Boucle permettant de parcourir les voies.
                        for (int i = 0; i < eInfos.voies.Length; i++)
                        {
                            // Instancier une nouvelle voie.
                            Campagnes.Voie voie = new Campagnes.Voie();
                            
                            // Associer les informations sur la voie.
                            voie.IndexVoie = i;
                            // IndexVoie is the position in the header, which later lookups by
                            // index rely on.
                            voie.Enregistrer = eInfos.voies[i].enregistrer;
                            voie.Nom = eInfos.voies[i].nomVoie;
                            voie.NomModifier = eInfos.voies[i].nomVoie;
                            voie.NumeroVoie = (i + 1);
                            voie.Visible = eInfos.voies[i].afficher;
                            voie.Unite.Code = eInfos.voies[i].unite;
                            voie.UniteModifier.Code = eInfos.voies[i].unite;
                            voie.Unite.NbDecimales = 1;
                            voie.UniteModifier.NbDecimales = 1;
                            voie.SeuilBas.Activer = eInfos.voies[i].activerAlarme;
                            voie.SeuilHaut.Activer = eInfos.voies[i].activerAlarme;
                            voie.SeuilBas.Valeur = eInfos.voies[i].seuilBasAlarme;
                            voie.SeuilHaut.Valeur = eInfos.voies[i].seuilHautAlarme;
                            // Delays are read only for firmware newer than 1.06, and the same flag
                            // is passed to the read above.
                            if (TemporisationAvailable)
                            {
                                voie.SeuilBas.Temporisation = eInfos.voies[i].tempoSeuilBas;
                                voie.SeuilHaut.Temporisation = eInfos.voies[i].tempoSeuilHaut;
                            }
                            
                            // Ajouter les informations sur la sonde.
                            voie.CodeAppareil = Code;
                            voie.CodeSonde = Code;
                            voie.DesignationSonde = Global.OptionsRegionales.RecupTraduction("Sonde_" + Code.ToString(), "");
                            voie.Interne = true;
                            
                            // Ajouter la voie à la campagne.
                            _campagne.Voies.Add(voie);
                        }
                    }
                }
            }
            finally
            {
                // Fermer le port COM.
                if (_communication != null)
                    _communication.Fermer();
            }

            // Retourner le résultat.
            return resultat;
        }

        /// <summary>
        /// Lire l'état de la campagne d'enregistrement de l'appareil norneren_2015_c50.
        /// </summary>
        /// <returns>Retourne le résultat de l'action.</returns>
        public override Resultat LireEtatCampagne()
        {
            // Updates only the state of the existing _campagne, which must already exist. Nothing
            // else in the campaign is refreshed.
            Resultat resultat = Resultat.Ok;
            Protocoles.Norneren.Module_Kistock2015.EnteteCampagneKistock eInfos = new Protocoles.Norneren.Module_Kistock2015.EnteteCampagneKistock();

            try
            {
                // Si l'ouverture du port COM échoue
                if (!_communication.Ouvrir())
                    // Retourner une ErreurCommunication.
                    resultat = Resultat.ErreurCommunication;

                // Si l'ouverture du port COM a réussi.
                if (resultat == Resultat.Ok)
                {
                    // Lire les informations de la campagne d'enregistrement.
                    if (_protocole.LectureEnteteCampagneKistockClasse50(
                        0x00,
                        Protocoles.Norneren.Module.Destinations.TypeKT50,
                        500,
                        TemporisationAvailable,
                        out eInfos) != Protocoles.Norneren.Module.ResultatsComm.Ok)
                    {
                        // Retourner une ErreurProtocole.
                        resultat = Resultat.ErreurProtocole;
                    }
                    // Sinon
                    else
                    {
                        // Actualiser l'état de la campagne.
                        _campagne.Etat = eInfos.etatCampagne;
                    }
                }
            }
            finally
            {
                // Fermer le port COM.
                if (_communication != null)
                    _communication.Fermer();
            }
            
            // Retourner le résultat.
            return resultat;
        }

        /// <summary>
        /// Lire les valeurs de correction sur les sondes.
        /// </summary>
        /// <returns>Retourne le résultat de l'action.</returns>
        public override Resultat LireMesuresCorrigeables()
        {
            // Initialiser le résultat.
            Resultat resultat = Resultat.Ok;

            // Initialiser un tableau contenant les voies de l'appareil.
            Protocoles.Norneren.Module.InfosMesure[] voies = new Protocoles.Norneren.Module.InfosMesure[0];
            
            // Rebuilds _mesuresCorrigeables from the device list, one entry per correctable
            // channel.
            try
            {
                // Si l'ouverture du port COM échoue
                if (!_communication.Ouvrir())
                    // Retourner une ErreurCommunication.
                    resultat = Resultat.ErreurCommunication;

                // Si l'ouverture du port COM a réussi.
                if (resultat == Resultat.Ok)
                {
                    // Lire les informations des voies de l'appareil.
                    if (_protocole.LectureListeMesure(
                        0x00,
                        Protocoles.Norneren.Module.Destinations.TypeKT50,
                        Protocoles.Norneren.Module.TypesValeur.MesureCorrigeable,
                        out voies) != Protocoles.Norneren.Module.ResultatsComm.Ok)
                    {
                        // Retourner une ErreurProtocole.
                        resultat = Resultat.ErreurProtocole;
                    }
                    // Sinon
                    else
                    {
                        // Instancier le tableau de mesures corrigeables.
                        // Initialiser le nombre de voies de mesures corrigeable à compter par le nombre de voies récupéré.
                        _mesuresCorrigeables = new CorrectionMesure[voies.Length];

                        // Boucle permettant de récupérer les informations de chaque voies.
                        for (int i = 0; i < voies.Length; i++)
                        {
                            // Déclarer un objet contenant la valeur lu dans l'appareil
                            Object valeur = null;

                            // Initialiser le format de la valeur au format Float.
                            Protocoles.Norneren.Module.Formats format = Protocoles.Norneren.Module.Formats.Float;

                            // Instancier la voie de mesure corrigeable.
                            _mesuresCorrigeables[i] = new CorrectionMesure();

                            // Récupérer le type de mesure.
                            _mesuresCorrigeables[i].Mesure = voies[i].type;
                            
                            // Associer l'unité de la voie.
                            _mesuresCorrigeables[i].Unite.Code = voies[i].unite;

                            // Associe la plage de mesure de la voie.
                            _mesuresCorrigeables[i].Plage.Minimum = voies[i].plageMin;
                            // A failed slope or offset read sets ErreurProtocole but does not stop
                            // the loop. Later channels are still read, and the entry keeps its
                            // default value.
                            _mesuresCorrigeables[i].Plage.Maximum = voies[i].plageMax;

                            // Associer le numéro de la voie (instance).
                            _mesuresCorrigeables[i].Numero = (i + 1);

                            // Associer le numéro d'index de la voie (utiliser pour les écritures automatique).
                            _mesuresCorrigeables[i].Index = i;

                            // Récupérer la valeur (pente) de correction de la voie.
                            if (_protocole.LectureRegistre(
                                0x00,
                                Protocoles.Norneren.Module.Destinations.TypeKT50,
                                REGISTRE_PENTE_CLIENT + (i * 10),
                                out valeur,
                                out format) == Protocoles.Norneren.Module.ResultatsComm.Ok)
                            {
                                // Associer la valeur (pente) de correction de la voie.
                                _mesuresCorrigeables[i].Pente = (Single)valeur;
                            }
                            // Sinon
                            else
                            {
                                // Retourner une ErreurProtocole.
                                resultat = Resultat.ErreurProtocole;
                            }

                            // Récupérer la valeur (offset) de correction de la voie.
                            if (_protocole.LectureRegistre(
                                0x00,
                                Protocoles.Norneren.Module.Destinations.TypeKT50,
                                REGISTRE_OFFSET_CLIENT + (i * 10),
                                out valeur,
                                out format) == Protocoles.Norneren.Module.ResultatsComm.Ok)
                            {
                                // Associer la valeur (offset) de correction de la voie.
                                _mesuresCorrigeables[i].Offset = (Single)valeur;
                            }
                            // Sinon
                            else
                            {
                                // Retourner une ErreurProtocole.
                                resultat = Resultat.ErreurProtocole;
                            }
                        }
                    }
                }
            }
            finally
            {
                // Fermer le port COM.
                if (_communication != null)
                    _communication.Fermer();
            }
            
            // Retourner le résultat.
            return resultat;
        }

        /// <summary>
        /// Lire les mesures direct des sondes.
        /// </summary>
        /// <returns>Retourne les différentes valeurs des sondes dans un tableau de point mesure.</returns>
        public override Campagnes.Point[] LirePointDirect()
        {
            // Initialiser une liste de point de mesure.
            List<Campagnes.Point> lstPoints = new List<Campagnes.Point>();

            // Initialiser un tableau de valeur contenant une mesure direct de chaque voies.
            Protocoles.Norneren.Module.InfosValeur[] valeurs = new Protocoles.Norneren.Module.InfosValeur[0];
            
            // Any exception is swallowed, so the caller receives the points gathered so far,
            // possibly none.
            try
            {
                // Si l'ouverture du port COM réussit, récupérer la mesure direct.
                if (_communication.Ouvrir() && _protocole.LectureMesure(
                    0x00,
                    Protocoles.Norneren.Module.Destinations.TypeKT50,
                    Protocoles.Norneren.Module.TypesValeur.MesureDirecte,
                    0x1F,
                    out valeurs) == Protocoles.Norneren.Module.ResultatsComm.Ok)
                {
                    // Boucle permettant d'assigner les différentes valeurs de point direct.
                    for (int i = 0; i < valeurs.Length; i++)
                    {
                        // Si la voie a été sélectionner pour l'enregistrement.
                        if (Campagne.Voies[i].Enregistrer)
                        {
                            // Déclarer l'objet convertion.
                            Campagnes.Conversion convertion = new Campagnes.Conversion(new Campagnes.Unite(Protocoles.Norneren.Module.Unites.Celcius), new Campagnes.Unite(Protocoles.Norneren.Module.Unites.Fahrenheit));

                            // Déclarer un objet contenant les informations de la voie à convertir.
                            Protocoles.Norneren.Module.InfosValeur infos = valeurs[i];
                            
                            // Instancier un nouveau point de mesure.
                            Campagnes.Point point = new Campagnes.Point();
                            // Each point is stamped with the PC time at reading, not a device
                            // time.
                            point.DateHeure = DateTime.Now;

                            // Si l'unité de mesure est en Fahrenheit.
                            if (Campagne.Voies[i].Unite.Code == Protocoles.Norneren.Module.Unites.Fahrenheit)
                            {
                                // Associé et convertir la valeur de point.
                                point.Valeur = convertion.ConvertirValeur((Single)infos.valeur);
                            }
                            // Sinon
                            else
                            {
                                // Associé la valeur de point.
                                point.Valeur = (Single)infos.valeur;
                            }

                            // Ajouter le point à la liste de valeur direct.
                            lstPoints.Add(point);
                        }
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                // Fermer le port série
                Communication.Fermer();
            }
            
            // Renvoyer le tableau des différentes valeurs.
            return lstPoints.ToArray();
        }

        /// <summary>
        /// Ecrire la correction mesure dans l'appareil.
        /// </summary>
        /// <param name="cCorrection">Mesures corrigeable à écrire.</param>
        /// <returns>Retourne le résultat de l'action.</returns>
        public override Resultat EcrireCorrection(CorrectionMesure cCorrection)
        {
            // Both registers are written even if the slope write fails. Either failure makes the
            // result ErreurProtocole.
            Resultat resultat = Resultat.Ok;

            try
            {
                // Si l'ouverture du port COM échoue
                if (!_communication.Ouvrir())
                    // Retourner une ErreurCommunication.
                    resultat = Resultat.ErreurCommunication;

                // Si l'ouverture du port COM a réussi.
                if (resultat == Resultat.Ok)
                {
                    // Ecrire la valeur (pente) de correction de la voie.
                    if (_protocole.EcritureRegistre(
                        0x00,
                        Protocoles.Norneren.Module.Destinations.TypeKT50,
                        REGISTRE_PENTE_CLIENT + (cCorrection.Index * 10),
                        Protocoles.Norneren.Module.Formats.Float,
                        cCorrection.Pente) != Protocoles.Norneren.Module.ResultatsComm.Ok)
                    {
                        // Retourner une ErreurProtocole.
                        resultat = Resultat.ErreurProtocole;
                    }

                    // Ecrire la valeur (offset) de correction de la voie.
                    if (_protocole.EcritureRegistre(
                        0x00,
                        Protocoles.Norneren.Module.Destinations.TypeKT50,
                        REGISTRE_OFFSET_CLIENT + (cCorrection.Index * 10),
                        Protocoles.Norneren.Module.Formats.Float,
                        cCorrection.Offset) != Protocoles.Norneren.Module.ResultatsComm.Ok)
                    {
                        // Retourner une ErreurProtocole.
                        resultat = Resultat.ErreurProtocole;
                    }
                }
            }
            finally
            {
                // Fermer le port COM.
                if (_communication != null)
                    _communication.Fermer();
            }

            // Retourner le résultat.
            return resultat;
        }

        /// <summary>
        /// Mettre à jour le firmware du norneren_2015_c50.
        /// </summary>
        /// <param name="fFichierZip">Chemin du fichier compréssé.</param>
        /// <param name="aAvancement">Méthode de gestion de l'avancement.</param>
        /// <returns>Retourne le résultat de l'action.</returns>
        public override Resultat MiseAJour(String fFichierZip, Protocoles.Norneren.Procedures.Avancement aAvancement)
        {
            // Déclaration.
            Resultat resultat = Resultat.Ok;

            // Si le dossier de mise à jour n'existe pas.
            if (!System.IO.Directory.Exists(Global.OptionsGenerales.CheminDossierMaj))
            {
                // Créer le dossier dans le documents.
                System.IO.Directory.CreateDirectory(Global.OptionsGenerales.CheminDossierMaj);
            }

            // Instancier l'objet de décompression.
            ICSharpCode.SharpZipLib.Zip.FastZip oUnZip = new ICSharpCode.SharpZipLib.Zip.FastZip();

            // Créer un dossier pour dézipper les fichier.
            System.IO.Directory.CreateDirectory(Global.OptionsGenerales.CheminDossierMaj + "UNZIP");
            System.IO.File.Delete(Global.OptionsGenerales.CheminDossierMaj + "UNZIP\\" + _designation + ".bin");

            // Décompresser le fichier zip.
            oUnZip.ExtractZip(fFichierZip, Global.OptionsGenerales.CheminDossierMaj + "UNZIP", "");

            // Attend que le fichier soit dezipper
            System.Threading.Thread.Sleep(1000);

            // Si le fichier n'existe pas.
            if (!System.IO.File.Exists(Global.OptionsGenerales.CheminDossierMaj + "UNZIP\\" + _designation + ".bin"))
            {
                // Retourner une erreur inconnue.
                resultat = Resultat.ErreurInconnue;
            }

            // Si le fichier a été dézippé avec succès.
            if (resultat == Resultat.Ok)
            {
                // Si l'ouverture du port COM a réussi.
                if (_communication.Ouvrir())
                {
                    // Restart delay passed to the firmware update. It falls back to 1200 when the
                    // "TempoRedem" parameter cannot be read.
                    int iTempoRedemarrage = 1200;
                    try
                    {
                        // Lire le delai de redemarrage complet (bootloader).
                        iTempoRedemarrage = Global.Parametres.LireParametre<int>("TempoRedem");
                    }
                    catch (Exception)
                    {
                        // The catch only restores the fallback value, so a missing or invalid
                        // parameter does not stop the update.
                        iTempoRedemarrage = 1200;
                    }

                    // Mettre à jour le firmware de l'appareil.
                    if (_procedures.SimplifierMiseAJourAppareil(
                        0x00,
                        Protocoles.Norneren.Module.Destinations.TypeKT50,
                        Global.OptionsGenerales.CheminDossierMaj + "UNZIP\\" + _designation + ".bin",
                        aAvancement,
                        0x03,
                        1024,
                        10000,
                        20000,
                        iTempoRedemarrage) != Protocoles.Norneren.Module.ResultatsComm.Ok)
                    {
                        // Retourner une ErreurProtocole.
                        resultat = Resultat.ErreurProtocole;
                    }
                }
                else
                {
                    // Retourner une ErreurCommunication.
                    resultat = Resultat.ErreurCommunication;
                }

                // Fermer le port COM.
                _communication.Fermer();
            }

            // Retourner une réponse par défaut.
            return resultat;
        }
        
        /// <summary>
        /// Verifier que l'appareil connecté est identique.
        /// </summary>
        /// <returns>Retourne vrai si l'appareil est identique sinon retourne faux.</returns>
        public override Boolean VerifierAppareilIdentique()
        {
            // Initialiser la variable contenant la réponse.
            Boolean identique = false;

            // Initialisé la structure contenant les informations d'un module norneren.
            Protocoles.Norneren.Module.InfosIdentification eInfos = new Protocoles.Norneren.Module.InfosIdentification();

            // Compares only the product code. Two devices of the same model count as identical.
            try
            {
                // Si le port COM est ouvert.
                if(_communication.Ouvrir())
                {
                    // Si l'indentification de l'appareil est réussi.
                    if(_protocole.LectureIdentification(0x00, Protocoles.Norneren.Module.Destinations.TypeKT50, out eInfos) == Protocoles.Norneren.Module.ResultatsComm.Ok)
                    {
                        // Si le code identification du l'appareil connecté est identique au code de cette instance.
                        if(eInfos.codeProduit == this.Code)
                        {
                            // Retourner vrai car identique.
                            identique = true;
                        }
                    }
                }
            }
            finally
            {
                // Fermer le port COM.
                if (_communication != null)
                    _communication.Fermer();
            }
            
            // Retourner la réponse.
            return identique;
        }

        /// <summary>
        /// Modes d'enregistrement programmables : la trame de classe 50 n'écrit ni intervalle de
        /// mesure ni intervalle d'alarme, seul l'enregistrement instantané s'y programme.
        /// </summary>
        public override Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement[] ModesEnregistrementsCompatibles()
        {
            return new Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement[] { Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.Instantane };
        }

        /// <summary>
        /// Conditions de départ : la trame de classe 50 leur donne un octet entier, le départ
        /// immédiat et le départ sur alarme (valeurs 100 et 101) y tiennent.
        /// </summary>
        public override Protocoles.Norneren.Module_Kistock2015.ConditionDepart[] ConditionsDepartsCompatibles(Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement mModeEnregistrement)
        {
            return new Protocoles.Norneren.Module_Kistock2015.ConditionDepart[] {
                Protocoles.Norneren.Module_Kistock2015.ConditionDepart.Date,
                Protocoles.Norneren.Module_Kistock2015.ConditionDepart.Bouton,
                Protocoles.Norneren.Module_Kistock2015.ConditionDepart.PC,
                Protocoles.Norneren.Module_Kistock2015.ConditionDepart.Immediat,
                Protocoles.Norneren.Module_Kistock2015.ConditionDepart.Sur_alarme };
        }

        /// <summary>
        /// Conditions d'arrêt : date, durée, nombre de points, mémoire pleine, boucle ou arrêt par le PC.
        /// </summary>
        public override Protocoles.Norneren.Module_Kistock2015.ConditionArret[] ConditionsArretCompatibles(Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement mModeEnregistrement, Protocoles.Norneren.Module_Kistock2015.ConditionDepart dDepartSelectionne)
        {
            return new Protocoles.Norneren.Module_Kistock2015.ConditionArret[] {
                Protocoles.Norneren.Module_Kistock2015.ConditionArret.Date,
                Protocoles.Norneren.Module_Kistock2015.ConditionArret.Duree,
                Protocoles.Norneren.Module_Kistock2015.ConditionArret.Nombre_point,
                Protocoles.Norneren.Module_Kistock2015.ConditionArret.Memoire_totale,
                Protocoles.Norneren.Module_Kistock2015.ConditionArret.Boucle,
                Protocoles.Norneren.Module_Kistock2015.ConditionArret.Online };
        }

        #endregion

        #region Propriété(s)

        /// <summary>
        /// Pourcentage d'autonomie de la batterie.
        /// </summary>
        public override Int32 PourcentageBatterie
        {
            // Maps the level linearly between 52.5 (0 %) and 210 (100 %) and clamps to 0 to 100.
            // Example: 131.25 gives 50 %.
            get
            {
                // Si le niveau de la pile n'a pas de valeur.
                if (Single.IsNaN(_niveauPile))
                {
                    // Retourner 0%.
                    return 0;
                }

                // Retourner le pourcentage de la pile.
                return Convert.ToInt32(Math.Min(100f, Math.Max(0f, (_niveauPile - 52.5f) / 157.5f * 100f)));
            }
        }

        /// <summary>
        /// Indique si la temporisation est accessible sur l'appareil.
        /// </summary>
        public Boolean TemporisationAvailable
        {
            // Strictly greater, so firmware 1.06 itself has no alarm delays, and the delay fields
            // are neither read nor written for it.
            get { return Version > 1.06; }
        }

        #endregion
    }
}
