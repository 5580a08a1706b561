using static Protocoles.Norneren.Module;
using System;
using Module_Kistock2015 = Protocoles.Norneren.Module_Kistock2015;

namespace Protocoles.Norneren
{
    /// <summary>
    /// Cette classe implémente la communication des KISTOCK 2015
    /// </summary>
    public class Protocole_Kistock2015 : Protocole
    {
        public Protocole_Kistock2015(ref Communications.ICommunication ICom)
            : base(ref ICom)
        { }

        /// <summary>
        /// Lecture de l'entête de la campagne en cours (timeout par défaut)
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="withTempo">Avec tempo hardware ou non</param>
        /// <param name="entete">L'entête de la campagne à récupérer</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm LectureEnteteCampagneKistockClasse50(Byte adresseAppareil, Module.Destinations destinataire, bool withTempo, out Module_Kistock2015.EnteteCampagneKistock entete)
        {
            return LectureEnteteCampagneKistockClasse50(adresseAppareil, destinataire, Communication.TimeoutLecture, withTempo, out entete);
        }

        /// <summary>
        /// Lecture de l'entête de la campagne en cours (classe50)
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="tempoCommande">Timeout de la commande</param>
        /// <param name="withTempo">Avec tempo hardware ou non</param>
        /// <param name="entete">L'entête de la campagne à récupérer</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm LectureEnteteCampagneKistockClasse50(Byte adresseAppareil, Module.Destinations destinataire, Int32 tempoCommande, bool withTempo, out Module_Kistock2015.EnteteCampagneKistock entete)
        {
            // Preset to an error so that a failed send or an unfinished command never reports
            // success; only the decoder may set Ok.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            // The out header stays at its default unless the exchange succeeds, so callers must
            // check the result before using it.
            entete = default(Module_Kistock2015.EnteteCampagneKistock);

            Byte[] trame = Commande_Kistock2015.TrameLectureEnteteCampagneKistock(adresseAppareil, destinataire);
            Byte[] reponse = new Byte[0];

            // ExecuterCommande returns false when the link is closed, the send fails or the device
            // is still busy, and then no decoding is attempted.
            if (ExecuterCommande(trame, tempoCommande, out reponse))
            {
                // withTempo is passed only to the decoder, which reads the header layout with or
                // without the hardware tempo field.
                _result = Decode_Kistock2015.DecodeLectureEnteteCampagneKistockClasse50(reponse, withTempo, out entete);
            }

            return _result;
        }

        /// <summary>
        /// Lecture de l'entête de la campagne en cours (classe200300)
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="entete">L'entête de la campagne à récupérer</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm LectureEnteteCampagneKistockClasse200300(Byte adresseAppareil, Module.Destinations destinataire, out Module_Kistock2015.EnteteCampagneKistock entete)
        {
            return LectureEnteteCampagneKistockClasse200300(adresseAppareil, destinataire, Communication.TimeoutLecture, out entete);
        }

        /// <summary>
        /// Lecture de l'entête de la campagne en cours (classe200300)
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="tempoCommande">Timeout de la commande</param>
        /// <param name="entete">L'entête de la campagne à récupérer</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm LectureEnteteCampagneKistockClasse200300(Byte adresseAppareil, Module.Destinations destinataire, Int32 tempoCommande, out Module_Kistock2015.EnteteCampagneKistock entete)
        {
            // Preset to an error so that only a decoded reply can report success.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            entete = default(Module_Kistock2015.EnteteCampagneKistock);

            // Both device classes send the same read request; the difference lies only in how the
            // reply is decoded.
            Byte[] trame = Commande_Kistock2015.TrameLectureEnteteCampagneKistock(adresseAppareil, destinataire);
            Byte[] reponse = new Byte[0];

            if (ExecuterCommande(trame, tempoCommande, out reponse))
            {
                _result = Decode_Kistock2015.DecodeLectureEnteteCampagneKistockClasse200300(reponse, out entete);
            }

            return _result;
        }

