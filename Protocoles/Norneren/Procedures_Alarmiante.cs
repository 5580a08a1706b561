/*
 * Specialises the firmware update for Alarmiante devices and inherits every other procedure from
 * Procedures unchanged. The update runs the same sequence of init, restart wait, synchronisation,
 * information read, erase and packet writes. It waits for the restart by reopening the port rather
 * than probing the bootloader, and it sends the final BootloaderInit whenever synchronisation
 * succeeded. Every step reads and writes the shared _result of the Protocole_Alarmiante passed to
 * the constructor.
 */
using System;
using System.Linq;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Threading;

using Protocoles.Modbus;

namespace Protocoles.Norneren
{
    /// <summary>
    /// The update method is declared with new, not override, so this version only runs when it is
    /// called through a Procedures_Alarmiante reference; a call through a Procedures reference runs
    /// the base update.
    /// </summary>
    public class Procedures_Alarmiante
        : Procedures
    {
        #region Variables privées

        /// <summary>Protocole utilisé pour les procédures</summary>
        private Protocole_Alarmiante protocol = null;
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur initialisant le protocole utilisé pour les procédures
        /// </summary>
        /// <param name="protocoleUtilise">Protocole Norneren</param>
        public Procedures_Alarmiante(Protocole_Alarmiante protocoleUtilise)
            :base(protocoleUtilise)
        {
            // Kept in a separate field typed Protocole_Alarmiante because the base class's field
            // is private; both hold the same object, so _result is shared with the inherited
            // procedures.
            protocol = protocoleUtilise;
        }
        #endregion

        #region Procédures
        /// <summary>
        /// Cette procédure s'occupe de simplifier la mise à jour d'un appareil alarmiante compatible.
        /// </summary>
        /// <param name="adresseAppareil">Adresse modbus de l'appareil</param>
        /// <param name="destinataire">Appareil/carte a laquelle l'adresse modbus correspond</param>
        /// <param name="fichierDeMiseAJour">Chemin du fichier de mise à jour</param>
        /// <param name="methodeGestionProgression">Method importé d'une application client pour gérer l'avanacement</param>
        /// <param name="nbEssai">Nombre de fois où la procédures va envoyer l'ordre d'écriture en cas d'échec</param>
        /// <param name="limiteMaxTaillePaquet">Limite de paquet envoyé (Si cette valeur n'est pas supérieure à 0 la limite est de 252 octets)</param>
        /// <param name="tempoErase">Temporisation entre Erase, réveil et la fin de l'ordre</param>
        /// <param name="timeoutRedemarrage">Temps maximum en ms autorisé pour attendre le redémarrage de l'appareil du à une mise à jour</param>
        /// <param name="tempoReouverture">Temporisation a attendre en ms avant de tenter une réouverture de port après l'ordre d'init d'un appareil qui se met à jour</param>
        /// <returns></returns>
        public new Module.ResultatsComm SimplifierMiseAJourAppareil(byte adresseAppareil, Module.Destinations destinataire, string fichierDeMiseAJour, Procedures.Avancement methodeGestionProgression, 
                                                                    byte nbEssai, int limiteMaxTaillePaquet, int tempoErase, int timeoutRedemarrage, int tempoReouverture)
        {
            protocol._result = Module.ResultatsComm.Erreur_Inconnue;

            // Limite de taille des paquets (252 octets par défaut)
            int limitePaquet = 252;
            // Zero or negative limits fall back to 252 bytes, then the device buffer size caps the
            // value again in the write loop.
            if (limiteMaxTaillePaquet > 0)
                limitePaquet = limiteMaxTaillePaquet;

            // A missing file throws FileNotFoundException before anything is sent to the device.
            if (File.Exists(fichierDeMiseAJour))
            {
                if (protocol.Communication.EstOuverte)
                {

                    // On purge le port pour éliminer de possible problèmes de buffers
                    protocol.Communication.PurgeBuffers();

                    // On ouvre le fichier et en crée un lecteur
                    FileStream fichier = new FileStream(fichierDeMiseAJour, System.IO.FileMode.Open, FileAccess.Read, FileShare.Read);
                    BinaryReader binaryFichier = new BinaryReader(fichier);

                    // Init pour le mode écriture
                    Module.InfosBootloader bootloader = new Module.InfosBootloader();
                    // If entering update mode fails, none of the steps below run, but the update
                    // file opened above is still closed.
                    protocol._result = protocol.BootloaderInit(adresseAppareil, destinataire);

                    if (protocol._result == Module.ResultatsComm.Ok)
                    {
                        // On force l'attente de redémarrage car l'appareil peut ne pas avoir le temps de redémarrer avant le port est
                        // déjà réouvert et donc invalide.                    
                        Thread.Sleep(tempoReouverture);

                        // Reopening loop: it is skipped entirely when the port is still open after
                        // tempoReouverture; otherwise Ouvrir is retried every 50 ms with 50 ms
                        // charged each time, so a timeoutRedemarrage of 1000 allows 20 attempts.
                        while (!protocol.Communication.EstOuverte)
                        {
                            // The outcome of Ouvrir is judged only through EstOuverte on the next
                            // loop check.
                            protocol.Communication.Ouvrir();
                            Thread.Sleep(50);
                            timeoutRedemarrage -= 50;

                            if (timeoutRedemarrage <= 0)
                            {
                                break;
                            }
                        }

                        // A port still closed once the budget is spent returns
                        // Erreur_Communication_Fermer; an open port alone does not show the device
                        // is ready, which the synchronisation step decides.
                        if (protocol.Communication.EstOuverte)
                        {
                            protocol._result = protocol.BootloaderSynchronisation(adresseAppareil, destinataire);

                            // Démarrage du mode bootloader
                            if (protocol._result == Module.ResultatsComm.Ok)
                            {

                                // Lecture des informations du mode bootloader
                                protocol._result = protocol.BootloaderLectureInfos(adresseAppareil, destinataire, out bootloader);

                                // Deuxième essai si le premier échoue
                                if (protocol._result != Module.ResultatsComm.Ok)
                                {
                                    // One retry of the information read; the 100 ms pause follows
                                    // the second attempt.
                                    protocol._result = protocol.BootloaderLectureInfos(adresseAppareil, destinataire, out bootloader);
                                    Thread.Sleep(100);
                                }

                                // S'il na pas échoué on lance l'ordre erase qui vide la mémoir de l'appareil
                                if (protocol._result == Module.ResultatsComm.Ok)
                                {

                                    // On Envoie un ordre Erase et si la réponse est un autre ok que l'ordre ack on relance cet ordre
                                    protocol._result = protocol.BootloaderErase(adresseAppareil, destinataire, tempoErase, bootloader.adresseDepart, bootloader.adresseFin);
                                    // The erase is retried once; if the second attempt also fails,
                                    // the write loop is skipped but the device is still sent back
                                    // to normal mode.
                                    if (protocol._result != Module.ResultatsComm.Ok)
                                    {
                                        protocol._result = protocol.BootloaderErase(adresseAppareil, destinataire, tempoErase, bootloader.adresseDepart, bootloader.adresseFin);
                                        Thread.Sleep(100);
                                    }

                                    // S'il n'y pas d'erreur on continue avec l'écriture par paquets
                                    if (protocol._result == Module.ResultatsComm.Ok)
                                    {

                                        // Recherche du plus petit paquet, entre le buffeur de l'appareil la la limite imposé pas l'utilisateur
                                        int tailleActuelle = Math.Min(bootloader.tailleBuffer - 32, limitePaquet);

                                        // Variable contenant la taille du fichier a récupérer
                                        int tailleRestante = (int)fichier.Length;

                                        // Variable pour l'envoie du même ordre d'écriture si un problème est survenu
                                        int essai = nbEssai;

                                        // On commence l'envoie des paquet
                                        for (int i = 0; i < fichier.Length; i += tailleActuelle)
                                        {

                                            // Permet de cerner le dernier paquet, soit il reste encore des données suite a l'envoie des paquets pleins
                                            if (tailleRestante < tailleActuelle)
                                                tailleActuelle = tailleRestante;

                                            // The packet size is the smaller of tailleBuffer - 32
                                            // and limitePaquet, e.g. 224 for tailleBuffer 256 with
                                            // the default limit, shortened only for the last
                                            // packet; each packet goes to adresseDepart + i.
                                            byte[] buffer = new byte[tailleActuelle];

                                            // On extrait un paquet d'un buffer de taille déjà définit
                                            Array.Copy(binaryFichier.ReadBytes(tailleActuelle), 0, buffer, 0, tailleActuelle);

                                            // Each packet is resent up to nbEssai times with 100
                                            // ms between attempts, and is always sent at least
                                            // once, even when nbEssai is 0.
                                            while (true)
                                            {

                                                // et on envoie le buffer à l'appareil ciblé
                                                protocol._result = protocol.BootloaderEcriture(adresseAppareil, destinataire, bootloader.adresseDepart + i, buffer);

                                                // Si cela n'a pas d'erreur on met a jour l'inteface du service 
                                                if (protocol._result == Module.ResultatsComm.Ok)
                                                {
                                                    // Exécution de la méthode de mise a jour de l'avancement à travers le delegate
                                                    if (methodeGestionProgression != null)
                                                        methodeGestionProgression((int)fichier.Length - tailleRestante, (int)fichier.Length);

                                                    // On retire la taille de ce qu'il reste à envoyer dans notre buffer initial pour provoquer la terminaison de la mise à jour
                                                    tailleRestante -= tailleActuelle;

                                                    // Rèinit du nombre d'essai pour l'écriture
                                                    essai = nbEssai;

                                                    // Progress was reported before tailleRestante was
                                                    // reduced, so it shows the bytes written before this
                                                    // packet.
                                                    break;

                                                }

                                                // On vérifie s'il reste des essais possible
                                                essai--;

                                                Thread.Sleep(100);

                                                if (essai <= 0)
                                                    break;
                                            }

                                            //Si le nombre d'essais a atteint 0 on sort de la boucle pour que l'init soit envoyé
                                            if (protocol._result != Module.ResultatsComm.Ok)
                                                break;
                                        }
                                    }


                                }

                                // Init pour le mode normal
                                protocol.BootloaderInit(adresseAppareil, destinataire);
                            }
                        }
                        else
                        {
                            // Reached only when the port could not be reopened within
                            // timeoutRedemarrage.
                            protocol._result = Module.ResultatsComm.Erreur_Communication_Fermer;
                        }
                    }

                    // The update file is closed on every path that opened it.
                    binaryFichier.Close();
                    fichier.Close();
                    fichier.Dispose();
                }
                else
                {
                    protocol._result = Module.ResultatsComm.Erreur_Communication_Fermer;
                }
            }
            else
            {
                throw new FileNotFoundException("Le fichier spécifié n'à pas été trouver");
            }
            // This method does not assign the return value of the final BootloaderInit, so a
            // completed update returns the Ok of the last packet write.
            return protocol._result;
        }

        #endregion
    }
}
