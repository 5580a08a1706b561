/*
 * Overrides the base protocol's command execution for Alarms & Tracy devices. It temporarily swaps
 * the link's read timeout for the caller's value and purges the buffers. It then resends the frame
 * and reads a reply for as long as the decoded reply reports the command as still running, and
 * restores the timeout before returning.
 */
using static Protocoles.Norneren.Module;
using System;
using Module_Kistock2015 = Protocoles.Norneren.Module_Kistock2015;

namespace Protocoles.Norneren
{
    /// <summary>
    /// Cette classe implémente la communication des Alarms & Tracy
    /// </summary>
    public class Protocole_Alarmiante : Protocole
    {
        public Protocole_Alarmiante(ref Communications.ICommunication ICom)
            : base(ref ICom)
        { }

        #region Methodes internes

        protected override bool ExecuterCommande(Byte[] trame, int tempo, out Byte[] reponse)
        {
            Boolean val = false;
            Boolean repeterEcouteRep = true;
            // Saved so the caller's timeout applies only to this command.
            int tempoArCopy = Communication.TimeoutLecture;

            DateTime dateDebutExec = DateTime.Now;
            Communication.TimeoutLecture = tempo;
            reponse = new byte[0];

            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();

                // Each pass resends the whole frame, so a device answering "in progress" is polled
                // again.
                while (repeterEcouteRep)
                {
                    if (Communication.EnvoyerTrame(trame))
                    {
                        // Trame de reset origine !!!
                        if (trame[3] != 0xF1)
                        {
                            // Byte 3 of the frame is cast to a command code when checking the
                            // reply.
                            reponse = Communication.LireReponse();

                            // Polling stops with Erreur_Inconnue once 900 seconds have passed
                            // since the first send, so a device stuck in progress cannot loop
                            // forever.
                            if ((DateTime.Now - dateDebutExec).TotalSeconds < 900)
                            {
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
                            // For the 0xF1 frame no reply is read; the link is closed instead.
                            _communication.Fermer();
                            repeterEcouteRep = false;
                        }
                    }
                    else
                    {
                        repeterEcouteRep = false;
                    }
                }
                // True for any final result, errors included; stays false if the link was closed.
                val = _result != Module.ResultatsComm.En_Cours_D_Execution;
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            Communication.TimeoutLecture = tempoArCopy;
            return val;
        }
        #endregion
    }
}