        /// <summary>
        /// Demarrer ou arreter la campagne
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="mode">0=stopper la campagne,1=1 seul départ,3=départ en virant</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm DemarrerArreterCampagneKistock (Byte adresseAppareil, Module.Destinations destinataire, byte mode)
        {
            return DemarrerArreterCampagneKistock(adresseAppareil, destinataire, Communication.TimeoutLecture,mode);
        }

        /// <summary>
        /// Demarrer ou arreter la campagne
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="tempoCommande">Timeout de la commande</param>
        /// <param name="mode">0=stopper la campagne,1=1 seul départ,3=départ en virant</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm DemarrerArreterCampagneKistock(Byte adresseAppareil, Module.Destinations destinataire, Int32 tempoCommande, byte mode)
        {
            // Preset to an error; the result comes only from the decoder once the device has
            // answered.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // mode is passed through unchecked; the documented values are 0 to stop, 1 for a
            // single start and 3 for a looping start.
            Byte[] trame = Commande_Kistock2015.TrameDemarrerArreterCampagneKistock(adresseAppareil, destinataire, mode);
            Byte[] reponse = new Byte[0];

            if (ExecuterCommande(trame, tempoCommande, out reponse))
            {
                _result = Decode_Kistock2015.DecodeDemarrerArreterCampagneKistock(reponse);
            }

            return _result;
        }

        /// <summary>
        /// Ecrire le l'entête de la campagne (classe50)
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="entete">L'entête de la campagne à récupérer</param>
        /// <param name="withTempo">Avec tempo hardware ou non</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm EcritureEnteteCampagneKistockClasse50(Byte adresseAppareil, Module.Destinations destinataire, Module_Kistock2015.EnteteCampagneKistock entete, bool withTempo)
        {
            return EcritureEnteteCampagneKistockClasse50(adresseAppareil, destinataire, Communication.TimeoutLecture, entete, withTempo);
        }

        /// <summary>
        /// Ecrire le l'entête de la campagne (classe50)
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="tempoCommande">Timeout de la commande</param>
        /// <param name="entete">L'entête de la campagne à écrire</param>
        /// <param name="withTempo">Avec tempo hardware ou non</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm EcritureEnteteCampagneKistockClasse50(Byte adresseAppareil, Module.Destinations destinataire, Int32 tempoCommande, Module_Kistock2015.EnteteCampagneKistock entete, bool withTempo)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // The classe50 frame carries withTempo, so it must match the value the header was read
            // with or the written layout will differ.
            Byte[] trame = Commande_Kistock2015.TrameEcritureEnteteCampagneKistockClasse50(adresseAppareil, destinataire, entete, withTempo);
            Byte[] reponse = new Byte[0];

            if (ExecuterCommande(trame, tempoCommande, out reponse))
            {
                _result = Decode_Kistock2015.DecodeEcritureEnteteCampagneKistock(reponse);
            }

            return _result;
        }

        /// <summary>
        /// Ecrire le l'entête de la campagne (classe200300)
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="entete">L'entête de la campagne à récupérer</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm EcritureEnteteCampagneKistockClasse200300(Byte adresseAppareil, Module.Destinations destinataire, Module_Kistock2015.EnteteCampagneKistock entete)
        {
            return EcritureEnteteCampagneKistockClasse200300(adresseAppareil, destinataire, Communication.TimeoutLecture, entete);
        }

        /// <summary>
        /// Ecrire le l'entête de la campagne (classe200300)
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="tempoCommande">Timeout de la commande</param>
        /// <param name="entete">L'entête de la campagne à écrire</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm EcritureEnteteCampagneKistockClasse200300(Byte adresseAppareil, Module.Destinations destinataire, Int32 tempoCommande, Module_Kistock2015.EnteteCampagneKistock entete)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // Unlike classe50, this frame has no tempo option; both write variants share the same
            // reply decoder.
            Byte[] trame = Commande_Kistock2015.TrameEcritureEnteteCampagneKistockClasse200300(adresseAppareil, destinataire, entete);
            Byte[] reponse = new Byte[0];

