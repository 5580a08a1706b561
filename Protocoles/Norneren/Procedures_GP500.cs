/*
 * Runs a firmware update of a GP500 over an open link, using the bootloader commands of
 * Protocole_GP500. The order is fixed: switch to bootloader, wait, reopen the link, synchronise,
 * read the bootloader infos, erase the range they give, then write the file packet by packet. A
 * final bootloader init restarts the device. Each step only runs if the one before returned Ok,
 * and every status is stored in the protocol's _result, which is what the method returns.
 */
using System;
using System.IO;
using System.Threading;

namespace Protocoles.Norneren
{
    public class Procedures_GP500 : Procedures
    {
        /// <summary>
        /// This is the same object given to the base class, kept with its GP500 type so the
        /// bootloader methods and _result can be reached.
        /// </summary>
        private Protocole_GP500 protocol = null;

        public Procedures_GP500(Protocole_GP500 protocoleUtilise)
            : base(protocoleUtilise)
        {
            protocol = protocoleUtilise;
        }

        #region Gestion des specificités GP500

        /// <summary>
        /// Methode qui permet de mettre à jour le firmware d'un appareil en version GP500 :  
        /// Sequence ou l'appareil NE renvoie PAS d'erreur quand il echange de boot
        /// </summary>
        /// <param name="adresseAppareil">Adresse du GP500</param>
        /// <param name="fichierDeMiseAJour">Fichier contenant la nouvelle memoire de l'appareil</param>
        /// <param name="methodeGestionProgression">Methode de gestion d'avancement</param>
        public Module.ResultatsComm SimplifierMiseAJourAppareil(byte adresseAppareil, Module.Destinations destinataire, string fichierDeMiseAJour, Procedures.Avancement methodeGestionProgression, byte nbEssai, int limiteMaxTaillePaquet, int tempoErase, int timeoutRedemarrage, int tempoReouverture)
        {
            protocol._result = Module.ResultatsComm.Erreur_Inconnue;
            FileStream fichierMAJ = null;
            BinaryReader data = null;

            Module.InfosBootloader infosBootloader = new Module.InfosBootloader();
            // Default packet size of 252 bytes, replaced by limiteMaxTaillePaquet when that value
            // is positive; the bootloader buffer size caps it again later.
            int tailleMaxTestPaquetCommDefaut = 252;
            if (limiteMaxTaillePaquet > 0) tailleMaxTestPaquetCommDefaut = limiteMaxTaillePaquet;

            if (File.Exists(fichierDeMiseAJour))
            {
                if (protocol.Communication.EstOuverte)
                {
                    // Stale bytes in the buffers are dropped before the first bootloader exchange,
                    // so they are not read as its reply.
                    protocol.Communication.PurgeBuffers();

                    fichierMAJ = new FileStream(fichierDeMiseAJour, FileMode.Open, FileAccess.Read, FileShare.Read);
                    data = new BinaryReader(fichierMAJ);

                    // Basculer l'appareil en mode bootloader
                    protocol._result = protocol.BootloaderInit(adresseAppareil, destinataire);
                    // After the switch to bootloader the device restarts. The link is therefore
                    // given tempoReouverture ms, then reopened if it was lost.
                    if (protocol._result == Module.ResultatsComm.Ok)
                    {
                        // Attendre le temps de redemarrer l'appareil
                        System.Threading.Thread.Sleep(tempoReouverture);

                        // tenter de reconnecter l'appareil pendant le timeout spécifié
                        while (!protocol.Communication.EstOuverte)
                        {
                            // Each pass tries to open the link and deducts 50 ms from
                            // timeoutRedemarrage, without counting the time Ouvrir itself takes.
                            // With 1000, the loop makes at most 20 attempts. If the link is
                            // already open after the wait, no attempt is made.
                            protocol.Communication.Ouvrir();
                            System.Threading.Thread.Sleep(50);
                            timeoutRedemarrage -= 50;
                            if (timeoutRedemarrage <= 0) break;
                        }

                        if (protocol.Communication.EstOuverte)
                        {
                            // Synchroniser l'appareil
                            protocol._result = protocol.BootloaderSynchronisation(adresseAppareil, destinataire);
                            // From here on, the restart command at the end is sent whenever
                            // synchronisation succeeded, even if reading the infos, erasing or
                            // writing failed. Its own result is not stored.
                            if (protocol._result == Module.ResultatsComm.Ok)
                            {
                                protocol._result = protocol.BootloaderLectureInfos(adresseAppareil, destinataire, out infosBootloader);  // Necessaire pour pouvoir eventuellement mettre à jour le buffer et eviter l'erreur lors du premier passage
                                if (protocol._result != Module.ResultatsComm.Ok)   // on retente
                                {
                                    // Only the second reading's result counts from here on, and
                                    // the 100 ms pause follows it whether or not it succeeded.
                                    protocol._result = protocol.BootloaderLectureInfos(adresseAppareil, destinataire, out infosBootloader);  // Necessaire pour pouvoir eventuellement mettre à jour le buffer et eviter l'erreur lors du premier passage
                                    System.Threading.Thread.Sleep(100);
                                }

                                if (protocol._result == Module.ResultatsComm.Ok)
                                {
                                    // Effacer la carte
                                    protocol._result = protocol.BootloaderErase(adresseAppareil, destinataire, tempoErase, infosBootloader.adresseDepart, infosBootloader.adresseFin);
                                    if (protocol._result != Module.ResultatsComm.Ok)// On retente à la sauvage car sinon erreur
                                    {
                                        // This is the same single retry as for the infos. The
                                        // erase covers adresseDepart to adresseFin as read just
                                        // before, and the second result decides.
                                        protocol._result = protocol.BootloaderErase(adresseAppareil, destinataire, tempoErase, infosBootloader.adresseDepart, infosBootloader.adresseFin);
                                        System.Threading.Thread.Sleep(100);
                                    }
                                    if (protocol._result == Module.ResultatsComm.Ok)
                                    {
                                        // Flasher le GP500
                                        int tailleMaxTestPaquetComm = Math.Min(infosBootloader.tailleBuffer - 32, tailleMaxTestPaquetCommDefaut);
                                        // tailleRestantes counts the bytes not yet written. n is
                                        // both the file offset and the offset added to
                                        // adresseDepart to get the write address.
                                        int tailleRestantes = (int)fichierMAJ.Length;
                                        int nbTentative = nbEssai;
                                        bool abandonFlash = false;

                                        for (int n = 0; n < fichierMAJ.Length && !abandonFlash; n += tailleMaxTestPaquetComm)
                                        {
                                            // The last packet shrinks to what is left. For a
                                            // 500-byte file in 224-byte packets, writes go to
                                            // offsets 0, 224 and 448 with 224, 224 and 52 bytes.
                                            if (tailleRestantes < tailleMaxTestPaquetComm) tailleMaxTestPaquetComm = tailleRestantes;
                                            Byte[] buffTemp = new Byte[tailleMaxTestPaquetComm];
                                            Array.Copy(data.ReadBytes(tailleMaxTestPaquetComm), 0, buffTemp, 0, tailleMaxTestPaquetComm);

                                            while (true)
                                            {
                                                // The same packet is rewritten until it succeeds or
                                                // the retries run out. nbTentative is reset after
                                                // each success, so nbEssai is a budget per packet,
                                                // not for the whole file.
                                                protocol._result = protocol.BootloaderEcriture(adresseAppareil, destinataire, (int)infosBootloader.adresseDepart + n, buffTemp);
                                                if (protocol._result == Module.ResultatsComm.Ok)
                                                {
                                                    // Progress is reported before tailleRestantes is
                                                    // decreased, so it gives the bytes written before
                                                    // this packet: 0, 224 and 448 out of 500 in the
                                                    // example above.
                                                    if (methodeGestionProgression != null)
                                                        methodeGestionProgression((int)(fichierMAJ.Length - tailleRestantes), (int)fichierMAJ.Length);
                                                    tailleRestantes -= tailleMaxTestPaquetComm;
                                                    nbTentative = nbEssai;
                                                    break;
                                                }
                                                else
                                                {
                                                    nbTentative--;
                                                    System.Threading.Thread.Sleep(100);
                                                    // With nbEssai of 0 the counter goes negative, so
                                                    // any value at or below 0 ends the retries for
                                                    // the packet.
                                                    if (nbTentative <= 0)
                                                    {
                                                        // Setting abandonFlash stops the outer loop as well.
                                                        // _result keeps the failed write's status, and the
                                                        // method returns it after the restart command.
                                                        abandonFlash = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Reset de l'appareil pour relancer l'appareil sur prog interne
                                protocol.BootloaderInit(adresseAppareil, destinataire);
                            }
                        }
                        else
                        {
                            // The link could not be reopened within timeoutRedemarrage.
                            protocol._result = Module.ResultatsComm.Erreur_Communication_Fermer;
                        }
                    }

                    // The reader and the stream are closed here whatever the bootloader steps
                    // returned.
                    data.Close();
                    fichierMAJ.Close();
                    fichierMAJ.Dispose();
                }
                else
                {
                    // The link was closed at the start, so the file is not opened and nothing is
                    // sent.
                    protocol._result = Module.ResultatsComm.Erreur_Communication_Fermer;
                }
            }
            else
            {
                // A missing file raises an exception instead of returning a status code.
                throw new FileNotFoundException("Le fichier spécifié n'à pas été trouver");
            }

            return protocol._result;
        }

        #endregion
    }
}
