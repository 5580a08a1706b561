/*
 * Runs Modbus register reads and writes over a pluggable communication channel, with a flag
 * choosing TCP or serial framing. Each public method builds a frame with Commande and checks that
 * the channel is open. It then purges the channel, sends the frame, raises CommandeEnvoyer, reads
 * the reply (after a fixed delay in some overloads), raises ReponseRecu and lets Decode judge the
 * reply. Each call stores its outcome in _result, which DernierResultat exposes, and also returns
 * it, so DernierResultat reflects whichever call finished last.
 */
namespace Protocoles.Modbus
{
    #region Protocole Modbus
    /*** Protocole Modbus ***/
    public class Protocole
    {
        #region Definitions

        // Evenement
        public event CommandeEnvoyerEventHandler CommandeEnvoyer;
        /// <summary>
        /// Raised with the raw reply before decoding, so subscribers also see replies that then
        /// fail to decode, including empty ones.
        /// </summary>
        public event ReponseRecuEventHandler ReponseRecu;

        // Delegates
        public delegate void CommandeEnvoyerEventHandler(object sender, Module.CommandeEnvoyerEventArgs e);
        public delegate void ReponseRecuEventHandler(object sender, Module.ReponseRecuEventArgs e);

        #endregion

        #region Variables prives

        /// <summary>
        /// Every public method reads EstOuverte on this directly, so a channel must be set before
        /// any call.
        /// </summary>
        private Communications.ICommunication _communication = null;
        /// <summary>
        /// Reads as Ok until the first call, even though nothing has been exchanged yet.
        /// </summary>
        private Module.ResultatsComm _result = Module.ResultatsComm.Ok;

        #endregion

        #region Accesseurs

        /// <summary>
        /// Replacing the channel takes effect on the next call; the frames and results of earlier
        /// calls are not touched.
        /// </summary>
        public Communications.ICommunication Communication { get { return _communication; } set { _communication = value; } }
        public Module.ResultatsComm DernierResultat { get { return _result; } }

        #endregion

        #region Constructeurs

        /// <summary>
        /// The field takes the channel held by the caller's variable at construction time.
        /// Assigning a different object to that variable afterwards does not change this instance's
        /// channel.
        /// </summary>
        public Protocole(ref Communications.ICommunication ICom)
        {
            _communication = ICom;
        }

        #endregion

        #region Fonctions publiques

        // Fonctions lecture et ecriture registre (TCP ModBus : TCPModbus = true, ModBus Serie : TCPModbus = false)
        public Module.ResultatsComm LectureRegistres(byte adresseAppareil, int registre, int nbRegistreALire, bool TCPModbus, out byte[] valeurs)
        {
            // Preset so that a failed EnvoyerTrame, which assigns nothing else, makes the call
            // return Erreur_Inconnue.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureRegistres(adresseAppareil, registre, nbRegistreALire, TCPModbus);

            byte[] reponse = { };
            // Gives the out parameter a value on the closed-channel and failed-send paths, so
            // callers get a zero-length array rather than null.
            valeurs = new byte[0] { };

            if (Communication.EstOuverte == true)
            {
                // Discards bytes left from an earlier exchange so they are not read back as the
                // reply to this frame.
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    // Lance l'evenement de trame envoyee
                    if (CommandeEnvoyer != null)
                    {
                        // Raised only after EnvoyerTrame reports success, so subscribers never see
                        // a frame that failed to go out.
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame, TCPModbus));
                    }

                    // Acquisition de la reponse
                    reponse = Communication.LireReponse();