            if (ExecuterCommande(trame, tempoCommande, out reponse))
            {
                _result = Decode_Kistock2015.DecodeEcritureEnteteCampagneKistock(reponse);
            }

            return _result;
        }

        /// <summary>
        /// Lire les paquets points de la campagne classe50
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="tempoCommande">Timeout de la commande</param>
        /// <param name="indexPaquet">Index du premier point recuperer</param>
        /// <param name="nbPaquet">Nombre de point à recupérer</param>
        /// <param name="entete">L'entête de la campagne</param>
        /// <param name="paquets">le tableau de point récuperé</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm LecturePaquetsKistockClasse50(Byte adresseAppareil, Module.Destinations destinataire, Int32 tempoCommande, Int32 indexPaquet, Int32 nbPaquet, Module_Kistock2015.EnteteCampagneKistock entete, out Module_Kistock2015.InfosPointCampagne[] paquets)
        {
            // On failure the caller gets an empty array, never null.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            paquets = new Module_Kistock2015.InfosPointCampagne[0];

            Byte[] trame = Commande_Kistock2015.TrameLecturePaquetsPointsKistockClasse50(adresseAppareil, destinataire, indexPaquet, nbPaquet);
            Byte[] reponse = new Byte[0];

            if (ExecuterCommande(trame, tempoCommande, out reponse))
            {
                // indexPaquet is given to the decoder so that it can work out each point's
                // position from the header.
                _result = Decode_Kistock2015.DecodeLecturePaquetsPointsKistockClasse50(reponse, entete, indexPaquet, out paquets);
            }

            return _result;
        }

        /// <summary>
        /// Lire les paquets points de la campagne classe50 (timeout par défaut)
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="indexPaquet">Index du premier point recuperer</param>
        /// <param name="nbPaquet">Nombre de point à recupérer</param>
        /// <param name="entete">L'entête de la campagne</param>
        /// <param name="paquets">le tableau de point récuperé</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm LecturePaquetsKistockClasse50(Byte adresseAppareil, Module.Destinations destinataire, Int32 indexPaquet, Int32 nbPaquet, Module_Kistock2015.EnteteCampagneKistock entete, out Module_Kistock2015.InfosPointCampagne[] paquets)
        {
            return LecturePaquetsKistockClasse50(adresseAppareil, destinataire, Communication.TimeoutLecture, indexPaquet, nbPaquet, entete, out paquets);
        }

        /// <summary>
        /// Lire les paquets points de la campagne Classe 200 et 300
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="tempoCommande">Timeout de la commande</param>
        /// <param name="indexPaquet">numeros du paquets</param>
        /// <param name="nbPaquet">nombre de paquets dispo</param>
        /// <param name="paquet">retour des infos du paquets</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm LecturePaquetKistockClasse200300(Byte adresseAppareil, Module.Destinations destinataire, Int32 tempoCommande, UInt16 indexPaquet,out Int32 nbPaquet, out Byte[] paquet)
        {
            // nbPaquet stays 0 and paquet stays empty unless the reply decodes.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            nbPaquet = 0;
            paquet = new Byte[0];

            Byte[] trame = Commande_Kistock2015.TrameLecturePaquetPointsKistockClasse200300(adresseAppareil, destinataire, indexPaquet);
            Byte[] reponse = new Byte[0];

            if (ExecuterCommande(trame, tempoCommande, out reponse))
            {
                // The decoder also reports how many packets are available, so a caller can request
                // index 0 first to learn how far to iterate.
                _result = Decode_Kistock2015.DecodeLecturePaquetPointsKistockClasse200300(reponse, out nbPaquet, out paquet);
            }

            return _result;
        }

        /// <summary>
        /// Lire les paquets points de la campagne Classe 200 et 300
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="indexPaquet">numeros du paquets</param>
        /// <param name="nbPaquet">nombre de paquets dispo</param>
        /// <param name="paquet">retour des infos du paquets</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm LecturePaquetKistockClasse200300(Byte adresseAppareil, Module.Destinations destinataire, UInt16 indexPaquet, out Int32 nbPaquet, out Byte[] paquet)
        {
            return LecturePaquetKistockClasse200300(adresseAppareil, destinataire, Communication.TimeoutLecture, indexPaquet, out nbPaquet, out paquet);
        }

        /// <summary>
        /// Lire les dates d'alarmes de la campagne Classe 200 et 300
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="tempoCommande">Timeout de la commande</param>
        /// <param name="nbPaquets">nombre de paquets</param>
        /// <param name="dates">Tableau des dates d'alarmes</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm LectureDatesAlarmesKistockClasse200300(Byte adresseAppareil, Module.Destinations destinataire, Int32 tempoCommande, UInt16 indexPaquet, out Int32 nbPaquets, out DateTime[] dates)
        {
            // On failure the outputs stay at zero packets and an empty date array.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            nbPaquets = 0;
            dates = new DateTime[0];

            Byte[] trame = Commande_Kistock2015.TrameLectureDatesAlarmesKistockClasse200300(adresseAppareil, destinataire, indexPaquet);
            Byte[] reponse = new Byte[0];

            if (ExecuterCommande(trame, tempoCommande, out reponse))
            {
                _result = Decode_Kistock2015.DecodeLectureDatesAlarmesKistockClasse200300(reponse, out nbPaquets, out dates);
            }

            return _result;
        }

        /// <summary>
        /// Lire les dates d'alarmes de la campagne Classe 200 et 300
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="nbPaquets">nombre de paquets</param>
        /// <param name="dates">Tableau des dates d'alarmes</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm LectureDatesAlarmesKistockClasse200300(Byte adresseAppareil, Module.Destinations destinataire, UInt16 indexPaquet, out Int32 nbPaquets, out DateTime[] dates)
        {
            return LectureDatesAlarmesKistockClasse200300(adresseAppareil, destinataire, Communication.TimeoutLecture, indexPaquet, out nbPaquets, out dates);
        }

        /// <summary>
        /// Lecture de la config bluetooth classe 300
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="tempoCommande">Timeout de la commande</param>
        /// <param name="bluetoothActive">l'état du bluetooth activé/desactivé</param>
        /// <param name="bluetoothProtege">le mode mot de passe</param>
        /// <param name="motDePasse">le mot de passe</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm LectureOptionsBluetoothClasse300(Byte adresseAppareil, Module.Destinations destinataire, Int32 tempoCommande, out bool bluetoothActive, out bool bluetoothProtege, out Int16 motDePasse)
        {
            // All Bluetooth outputs default to disabled, unprotected and password 0 when the
            // exchange fails.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            bluetoothActive = false;
            bluetoothProtege = false;
            motDePasse = 0;

            Byte[] trame = Commande_Kistock2015.TrameLectureOptionsBluetooth(adresseAppareil, destinataire);
            Byte[] reponse = new Byte[0];

            if (ExecuterCommande(trame, tempoCommande, out reponse))
            {
                _result = Decode_Kistock2015.DecodeLectureOptionsBluetoothClasse300(reponse, out  bluetoothActive, out  bluetoothProtege, out  motDePasse);
            }
            return _result;
        }

        /// <summary>
        /// Lecture de la config bluetooth classe 300 (timeout par défaut)
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="bluetoothActive">l'état du bluetooth activé/desactivé</param>
        /// <param name="bluetoothProtege">le mode mot de passe</param>
        /// <param name="motDePasse">le mot de passe</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm LectureOptionsBluetoothClasse300(Byte adresseAppareil, Module.Destinations destinataire, out bool bluetoothActive, out bool bluetoothProtege, out Int16 motDePasse)
        {
            return LectureOptionsBluetoothClasse300(adresseAppareil, destinataire, Communication.TimeoutLecture, out bluetoothActive, out bluetoothProtege, out motDePasse);
        }

        /// <summary>
        /// Ecriture des options Bluetooth
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="tempoCommande">Timeout de la commande</param>
        /// <param name="bluetoothActive">l'état du bluetooth activé/desactivé</param>
        /// <param name="bluetoothProtege">le mode mot de passe</param>
        /// <param name="motDePasse">le mot de passe</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm EcritureOptionsBluetoothClasse300(Byte adresseAppareil, Module.Destinations destinataire, Int32 tempoCommande, bool bluetoothActive, bool bluetoothProtege, Int16 motDePasse)
        {
            // Preset to an error; only an acknowledged write is reported as Ok.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            Byte[] trame = Commande_Kistock2015.TrameEcritureOptionsBluetooth(adresseAppareil, destinataire, bluetoothActive, bluetoothProtege, motDePasse);
            Byte[] reponse = new Byte[0];

            if (ExecuterCommande(trame, tempoCommande, out reponse))
            {
                _result = Decode_Kistock2015.DecodeEcritureOptionsBluetoothClasse300(reponse);
            }
            return _result;
        }

        /// <summary>
        /// Ecriture des options Bluetooth
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="bluetoothActive">l'état du bluetooth activé/desactivé</param>
        /// <param name="bluetoothProtege">le mode mot de passe</param>
        /// <param name="motDePasse">le mot de passe</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm EcritureOptionsBluetoothClasse300(Byte adresseAppareil, Module.Destinations destinataire, bool bluetoothActive, bool bluetoothProtege, Int16 motDePasse)
        {
            return EcritureOptionsBluetoothClasse300(adresseAppareil, destinataire, Communication.TimeoutLecture, bluetoothActive, bluetoothProtege, motDePasse);
        }

        #region Methodes internes

        /// <summary>
        /// Sends a frame and keeps reading while the device answers "in progress". It returns true
        /// only when the command has finished, whether it succeeded or not, and it always restores
        /// the caller's read timeout.
        /// </summary>
        protected override bool ExecuterCommande(Byte[] trame, int tempo, out Byte[] reponse)
        {
            Boolean commandeTerminee = false;
            Boolean repeterEcouteRep = true;
            // The shared link timeout is changed for this one command and restored at the end,
            // even when the link is closed.
            int timeoutOrigine = Communication.TimeoutLecture;

            DateTime dateDebutExec = DateTime.Now;
            Communication.TimeoutLecture = tempo;
            reponse = new byte[0];

            if (Communication.EstOuverte)
            {
                // Stale bytes from an earlier exchange are purged so they cannot be read as this
                // command's reply.
                Communication.PurgeBuffers();

                // Each pass sends the frame again and reads again until the reply is no longer
                // En_Cours_D_Execution.
                while (repeterEcouteRep)
                {
                    if (Communication.EnvoyerTrame(trame))
                    {
                        GenererEvenementCommandeEnvoyer(trame);

                        // Trame de reset : pas de réponse attendue
                        if (trame[3] != 0xF1)
                        {
                            reponse = Communication.LireReponse();
                            GenererEvenementReponseRecu(reponse);

                            // Repetition is bounded to 900 seconds (15 minutes) from the first
                            // send; after that the command fails with an unknown error.
                            if ((DateTime.Now - dateDebutExec).TotalSeconds < 900)
                            {
                                // Byte 3 of the frame is the command code, checked against the
                                // reply.
                                _result = Decode.VerifTrame(reponse, (Commandes)trame[3]);
                                repeterEcouteRep = DernierResultat == Module.ResultatsComm.En_Cours_D_Execution;
                            }
                            else
                            {
                                _result = Module.ResultatsComm.Erreur_Inconnue;
                                repeterEcouteRep = false;
                            }
                        }
                        else
                        {
                            // The link is closed after a reset command because the device
                            // restarts; _result keeps its previous value.
                            _communication.Fermer();
                            repeterEcouteRep = false;
                        }
                    }
                    else
                    {
                        // A failed send ends the loop with _result unchanged, which is usually the
                        // error preset by the caller.
                        repeterEcouteRep = false;
                    }
                }
                // A reset or failed send can still count as finished, so callers rely on _result
                // rather than this flag alone.
                commandeTerminee = _result != Module.ResultatsComm.En_Cours_D_Execution;
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            Communication.TimeoutLecture = timeoutOrigine;
            return commandeTerminee;
        }
        #endregion
    }
}
