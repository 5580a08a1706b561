using System;
using Communications;
using static Protocoles.Portable_2007.Module;

namespace Protocoles.Portable_2007
{
    /// <summary>
    /// Protocole de communication avec le WELLANO-Master, le WELLANO-Link
    /// ou le WELLANO-Strobo en liaison série et/ou radio RF.
    /// </summary>
    public class Protocole
    {
        /// <summary>
        /// Délégués d'envoi de commande
        /// </summary>
        /// <param name="sender">Référence à l'objet protocole</param>
        /// <param name="e">Trame de la commande envoyée</param>
        public delegate void CommandeEnvoyerEventHandler(object sender, CommandeEnvoyerEventArgs e);
        /// <summary>
        /// Handler qui passe l'argument de type "CommandeEnvoyerEventArg"
        /// </summary>
        public event CommandeEnvoyerEventHandler CommandeEnvoyer;
        /// <summary>
        /// Handler qui passe l'argument de type "ReponseRecuEventArgs"
        /// </summary>
        public event ReponseRecuEventHandler ReponseRecu;

        /// <summary>
        /// Délégués de réponse reçu
        /// </summary>
        /// <param name="sender">Référence à l'objet protocole</param>
        /// <param name="e">Trame de la réponse reçue</param>
        public delegate void ReponseRecuEventHandler(object sender, ReponseRecuEventArgs e);

        /// <summary>
        /// Gestion communication en cours
        /// </summary>
        private ICommunication _communication = null;
        /// <summary>
        /// Holds the outcome of the last exchange. Every operation first resets it to
        /// Erreur_Inconnue, so any path that never reaches a decode step reports that value instead
        /// of an earlier success.
        /// </summary>
        private ResultatsComm _result = ResultatsComm.Ok;
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="ICom">Gestion communication en cours</param>
        public Protocole(ref ICommunication ICom)
        {
            // Only the reference value is stored. Reassigning the caller's variable later does not
            // change Communication, despite the ref parameter.
            this.Communication = ICom;
        }

        /// <summary>
        /// Getter/Setter de la gestion de communication
        /// </summary>
        public ICommunication Communication { get => _communication; set => _communication = value; }
        /// <summary>
        /// Dernier résultat de communication
        /// </summary>
        public ResultatsComm DernierResultat { get => _result; }

        /// <summary>
        /// Lecture protocole de vérification de la communication
        /// </summary>
        /// <param name="destinataire">Numéro de l'instrument destinataire [1-15]</param>
        public bool VerificationCommunication(Destinations destinataire)
        {
            // The check reads one byte at address 0 and discards it. Success means only that a
            // memory read reply came back and decoded as Ok.
            _result = ResultatsComm.Erreur_Inconnue;
            //Commande
            byte[] trameEnvoyee = Commande.TrameLectureMemoire(destinataire, 0, 1);
            byte[] trameRecue = new byte[0];
            byte[] valeursRecues = new byte[0];
            try
            {
                // A closed link gives Erreur_Communication_Fermer. If EnvoyerTrame returns false,
                // the result stays Erreur_Inconnue.
                if (Communication.EstOuverte)
                {
                    // Purging before sending keeps bytes left over from an earlier exchange from
                    // being read as this reply.
                    Communication.PurgeBuffers();
                    if (Communication.EnvoyerTrame(trameEnvoyee))
                    {
                        // Raised only after a successful send, with the exact bytes sent. Handlers
                        // run on this thread before the read starts, so a slow handler delays
                        // reading the reply.
                        if (CommandeEnvoyer != null)
                            this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                        // The read starts at once with no extra wait, so timing depends entirely
                        // on LireReponse.
                        trameRecue = Communication.LireReponse();
                        if (ReponseRecu != null)
                            this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                        // The decoded byte is not used; only the status matters here.
                        _result = Decode.DecodeLectureMemoire(trameRecue, out valeursRecues);
                    }
                }
                else
                    _result = ResultatsComm.Erreur_Communication_Fermer;
            }
            catch (Exception) { }
            // Any exception, including one thrown by an event handler or the decoder, is
            // swallowed. The method then returns false, and DernierResultat keeps whatever it held
            // when the exception occurred.
            return (_result == ResultatsComm.Ok);
        }