                    // Lance l'evenement de trame recue
                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse, TCPModbus));
                    }

                    // Decode receives whatever LireReponse returned, even an empty array, and sets
                    // both the returned status and valeurs.
                    _result = Decode.DecodeLectureRegistres(reponse, TCPModbus, out valeurs);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        /// Same sequence as the overload above, but it sleeps tempoCommande milliseconds between
        /// the send event and the read. For example, 50 blocks the calling thread for 50 ms. By
        /// Thread.Sleep's rules, -1 waits forever and other negative values throw.
        /// </summary>
        public Module.ResultatsComm LectureRegistres(byte adresseAppareil, int tempoCommande, int registre, int nbRegistreALire, bool TCPModbus, out byte[] valeurs)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureRegistres(adresseAppareil, registre, nbRegistreALire, TCPModbus);

            byte[] reponse = { };
            valeurs = new byte[0] { };

            if (Communication.EstOuverte == true)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    // Lance l'evenement de trame envoyee
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame, TCPModbus));
                    }

                    // Delais d'attente entre la commande et la reponse (modbus serie - reponse lente)
                    System.Threading.Thread.Sleep(tempoCommande);
                    // Acquisition de la reponse
                    reponse = Communication.LireReponse();

                    // Lance l'evenement de trame recue
                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse, TCPModbus));
                    }

                    _result = Decode.DecodeLectureRegistres(reponse, TCPModbus, out valeurs);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        /// Write counterpart of LectureRegistres: valeurs goes into the frame, and Decode only
        /// judges the reply and returns no data.
        /// </summary>
        public Module.ResultatsComm EcritureRegistres(byte adresseAppareil, int registre, bool TCPModbus, byte[] valeurs)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameEcritureRegistres(adresseAppareil, registre, valeurs, TCPModbus);

            byte[] reponse = { };

            if (Communication.EstOuverte == true)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    // Lance l'evenement de trame envoyee
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame, TCPModbus));
                    }

                    // Acquisition de la reponse
                    reponse = Communication.LireReponse();

                    // Lance l'evenement de trame recue
                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse, TCPModbus));
                    }

                    // The reply, possibly empty, decides the status, so a successful send alone
                    // does not yield Ok here.
                    _result = Decode.DecodeEcritureRegistres(reponse, TCPModbus);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }


            return _result;
        }

        /// <summary>
        /// Delayed write overload. As in the delayed read, tempoCommande comes second and is passed
        /// to Thread.Sleep after the send event.
        /// </summary>
        public Module.ResultatsComm EcritureRegistres(byte adresseAppareil, int tempoCommande, int registre, bool TCPModbus, byte[] valeurs)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameEcritureRegistres(adresseAppareil, registre, valeurs, TCPModbus);

            byte[] reponse = { };

            if (Communication.EstOuverte == true)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    // Lance l'evenement de trame envoyee
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame, TCPModbus));
                    }

                    // Delais d'attente entre la commande et la reponse (modbus serie - reponse lente)
                    System.Threading.Thread.Sleep(tempoCommande);
                    // Acquisition de la reponse
                    reponse = Communication.LireReponse();

                    // Lance l'evenement de trame recue
                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse, TCPModbus));
                    }

                    _result = Decode.DecodeEcritureRegistres(reponse, TCPModbus);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }


            return _result;
        }
        /// <summary>
        /// Sends a write frame and reports success without reading. ReponseRecu is never raised and
        /// Decode is never called. Any reply the device sends is left on the channel, where the
        /// next call's PurgeBuffers runs before that call sends.
        /// </summary>
        public Module.ResultatsComm EcritureRegistresSansReponse(byte adresseAppareil, int registre, bool TCPModbus, byte[] valeurs)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameEcritureRegistres(adresseAppareil, registre, valeurs, TCPModbus);

            byte[] reponse = { };

            if (Communication.EstOuverte == true)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    // Lance l'evenement de trame envoyee
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame, TCPModbus));
                    }

                    // Ok here only means EnvoyerTrame accepted the frame. It says nothing about
                    // whether the device applied the write.
                    _result = Module.ResultatsComm.Ok;

                }
            }
            else
            {
                // A closed channel is reported before anything is sent, just as in the other
                // methods.
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }


            return _result;
        }

        #endregion
    }

    #endregion
}