        /// <summary>
        /// Lecture protocole de vérification de la communication avec tempo différée
        /// </summary>
        /// <param name="destinataire">Numéro de l'instrument destinataire [1-15]</param>
        /// <param name="tempoCommande">Tempo d'attente lecture des émissions en ms</param>
        public bool VerificationCommunication(Destinations destinataire, int tempoCommande)
        {
            // Same sequence as the overload without a delay. The only difference is a wait between
            // sending and reading.
            _result = ResultatsComm.Erreur_Inconnue;
            //Commande
            byte[] trameEnvoyee = Commande.TrameLectureMemoire(destinataire, 0, 1);
            byte[] trameRecue = new byte[0];
            byte[] valeursRecues = new byte[0];
            try
            {
                if (Communication.EstOuverte)
                {
                    Communication.PurgeBuffers();
                    if (Communication.EnvoyerTrame(trameEnvoyee))
                    {
                        if (CommandeEnvoyer != null)
                            this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));
                        // Blocks the calling thread for tempoCommande ms before reading.
                        // Thread.Sleep waits forever on -1 and throws ArgumentOutOfRangeException
                        // on other negative values, which the catch below turns into a false
                        // return.
                        System.Threading.Thread.Sleep(tempoCommande);
                        trameRecue = Communication.LireReponse();
                        if (ReponseRecu != null)
                            this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                        _result = Decode.DecodeLectureMemoire(trameRecue, out valeursRecues);
                    }
                }
                else
                    _result = ResultatsComm.Erreur_Communication_Fermer;
            }
            catch (Exception) { }
            return (_result == ResultatsComm.Ok);
        }

        /// <summary>
        /// Protocole de lecture des informations d'identification de l'appareil
        /// </summary>
        /// <param name="destinataire">Numéro de l'instrument destinataire [1-15]</param>
        /// <param name="ident">Informations d'identification de l'appareil</param>
        public ResultatsComm LectureIdentification(Destinations destinataire, out InfosIdentification ident)
        {
            // Unlike VerificationCommunication, this method has no try/catch. Exceptions from the
            // link, the handlers or the decoder reach the caller.
            _result = ResultatsComm.Erreur_Inconnue;
            //Commande
            byte[] trameEnvoyee = Commande.TrameLectureIdentification(destinataire);
            byte[] trameRecue = new byte[0];
            // Preset so the out parameter is assigned on every path. A closed link or failed send
            // returns this empty instance.
            ident = new InfosIdentification();
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeLectureIdentification(trameRecue, out ident);
                }
            }
            else
                this._result = ResultatsComm.Erreur_Communication_Fermer;
            
            return _result;
        }

        /// <summary>
        /// Protocole de lecture des informations d'identification de l'appareil avec tempo différée
        /// </summary>
        /// <param name="destinataire">Numéro de l'instrument destinataire [1-15]</param>
        /// <param name="tempoCommande">Tempo d'attente lecture des émissions en ms</param>
        /// <param name="ident">Informations d'identification de l'appareil</param>
        public ResultatsComm LectureIdentification(Destinations destinataire, int tempoCommande, out InfosIdentification ident)
        {
            // Same sequence as the overload without a delay, with a wait after the send.
            _result = ResultatsComm.Erreur_Inconnue;
            //Commande
            byte[] trameEnvoyee = Commande.TrameLectureIdentification(destinataire);
            byte[] trameRecue = new byte[0];
            ident = new InfosIdentification();
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));
                    // A negative tempoCommande other than -1 makes Thread.Sleep throw, and nothing
                    // here catches it.
                    System.Threading.Thread.Sleep(tempoCommande);
                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeLectureIdentification(trameRecue, out ident);
                }
            }
            else
                this._result = ResultatsComm.Erreur_Communication_Fermer;

            return _result;
        }

        /// <summary>
        /// Protocole de lecture de la mémoire interne
        /// </summary>
        /// <param name="destinataire">Numéro de l'instrument destinataire [1-15]</param>
        /// <param name="adresseDebut">Adresse de début de la lecture [0-65535]</param>
        /// <param name="nbOctet">Nombre d'octets à lire [1-255]</param>
        /// <param name="valeurs">Tableau où seront écrites les valeurs retournées</param>
        public ResultatsComm LectureMemoire(Destinations destinataire, ushort adresseDebut, byte nbOctet, out byte[] valeurs)
        {
            // Exceptions are not caught in this method and propagate to the caller.
            _result = ResultatsComm.Erreur_Inconnue;
            //Commande
            byte[] trameEnvoyee = Commande.TrameLectureMemoire(destinataire, adresseDebut, nbOctet);
            byte[] trameRecue = new byte[0];
            // On a closed link or a failed send, valeurs stays an empty array, not null.
            valeurs = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    // valeurs is only replaced by what the decoder returns. Callers should check
                    // the result before using it.
                    _result = Decode.DecodeLectureMemoire(trameRecue, out valeurs);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;
        }

        /// <summary>
        /// Protocole de lecture de la mémoire interne avec tempo différée
        /// </summary>
        /// <param name="destinataire">Numéro de l'instrument destinataire [1-15]</param>
        /// <param name="tempoCommande">Tempo d'attente lecture des émissions en ms</param>
        /// <param name="adresseDebut">Adresse de début de la lecture [0-65535]</param>
        /// <param name="nbOctet">Nombre d'octets à lire [1-255]</param>
        /// <param name="valeurs">Tableau où seront écrites les valeurs retournées</param>
        public ResultatsComm LectureMemoire(Destinations destinataire, int tempoCommande, ushort adresseDebut, byte nbOctet, out byte[] valeurs)
        {
            // Same as the overload above, with a blocking wait of tempoCommande ms before the
            // read.
            _result = ResultatsComm.Erreur_Inconnue;
            //Commande
            byte[] trameEnvoyee = Commande.TrameLectureMemoire(destinataire, adresseDebut, nbOctet);
            byte[] trameRecue = new byte[0];
            valeurs = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));
                    // The wait happens after the CommandeEnvoyer event, so handler time adds to
                    // the delay.
                    System.Threading.Thread.Sleep(tempoCommande);
                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeLectureMemoire(trameRecue, out valeurs);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;
        }

        /// <summary>
        /// Protocole d'écriture de la mémoire interne
        /// </summary>
        /// <param name="destinataire">Numéro de l'instrument destinataire [1-15]</param>
        /// <param name="adresseDebut">Adresse de début de la lecture [0-65535]</param>
        /// <param name="valeurs">Tableau valeurs à écrire à partir de l'adresse de début</param>
        public ResultatsComm EcritureMemoire(Destinations destinataire, ushort adresseDebut, byte[] valeurs)
        {
            // The reply is only checked for a status; no data comes back from a write.
            _result = ResultatsComm.Erreur_Inconnue;
            // Built from valeurs before the link state is checked, so the frame is produced even
            // when nothing will be sent.
            byte[] trameEnvoyee = Commande.TrameEcritureMemoire(destinataire, adresseDebut, valeurs);
            byte[] trameRecue = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeEcritureMemoire(trameRecue);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;

            return _result;

        }

        /// <summary>
        /// Protocole d'écriture de la mémoire interne avec tempo différée
        /// </summary>
        /// <param name="destinataire">Numéro de l'instrument destinataire [1-15]</param>
        /// <param name="tempoCommande">Tempo d'attente lecture des émissions en ms</param>
        /// <param name="adresseDebut">Adresse de début de la lecture [0-65535]</param>
        /// <param name="valeurs">Tableau valeurs à écrire à partir de l'adresse de début</param>
        public ResultatsComm EcritureMemoire(Destinations destinataire, int tempoCommande, ushort adresseDebut, byte[] valeurs)
        {
            // Same as the write above, with a blocking wait between send and read.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameEcritureMemoire(destinataire, adresseDebut, valeurs);
            byte[] trameRecue = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));
                    System.Threading.Thread.Sleep(tempoCommande);
                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeEcritureMemoire(trameRecue);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;

            return _result;

        }

        /// <summary>
        /// Protocole d'écriture de la date et de l'heure
        /// </summary>
        /// <param name="dateHeure">Valeur de la date et de l'heure</param>
        public ResultatsComm EcritureDateHeure(DateTime dateHeure)
        {

            // This frame takes no destinataire; it is built from dateHeure alone.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameEcritureDateHeure(dateHeure);
            byte[] trameRecue = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeEcritureDateHeure(trameRecue);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;
        }

        /// <summary>
        /// Protocole d'écriture de la date et de l'heure avec tempo différée
        /// </summary>
        /// <param name="dateHeure">Valeur de la date et de l'heure</param>
        /// <param name="tempoCommande">Tempo d'attente lecture des émissions en ms</param>
        public ResultatsComm EcritureDateHeure(DateTime dateHeure, int tempoCommande)
        {

            // Same as the overload above, with a blocking wait of tempoCommande ms.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameEcritureDateHeure(dateHeure);
            byte[] trameRecue = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                    System.Threading.Thread.Sleep(tempoCommande);

                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeEcritureDateHeure(trameRecue);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;
        }

        /// <summary>
        /// Protocole de lecture des propriétés de la sonde utilisée
        /// </summary>
        /// <param name="destinataire">Numéro de l'instrument destinataire [1-15]</param>
        /// <param name="mesures">Référence au tableau des mesures retournées</param>
        public ResultatsComm LectureProprietesSonde(Destinations destinataire, out TypeMesure[] mesures)
        {
            // This method takes a destinataire, unlike the campaign operations below.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameLectureProprietesSonde(destinataire);
            byte[] trameRecue = new byte[0];
            // Stays an empty array when the link is closed or the send fails.
            mesures = new TypeMesure[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeLectureProprietesSonde(trameRecue, out mesures);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;
        }

        /// <summary>
        /// Protocole de lecture des propriétés de la sonde utilisée avec tempo différée
        /// </summary>
        /// <param name="destinataire">Numéro de l'instrument destinataire [1-15]</param>
        /// <param name="tempoCommande">Tempo d'attente lecture des émissions en ms</param>
        /// <param name="mesures">Référence au tableau des mesures retournées</param>
        public ResultatsComm LectureProprietesSonde(Destinations destinataire, int tempoCommande, out TypeMesure[] mesures)
        {
            // Same as the overload above, with a blocking wait before the read.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameLectureProprietesSonde(destinataire);
            byte[] trameRecue = new byte[0];
            mesures = new TypeMesure[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));
                    System.Threading.Thread.Sleep(tempoCommande);
                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeLectureProprietesSonde(trameRecue, out mesures);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;
        }

        /// <summary>
        /// Protocole de lecture des campagnes de mesures
        /// </summary>
        /// <param name="campagnes">Informations des campagnes de mesures</param>
        public ResultatsComm LectureListeCampagne(out InfosCampagne[] campagnes)
        {
            // The campaign commands take no destinataire.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameLectureListeCampagne();
            byte[] trameRecue = new byte[0];
            // Stays an empty array, not null, unless the decoder replaces it.
            campagnes = new InfosCampagne[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeLectureListeCampagne(trameRecue, out campagnes);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;

        }

        /// <summary>
        /// Protocole de lecture des campagnes de mesures avec tempo différée
        /// </summary>
        /// <param name="tempoCommande">Tempo d'attente lecture des émissions en ms</param>
        /// <param name="campagnes">Informations des campagnes de mesures</param>
        public ResultatsComm LectureListeCampagne(int tempoCommande, out InfosCampagne[] campagnes)
        {
            // Same as the overload above, with a blocking wait before the read.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameLectureListeCampagne();
            byte[] trameRecue = new byte[0];
            campagnes = new InfosCampagne[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));
                    System.Threading.Thread.Sleep(tempoCommande);
                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeLectureListeCampagne(trameRecue, out campagnes);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;

        }

        /// <summary>
        /// Protocole de lecture de l'entête d'une campagne de mesures temporelles
        /// </summary>
        /// <param name="indexCampagne">Index de la campagne à lire</param>
        public ResultatsComm LectureEnteteCampagneTemporelle(byte indexCampagne, out EnteteCampagne entete)
        {
            // indexCampagne is passed unchanged to the frame builder; no range check happens here.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameLectureEnteteCampagneTemporelle(indexCampagne);
            byte[] trameRecue = new byte[0];
            // Preset so the out parameter is assigned on every path.
            entete = new EnteteCampagne();
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeLectureEnteteCampagneTemporelle(trameRecue, out entete);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;

        }

        /// <summary>
        /// Protocole de lecture de l'entête d'une campagne de mesures temporelles avec tempo différée
        /// </summary>
        /// <param name="indexCampagne">Index de la campagne à lire</param>
        /// <param name="tempoCommande">Tempo d'attente lecture des émissions en ms</param>
        public ResultatsComm LectureEnteteCampagneTemporelle(byte indexCampagne, int tempoCommande, out EnteteCampagne entete)
        {
            // Same as the overload above, with a blocking wait before the read.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameLectureEnteteCampagneTemporelle(indexCampagne);
            byte[] trameRecue = new byte[0];
            entete = new EnteteCampagne();
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));
                    System.Threading.Thread.Sleep(tempoCommande);
                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeLectureEnteteCampagneTemporelle(trameRecue, out entete);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;

        }

        /// <summary>
        /// Protocole de lecture des mesures temporelles d'une campagne
        /// </summary>
        /// <param name="indexCampagne">Index de la campagne à lire</param>
        /// <param name="indexBloc">Index du bloc à lire</param>
        /// <param name="nbPoints">Nombre de points retournés</param>
        /// <param name="bloc">Tableau du bloc de mesures retourné</param>
        public ResultatsComm LectureBlocCampagne(byte indexCampagne, byte indexBloc, out byte nbPoints, out byte[] bloc)
        {
            // One call reads one block; the caller loops over indexBloc to read a whole campaign.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameLectureBlocCampagne(indexCampagne, indexBloc);
            byte[] trameRecue = new byte[0];
            bloc = new byte[0];
            // Both out values start at zero or empty and change only through the decoder.
            nbPoints = 0;
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    // nbPoints comes from the reply, separately from the length of bloc.
                    _result = Decode.DecodeLectureBlocCampagne(trameRecue, out nbPoints, out bloc);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;

        }

        /// <summary>
        /// Protocole de lecture des mesures temporelles d'une campagne avec tempo différée
        /// </summary>
        /// <param name="indexCampagne">Index de la campagne à lire</param>
        /// <param name="tempoCommande">Tempo d'attente lecture des émissions en ms</param>
        /// <param name="indexBloc">Index du bloc à lire</param>
        /// <param name="nbPoints">Nombre de points retournés</param>
        /// <param name="bloc">Tableau du bloc de mesures retourné</param>
        public ResultatsComm LectureBlocCampagne(byte indexCampagne, byte indexBloc, int tempoCommande, out byte nbPoints, out byte[] bloc)
        {
            // In this overload tempoCommande comes after indexBloc, unlike the other delayed
            // overloads where it is second.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameLectureBlocCampagne(indexCampagne, indexBloc);
            byte[] trameRecue = new byte[0];
            bloc = new byte[0];
            nbPoints = 0;
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));
                    System.Threading.Thread.Sleep(tempoCommande);
                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeLectureBlocCampagne(trameRecue, out nbPoints, out bloc);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;
        }

        /// <summary>
        /// Protocole de suppression d'une campagne
        /// </summary>
        /// <param name="indexCampagne">Index de la campagne à supprimer</param>
        public ResultatsComm SupprimerCampagne(byte indexCampagne)
        {
            // Success depends only on the status decoded from the instrument's reply.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameSupprimerCampagne(indexCampagne);
            byte[] trameRecue = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeSuppressionCampagne(trameRecue);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;

        }

        /// <summary>
        /// Protocole de suppression d'une campagne avec tempo différée
        /// </summary>
        /// <param name="indexCampagne">Index de la campagne à supprimer</param>
        /// <param name="tempoCommande">Tempo d'attente lecture des émissions en ms</param>
        public ResultatsComm SupprimerCampagne(byte indexCampagne, int tempoCommande)
        {
            // Same as the overload above, with a blocking wait before the read.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameSupprimerCampagne(indexCampagne);
            byte[] trameRecue = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));
                    System.Threading.Thread.Sleep(tempoCommande);
                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeSuppressionCampagne(trameRecue);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;
        }

        /// <summary>
        /// Protocole d'écriture de l'entête d'une campagne de type ponctuelle
        /// </summary>
        /// <param name="indexCampagne">Index de la campagne ciblée</param>
        /// <param name="entete">Entêtes de la campagne de mesures</param>
        public ResultatsComm EcritureEnteteCampagnePonctuelle(byte indexCampagne, byte[] entete)
        {
            // The header bytes are passed unchanged to the frame builder.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameEcritureEnteteCampagnePonctuelle(indexCampagne, entete);
            byte[] trameRecue = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeEcritureEnteteCampagnePonctuelle(trameRecue);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;

        }

        /// <summary>
        /// Protocole d'écriture de l'entête d'une campagne de type ponctuelle avec tempo différée
        /// </summary>
        /// <param name="indexCampagne">Index de la campagne ciblée</param>
        /// <param name="tempoCommande">Tempo d'attente lecture des émissions en ms</param>
        /// <param name="entete">Entêtes de la campagne de mesures</param>
        public ResultatsComm EcritureEnteteCampagnePonctuelle(byte indexCampagne, int tempoCommande, byte[] entete)
        {
            // In this overload tempoCommande sits between indexCampagne and entete.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameEcritureEnteteCampagnePonctuelle(indexCampagne, entete);
            byte[] trameRecue = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));
                    System.Threading.Thread.Sleep(tempoCommande);
                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeEcritureEnteteCampagnePonctuelle(trameRecue);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;

        }

        /// <summary>
        /// Protocole d'écriture des lieux d'une campagne de type ponctuelle
        /// </summary>
        /// <param name="indexCampagne">Index de la campagne ciblée</param>
        /// <param name="indexLieu">Index du lieu ciblé</param>
        /// <param name="lieu">Informations du lieu de mesures</param>
        public ResultatsComm EcritureLieuCampagnePonctuelle(byte indexCampagne, ushort indexLieu, byte[] lieu)
        {
            // indexLieu is 16 bits, so up to 65536 places can be addressed per campaign.
            _result = ResultatsComm.Erreur_Inconnue;

            byte[] trameEnvoyee = Commande.TrameEcritureLieuCampagnePonctuelle(indexCampagne, indexLieu, lieu);
            byte[] trameRecue = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeEcritureLieuCampagnePonctuelle(trameRecue);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;

        }

        /// <summary>
        /// Protocole d'écriture des lieux d'une campagne de type ponctuelle avec tempo différée
        /// </summary>
        /// <param name="indexCampagne">Index de la campagne ciblée</param>
        /// <param name="indexLieu">Index du lieu ciblé</param>
        /// <param name="tempoCommande">Tempo d'attente lecture des émissions en ms</param>
        /// <param name="lieu">Informations du lieu de mesures</param>
        public ResultatsComm EcritureLieuCampagnePonctuelle(byte indexCampagne, ushort indexLieu, int tempoCommande, byte[] lieu)
        {
            // Same as the overload above, with a blocking wait before the read.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameEcritureLieuCampagnePonctuelle(indexCampagne, indexLieu, lieu);
            byte[] trameRecue = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));
                    System.Threading.Thread.Sleep(tempoCommande);
                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeEcritureLieuCampagnePonctuelle(trameRecue);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;

        }

        /// <summary>
        /// Protocole d'appairage des dongles RF
        /// </summary>
        /// <param name="numeroSerie">Numéro série du dongle à appairer</param>
        public ResultatsComm AppairageDongleRF(string numeroSerie)
        {
            // This command gets no reply. The whole exchange is a send only.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameAppairage(numeroSerie);
            //Pas de réponse au protocole
            byte[] trameRecue = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                // ReponseRecu is never raised here, and no reply is read from the link.
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));
                    // Ok only confirms that EnvoyerTrame returned true. It says nothing about
                    // whether the dongle took the pairing.
                    _result = ResultatsComm.Ok;
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;

            return _result;

        }

        /// <summary>
        /// Protocole de lecture des nombres des campagnes
        /// </summary>
        /// <param name="nbCampagnes">Nombre de campagne en mémoire</param>
        public ResultatsComm LectureNombresCampagnes(out int nbCampagnes)
        {
            // nbCampagnes stays 0 when the link is closed or the send fails.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameLectureNombresCampagnes();
            byte[] trameRecue = new byte[0];
            nbCampagnes = 0;
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    // The count is valid only when the returned result is Ok.
                    _result = Decode.DecodeLectureNombresCampagnes(trameRecue, out nbCampagnes);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;

        }

        /// <summary>
        /// Protocole de lecture des nombres des campagnes avec tempo différée
        /// </summary>
        /// <param name="tempoCommande">Tempo d'attente lecture des émissions en ms</param>
        /// <param name="nbCampagnes">Nombre de campagne en mémoire</param>
        public ResultatsComm LectureNombresCampagnes(int tempoCommande, out int nbCampagnes)
        {
            // Same as the overload above, with a blocking wait before the read.
            _result = ResultatsComm.Erreur_Inconnue;
            byte[] trameEnvoyee = Commande.TrameLectureNombresCampagnes();
            byte[] trameRecue = new byte[0];
            nbCampagnes = 0;
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trameEnvoyee))
                {
                    if (CommandeEnvoyer != null)
                        this.CommandeEnvoyer(this, new CommandeEnvoyerEventArgs(trameEnvoyee));

                    System.Threading.Thread.Sleep(tempoCommande);

                    trameRecue = Communication.LireReponse();
                    if (ReponseRecu != null)
                        this.ReponseRecu(this, new ReponseRecuEventArgs(trameRecue));

                    _result = Decode.DecodeLectureNombresCampagnes(trameRecue, out nbCampagnes);
                }
            }
            else
                _result = ResultatsComm.Erreur_Communication_Fermer;
            return _result;

        }
    }
}
