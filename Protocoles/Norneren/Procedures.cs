/*
 * Wraps the single requests of a Norneren Protocole into complete multi-step procedures: reading
 * four-way switch states, flashing firmware through the bootloader, downloading, saving and
 * uploading whole files, listing a device directory and copying whole directory trees in either
 * direction. Every procedure first resets the protocol's shared _result field and stores each
 * step's outcome back into it. It generally skips the later steps once one is not Ok, then returns
 * that single Module.ResultatsComm. Transfers are chunked, retried a fixed number of times and
 * checked against the MD5 the device reports. Progress goes out through the Avancement delegate;
 * the directory procedures route it through the private avancement adapter, which reads counters
 * held on the instance, so one instance should not run two directory procedures at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections;
using System.Security;
using System.Security.Cryptography;
using System.Threading;

using Protocoles.Modbus;

/// <summary>
/// Module contenant les procédures de la gamme Norneren
/// </summary>
namespace Protocoles.Norneren
{
    /// <summary>
    /// The only state kept here is the progress counters and delegate used by the directory
    /// procedures; all communication state, the result code included, lives in the Protocole given
    /// to the constructor and is shared with anything else using that protocol.
    /// </summary>
    public class Procedures
    {
        #region Variables privées

        /// <summary>Protocole utilisé pour les procédures</summary>
        private Protocole protocol = null;

        /// <summary>Method importé d'une application client pour gérer l'avanacement des mises à jour</summary>
        private AvancementMultiple _avancement = null;

        /// <summary>Compteur de progression globale</summary>
        private int _progressionGlobal = 0;

        /// <summary>Valeur du maximum globale à atteindre pour la mise à jour</summary>
        private int _maximumGlobal = 0;

        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur initialisant le protocole utilisé pour les procédures
        /// </summary>
        /// <param name="protocoleUtilise">Protocole Norneren</param>
        public Procedures(Protocole protocoleUtilise)
        {
            // Every procedure dereferences this field, so a null protocol only shows up as a
            // NullReferenceException on the first procedure call.
            protocol = protocoleUtilise;
        }
        #endregion

        #region Delegate

        /// <summary>
        /// Delegate permettant de gérer la progression d'une mise à jour
        /// </summary>
        /// <param name="progression">valeur d'avancement</param>
        /// <param name="maximum">Valeur d'avancement maximum</param>
        public delegate void Avancement(int progression, int maximum);

        /// <summary>
        /// Delegate permettant de gérer la progression de plusieurs avancements d'une mise à jour
        /// </summary>
        /// <param name="progressionGlobal">La progression de l'ensemble du travail effectué</param>
        /// <param name="maximumGlobal">La totalité du travail à effectué</param>
        /// <param name="progressionTache">La progression de la tache actuelle</param>
        /// <param name="maximumTache">La totalité de la tache actuelle</param>
        public delegate void AvancementMultiple(int progressionGlobal, int maximumGlobal, int progressionTache, int maximumTache);
        #endregion

        #region Procédures

        /// <summary>
        /// Cette procédure s'occupe de simplifier la lecture des états des switchs situé dans la liste des composants.
        /// Non utilisable pour les vrais appareils Norneren car les vrais switchs on une fonction matérielle configurable
        /// (mémoire de la position ou a l'envers).
        /// </summary>
        /// <param name="adresseAppareil">Adresse modbus de l'appareil</param>
        /// <param name="destinataire">Appareil/carte a laquelle l'adresse modbus correspond</param>
        /// <param name="switchs">Tableau des switchs trouvés</param>
        /// <returns></returns>
        public Module.ResultatsComm SimplifierLectureEtatsSwitch(byte adresseAppareil, Module.Destinations destinataire, out Module.InfosSwitch[] switchs)
        {

            // Initialisation
            protocol._result = Module.ResultatsComm.Erreur_Inconnue;
            Module.InfosLectureListeComposant[] listeComposants = new Module.InfosLectureListeComposant[0];
            List<Module.InfosSwitch> listeSwitchsBuffer = new List<Module.InfosSwitch>();


            // On lit la liste des composants
            protocol._result = protocol.LectureListeComposant(adresseAppareil, destinataire, out listeComposants);


            // When the component list cannot be read, the loop is skipped and the method returns
            // that failure with an empty switchs array.
            if (protocol._result == Module.ResultatsComm.Ok)
            {
                // On analyse la liste pour trouver les composants qui sont des switchs 4 voix
                foreach (Module.InfosLectureListeComposant composant in listeComposants)
                {

                    // Only components typed Switch_4_voies are read and any other type is ignored,
                    // so the output holds one entry per successfully read four-way switch, in
                    // component-list order.
                    if (composant.type == Module.TypeComposant.Switch_4_voies)
                    {
                        Module.InfosSwitch switchBuffer = new Module.InfosSwitch();
                        Module.InfosComposant valeurComposant = new Module.InfosComposant();
                        // Four states are allocated because only bits 0 to 3 of the component
                        // value are kept below.
                        switchBuffer.etats = new Boolean[4];

                        //On lit l'état de la valeur du switch
                        protocol._result = protocol.LectureComposant(adresseAppareil, destinataire, composant.index, out valeurComposant);

                        // A switch whose value read fails is dropped rather than added with
                        // default states; the loop carries on with the next component, and the
                        // failure code stays in _result unless a later read overwrites it.
                        if (protocol._result == Module.ResultatsComm.Ok)
                        {
                            //On simplifie la variable en convertissant c'est bit en valeur
                            BitArray ba = new BitArray(new byte[] { Convert.ToByte(valeurComposant.valeur) });

                            // A BitArray built from one byte puts the least significant bit at
                            // index 0, so a value of 5 (binary 0101) gives etats = {true, false,
                            // true, false}; bits 4 to 7 are discarded.
                            switchBuffer.etats[0] = ba[0];
                            switchBuffer.etats[1] = ba[1];
                            switchBuffer.etats[2] = ba[2];
                            switchBuffer.etats[3] = ba[3];
                            listeSwitchsBuffer.Add(switchBuffer);
                        }
                    }
                }
            }
            // The out array is always assigned, empty when nothing was read, so callers can
            // iterate it without a null check.
            switchs = listeSwitchsBuffer.ToArray();
            // The code returned is whatever the last protocol call left in _result, which means
            // the status of the last switch read when at least one switch was read.
            return protocol._result;
        }

        /// <summary>
        /// Cette procédure s'occupe de simplifier la mise à jour d'un appareil norneren compatible.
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
        public Module.ResultatsComm SimplifierMiseAJourAppareil(byte adresseAppareil, Module.Destinations destinataire, string fichierDeMiseAJour, Procedures.Avancement methodeGestionProgression,
                                                                byte nbEssai, int limiteMaxTaillePaquet, int tempoErase, int timeoutRedemarrage, int tempoReouverture)
        {
            // Reset first because _result is shared with every other call on this protocol; each
            // branch below overwrites it before returning.
            protocol._result = Module.ResultatsComm.Erreur_Inconnue;

            // Limite de taille des paquets (252 octets par défaut)
            int limitePaquet = 252;
            // Zero or negative limits fall back to 252 bytes; the effective packet size is capped
            // again by the device buffer once the bootloader information is known.
            if (limiteMaxTaillePaquet > 0)
                limitePaquet = limiteMaxTaillePaquet;

            // A missing update file is reported by exception rather than by a ResultatsComm code,
            // before anything is sent to the device.
            if(File.Exists(fichierDeMiseAJour))
            {
                // A closed port returns Erreur_Communication_Fermer without opening the update
                // file or sending any command.
                if (protocol.Communication.EstOuverte)
                {

                    // On purge le port pour éliminer de possible problèmes de buffers
                    protocol.Communication.PurgeBuffers();

                    // On ouvre le fichier et en crée un lecteur
                    FileStream fichier = new FileStream(fichierDeMiseAJour, System.IO.FileMode.Open, FileAccess.Read, FileShare.Read);
                    // The reader is consumed sequentially by the packet loop, so its position
                    // always matches the offset i of the packet being built.
                    BinaryReader binaryFichier = new BinaryReader(fichier);

                    // Init pour le mode écriture
                    Module.InfosBootloader bootloader = new Module.InfosBootloader();
                    // BootloaderInit switches the device into update mode; if it fails, none of
                    // the steps below run and its code is returned once the file is closed.
                    protocol._result = protocol.BootloaderInit(adresseAppareil, destinataire);

                    if (protocol._result == Module.ResultatsComm.Ok)
                    {
                        // Records whether the device answered an information request after
                        // restarting; it decides whether the flashing steps run at all.
                        bool sonde = false;

                        // On force l'attente de redémarrage car l'appareil peut ne pas avoir le temps de redémarrer avant le port est
                        // déjà réouvert et donc invalide.                    
                        Thread.Sleep(tempoReouverture);

                        // Probe loop: it probes at least once even when timeoutRedemarrage starts
                        // at zero or below, and stops on the first Ok or when the budget is spent.
                        while (!sonde)
                        {
                            // This overload passes an extra argument of 200 that the later
                            // information reads do not pass; a successful answer fills bootloader,
                            // which is read again after synchronisation.
                            protocol._result = protocol.BootloaderLectureInfos(adresseAppareil, destinataire, 200, out bootloader);

                            if (protocol._result == Module.ResultatsComm.Ok)
                            {
                                sonde = true;
                            }
                            else
                            {
                                sonde = false;
                                Thread.Sleep(100);
                                // Each failed probe sleeps only 100 ms yet charges 300 ms to the
                                // budget, so a timeoutRedemarrage of 3000 allows at most 10 failed
                                // probes: 2700, 2400, and so on down to 0, where the tenth failure
                                // breaks out.
                                timeoutRedemarrage -= 300;

                                if (timeoutRedemarrage <= 0)
                                {
                                    break;
                                }

                            }
                        }



                        // Both conditions are required, so when the device never answered the
                        // probe the result becomes Erreur_Communication_Fermer even if the port
                        // itself is still open; that code covers both cases here.
                        if (protocol.Communication.EstOuverte && sonde)
                        {



                            // Synchronisation must succeed before the information is read again
                            // and before any erase, which is why each following step is nested
                            // under the previous one's Ok.
                            protocol._result = protocol.BootloaderSynchronisation(adresseAppareil, destinataire);

                            // Démarrage du mode bootloader
                            if (protocol._result == Module.ResultatsComm.Ok)
                            {
                             
                                // Lecture des informations du mode bootloader
                                protocol._result = protocol.BootloaderLectureInfos(adresseAppareil, destinataire, out bootloader);

                                // Deuxième essai si le premier échoue
                                if (protocol._result != Module.ResultatsComm.Ok)
                                {
                                    // Single retry of the information read; the 100 ms pause comes
                                    // after the second attempt, so it delays the next step rather
                                    // than separating the two reads.
                                    protocol._result = protocol.BootloaderLectureInfos(adresseAppareil, destinataire, out bootloader);
                                    Thread.Sleep(100);
                                }

                                // S'il na pas échoué on lance l'ordre erase qui vide la mémoir de l'appareil
                                if (protocol._result == Module.ResultatsComm.Ok)
                                {

                                    // On Envoie un ordre Erase et si la réponse est un autre ok que l'ordre ack on relance cet ordre
                                    protocol._result = protocol.BootloaderErase(adresseAppareil, destinataire, tempoErase, bootloader.adresseDepart, bootloader.adresseFin);
                                    // The erase covers bootloader.adresseDepart to
                                    // bootloader.adresseFin as reported by the device, with
                                    // tempoErase handed to the protocol; it is retried once, and a
                                    // second failure skips the write loop but still sends the
                                    // final BootloaderInit.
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

                                            // Packet size is the smaller of tailleBuffer - 32 and
                                            // limitePaquet and must be positive for i to advance.
                                            // With tailleBuffer 256 and the default 252 it is 224,
                                            // so a 500-byte file goes out as 224, 224 and 52 bytes
                                            // at adresseDepart + 0, + 224 and + 448; only the last
                                            // packet is shortened, from tailleRestante.
                                            byte[] buffer = new byte[tailleActuelle];

                                            // On extrait un paquet d'un buffer de taille déjà définit
                                            Array.Copy(binaryFichier.ReadBytes(tailleActuelle), 0, buffer, 0, tailleActuelle);

                                            // Retry loop for one packet: the same buffer is resent
                                            // to the same address until the write succeeds or
                                            // essai runs out.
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
                                                    // reduced, so it shows bytes confirmed before this
                                                    // packet (0, 224, 448 in the 500-byte example),
                                                    // never the full length. essai is reset so every
                                                    // packet gets the full nbEssai attempts.
                                                    break;

                                                }
                                                // On vérifie s'il reste des essais possible
                                                essai--;

                                                // Each failed attempt waits 100 ms before the packet
                                                // is resent.
                                                Thread.Sleep(100);

                                                // With nbEssai = 3 a packet is tried at most three
                                                // times; nbEssai of 0 or 1 both give a single
                                                // attempt, since essai drops to -1 or 0 after the
                                                // first failure.
                                                if (essai <= 0)
                                                    break;
                                            }

                                            //Si le nombre d'essais a atteint 0 on sort de la boucle pour que l'init soit envoyé
                                            if (protocol._result != Module.ResultatsComm.Ok)
                                                break;
                                        }
                                    }

                                    // Init pour le mode normal
                                    protocol.BootloaderInit(adresseAppareil, destinataire);
                                }
                            }
                        }
                        else
                        {
                            // Reached when the restart probe ran out of budget or the port closed
                            // during the restart wait.
                            protocol._result = Module.ResultatsComm.Erreur_Communication_Fermer;
                        }
                    }

                    // Reached on every path that opened the update file, after the device has been
                    // sent back to normal mode whenever the information read succeeded.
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
            // On a completed update this is the Ok of the last packet write; this method does not
            // assign the return value of the final BootloaderInit, so that call's outcome is not
            // part of the result.
            return protocol._result;
        }

        /// <summary>
        /// Cette procédure s'occupe de simplifier la mise à jour d'un appareil norneren compatible.
        /// </summary>
        /// <param name="adresseAppareil">Adresse modbus de l'appareil</param>
        /// <param name="destinataire">Appareil/carte a laquelle l'adresse modbus correspond</param>
        /// <param name="fichierDeMiseAJour">Chemin du fichier de mise à jour</param>
        /// <param name="methodeGestionProgression">Method importé d'une application client pour gérer l'avanacement</param>
        /// <returns></returns>
        public Module.ResultatsComm SimplifierMiseAJourSonde(byte adresseAppareil, Module.Destinations destinataire, string fichierDeMiseAJour, Procedures.Avancement methodeGestionProgression)
        {
            // No BootloaderInit, synchronisation, erase, packet cap or retry is sent here: the
            // device must already answer bootloader requests, and every packet gets one attempt.
            protocol._result = Module.ResultatsComm.Erreur_Inconnue;
            // A closed port is the only failure reported by return code; every device error below
            // is thrown as ApplicationException instead.
            if (protocol._communication.EstOuverte)
            {
                // Initialisation
                Module.InfosBootloader bootloader = new Module.InfosBootloader();

                // On lit identifie déjà et récupère les informations
                if (protocol.BootloaderLectureInfos(adresseAppareil, destinataire, out bootloader) == Module.ResultatsComm.Ok)
                {
                    // There is no File.Exists check, so a missing file makes the FileStream
                    // constructor throw FileNotFoundException after the device information has
                    // already been read.
                    FileStream fichier = new FileStream(fichierDeMiseAJour, System.IO.FileMode.Open, FileAccess.Read, FileShare.Read);
                    BinaryReader binaryFichier = new BinaryReader(fichier);

                    // Recherche du plus petit paquet, entre le buffeur de l'appareil la la limite imposé pas l'utilisateur
                    int tailleActuelle = bootloader.tailleBuffer - 32;

                    // Variable contenant la taille du fichier a récupérer
                    int tailleRestante = (int)fichier.Length;

                    // S'il un délégué, on réinitialise la barre d'avancement
                    if (methodeGestionProgression != null)
                        methodeGestionProgression(0, (int)fichier.Length);

                    // On commence l'envoie des paquet
                    for (int i = 0; i < fichier.Length; i += tailleActuelle)
                    {
                        // Permet de cerner le dernier paquet, soit il reste encore des données suite a l'envoie des paquets pleins
                        if (tailleRestante < tailleActuelle)
                            tailleActuelle = tailleRestante;

                        // Packets are tailleBuffer - 32 bytes with no user limit; with
                        // tailleBuffer 128 a 300-byte file goes out as 96, 96, 96 and 12 bytes.
                        // Progress is reported as offset i before each send, then as (length,
                        // length) once after the loop.
                        byte[] buffer = new byte[tailleActuelle];

                        // On extrait un paquet d'un buffer de taille déjà définit
                        Array.Copy(binaryFichier.ReadBytes(tailleActuelle), 0, buffer, 0, tailleActuelle);


                        // S'il un délégué, on met à jour la barre d'avancement
                        if (methodeGestionProgression != null)
                            methodeGestionProgression(i, (int)fichier.Length);

                        // Et on envoie le buffer
                        if (protocol.BootloaderEcriture(adresseAppareil, destinataire, bootloader.adresseDepart + i, buffer) == Module.ResultatsComm.Ok)
                        {

                            // On retire la taille de ce qu'il reste à envoyer dans notre buffer initial
                            // de façon a provoquer la terminaison de la mise à jour quand je restant a envoyé sera de 0
                            tailleRestante -= tailleActuelle;

                        }
                        else
                        {
                            // A rejected packet throws ApplicationException carrying
                            // DernierResultat and ends the update midway, with no further packets
                            // or commands sent.
                            throw new ApplicationException("Erreur lors de la mise à jour. Code : " + protocol.DernierResultat.ToString());
                        }
                    }

                    //S'il un délégué, on réinitialise la barre d'avancement
                    if (methodeGestionProgression != null)
                        methodeGestionProgression((int)fichier.Length, (int)fichier.Length);

                    binaryFichier.Close();
                    fichier.Close();
                    fichier.Dispose();
                }
                else
                    throw new ApplicationException("Erreur lors de la mise à jour. Code : " + protocol.DernierResultat.ToString());
            }
            else
            {
                protocol._result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }
            // This method itself only sets _result to Erreur_Inconnue or
            // Erreur_Communication_Fermer, so the value returned after a complete transfer depends
            // on what the protocol calls stored in _result.
            return protocol._result;
        }

        /// <summary>
        /// Cette procédure s'occupe d'envoyer un ordre de demande de fichier et de télécharger un fichier complet
        /// </summary>
        /// <param name="adresseAppareil">Adresse modbus de l'appareil</param>
        /// <param name="destinataire">Appareil/carte a laquelle l'adresse modbus correspond</param>
        /// <param name="methodeGestionProgression">Method importé d'une application client pour gérer l'avanacement</param>
        /// <param name="cheminFichier">Chemin permettant au vérificateur de fichier de récupérer le fichier</param>
        /// <param name="bufferFichier">Le buffer du fichier complet déjà récupéré</param>
        /// <returns></returns>
        public Module.ResultatsComm SimplifierLectureFichierComplet(byte adresseAppareil, Module.Destinations destinataire, Procedures.Avancement methodeGestionProgression, string cheminFichier, out byte[] bufferFichier)
        {
            protocol._result = Module.ResultatsComm.Erreur_Inconnue;
            // The out array is empty on the closed-port path and when the preliminary close fails;
            // after the open step it is resized to the reported size, even if the open failed.
            bufferFichier = new byte[0];
            if (protocol.Communication.EstOuverte)
            {
                // Déclarations (initialisations couteuses pour éviter les NullReferenceException)
                int retourTailleMD5 = 0;
                byte[] retourMD5 = new byte[0];

                // Etape 1: On vérifie qu'il n'y a pas de fichier ouvert sur l'appareil cible
                protocol.Communication.PurgeBuffers();
                // A close with an empty path is sent before opening, so a file left open on the
                // device by an earlier transfer does not interfere.
                protocol._result = protocol.OuvertureFermetureFichier(adresseAppareil, destinataire, "", Module.TypeOuvertureFichier.Fermeture, out retourTailleMD5, out retourMD5);
                // Erreur_Aucun_Fichier_Ouvert just means nothing was open and counts as success;
                // any other failure skips the read but still reaches the closing step below.
                if (protocol._result == Module.ResultatsComm.Ok || protocol._result == Module.ResultatsComm.Erreur_Aucun_Fichier_Ouvert)
                {
                    int retourTailleMD5Original = 0;
                    int indexBuffer = 0;

                    // Etape 2: on ouvre le fichier
                    protocol._result = protocol.OuvertureFermetureFichier(adresseAppareil, destinataire, cheminFichier, Module.TypeOuvertureFichier.Lecture, out retourTailleMD5, out retourMD5);
                    // The open reply gives both the file size and its expected MD5;
                    // retourTailleMD5 is then counted down as bytes arrive, while
                    // retourTailleMD5Original keeps the total for progress.
                    bufferFichier = new byte[retourTailleMD5];
                    retourTailleMD5Original = retourTailleMD5;
                                       
                    if (methodeGestionProgression != null)
                        methodeGestionProgression(0,retourTailleMD5);

                    

                    // Etape 3: On récupère un petit échantillon du fichier pour connaître la taille
                    // D'un paquet pour l'appareil, si le paquet est trop gros on le diminue jusqu'à ce qu'il
                    // puisse être envoyé
                    int essai = 3;
                    // The open result is checked only here, after the buffer has been sized and a
                    // first progress call made.
                    if (protocol._result == Module.ResultatsComm.Ok)
                    {
                        byte[] buffer;

                        // Each LectureFichier call with -1, -1 returns the next chunk; a 1000-byte
                        // file received as 400, 400 and 200 bytes moves indexBuffer to 400, 800,
                        // 1000 and retourTailleMD5 to 600, 200, 0, ending the loop. A zero-size
                        // file skips the loop and goes straight to the MD5 check.
                        while (retourTailleMD5 > 0)
                        {
                            buffer = new byte[0];
                            protocol._result = protocol.LectureFichier(adresseAppareil, destinataire, -1, -1, out buffer);

                            if (protocol._result == Module.ResultatsComm.Ok)
                            {
                                // A success restores the full three attempts, so the read is
                                // abandoned only after three consecutive failures, not three in
                                // total.
                                essai = 3;

                                Array.Copy(buffer, 0, bufferFichier, indexBuffer, buffer.Length);

                                indexBuffer += buffer.Length;
                                retourTailleMD5 -= buffer.Length;
                            }
                            else
                            {
                                essai--;
                                if (essai == 0)
                                {
                                    //Si une erreur survient on vide la variable bufferFichier et on arrête les opérations
                                    bufferFichier = new byte[0];
                                    // On the third consecutive failure the partial data is
                                    // discarded and the MD5 check is skipped, leaving the read
                                    // error in _result.
                                    break;
                                }
                            }

                            // Progress is reported after every attempt, failed ones included, as
                            // bytes received over the original size.
                            if (methodeGestionProgression != null)
                                methodeGestionProgression(indexBuffer, retourTailleMD5Original);
                        }

                        // Etape 5: Comparaison du MD5
                        if (essai > 0)
                        {
                            // On vérifie qu'il n'y a pas eu d'erreur lors de la lecture en calculant le MD5 et en
                            // le comparant au MD5 attendu
                            MD5 md5 = MD5.Create();
                            // The hash covers the whole reassembled buffer, so a missing or
                            // altered byte in any chunk changes it.
                            byte[] hash = md5.ComputeHash(bufferFichier);

                            // The two hashes are compared as strings decoded with Encoding.Default
                            // rather than byte by byte; a mismatch replaces Ok with Erreur_MD5
                            // while the out buffer keeps the received data.
                            if (System.Text.Encoding.Default.GetString(hash) != System.Text.Encoding.Default.GetString(retourMD5))
                            {
                                protocol._result = Module.ResultatsComm.Erreur_MD5;
                            }
                        }
                    }
                }

                // Etape  6: On ferme le fichier
                Module.ResultatsComm resultatFermeture = protocol.OuvertureFermetureFichier(adresseAppareil, destinataire, "", Module.TypeOuvertureFichier.Fermeture, out retourTailleMD5, out retourMD5);
                // The close is sent whether or not the earlier steps succeeded, but its result is
                // only reported when everything before was Ok, so the first failure is the one
                // returned.
                if (protocol._result == Module.ResultatsComm.Ok)
                    protocol._result = resultatFermeture;

            }
            else
            {
                protocol._result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }
            return protocol._result;
        }

        /// <summary>
        /// Procedure simplifiant l'enregistement d'un fichier récupéré via la communication NORNEREN
        /// </summary>
        /// <param name="adresseAppareil">Adresse modbus de l'appareil</param>
        /// <param name="destinataire">Appareil/carte a laquelle l'adresse modbus correspond</param>
        /// <param name="methodeGestionProgression">Method importé d'une application client pour gérer l'avanacement</param>
        /// <param name="cheminFichier">Chemin du fichier sur l'appareil</param>
        /// <param name="cheminEnregistrement">chemin d'écriture du fichier (incluant le nom du fichier et l'extension)</param>
        /// <returns></returns>
        public Module.ResultatsComm SimplifierEnregistrementFichierComplet(byte adresseAppareil, Module.Destinations destinataire, 
            Procedures.Avancement methodeGestionProgression, string cheminFichier, string cheminEnregistrement)
        {
            // Saves one device file to disk: each chunk is written to the local file as it arrives
            // and also kept in memory for the MD5 check. Unlike SimplifierLectureFichierComplet,
            // no preliminary close is sent.
            protocol._result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] bufferFichier = new byte[0];
            FileStream fileStream = null;
            BinaryWriter binaryWriter = null;
            if (protocol.Communication.EstOuverte)
            {
                protocol.Communication.PurgeBuffers();
                // Déclarations (initialisations couteuses pour éviter les NullReferenceException)
                int retourTailleMD5 = 0;
                int retourTailleMD5Original = 0;
                int indexBuffer = 0;
                int essai = 3;
                byte[] retourMD5 = new byte[0];

                // Etape 1: On ouvre le fichier
                protocol._result = protocol.OuvertureFermetureFichier(adresseAppareil, destinataire, cheminFichier, Module.TypeOuvertureFichier.Lecture, out retourTailleMD5, out retourMD5);
                // The buffer is sized from the open reply before the open result is checked; if
                // the open failed, the local file is never created.
                bufferFichier = new byte[retourTailleMD5];
                retourTailleMD5Original = retourTailleMD5;


                if (protocol._result == Module.ResultatsComm.Ok)
                {
                    // FileMode.Create truncates any existing file at cheminEnregistrement, so a
                    // failed transfer leaves a partial or empty file there; the finally block
                    // closes the writer and stream even when a protocol call or disk write throws.
                    try
                    {
                        // Etape 2: On prépare le stream de fichier seulement si tous est validé
                        fileStream = new FileStream(cheminEnregistrement, FileMode.Create, FileAccess.Write);
                        binaryWriter = new BinaryWriter(fileStream);

                        if (methodeGestionProgression != null)
                            methodeGestionProgression(0, retourTailleMD5);

                        // Etape 3: Démarrage de la réception zone par zone
                        while (retourTailleMD5 > 0)
                        {

                            // On appel la méthode lecture fichier jusqu'àce que l'on ais tout réceptionné
                            byte[] buffer = new byte[0];
                            // Same chunked read as in SimplifierLectureFichierComplet: each Ok
                            // chunk is copied at indexBuffer and appended to the file, and three
                            // consecutive failures end the loop.
                            protocol._result = protocol.LectureFichier(adresseAppareil, destinataire, -1, -1, out buffer);
                            if (protocol._result == Module.ResultatsComm.Ok)
                            {
                                // On remet a jour la valeur du nombre d'essais permis
                                essai = 3;

                                //On rajoute le buffer temporaire dans le buffer global
                                Array.Copy(buffer, 0, bufferFichier, indexBuffer, buffer.Length);

                                // On écrit les bytes dans le fichier physiquement sur le disque
                                binaryWriter.Write(buffer);

                                // On information l'index d'ou l'on ais rendu, et on retire la taille de notre buffer du compteur
                                indexBuffer += buffer.Length;
                                retourTailleMD5 -= buffer.Length;
                            }
                            else
                            {
                                essai--;
                                if (essai == 0)
                                {
                                    // Neither the partial file nor bufferFichier is cleared here;
                                    // the failure code stays in _result and the MD5 check is
                                    // skipped.
                                    break;
                                }
                            }

                            if (methodeGestionProgression != null)
                                methodeGestionProgression(indexBuffer, retourTailleMD5Original);
                        }

                        // Etape 5: Comparaison du MD5
                        if (essai > 0)
                        {
                            // On vérifie qu'il n'y a pas eu d'erreur lors de la lecture en calculant le MD5 et en
                            // le comparant au MD5 attendu
                            MD5 md5 = MD5.Create();
                            byte[] hash = md5.ComputeHash(bufferFichier);

                            // The MD5 check runs once all chunks are on disk; a mismatch returns
                            // Erreur_MD5 but the written file is kept.
                            if (System.Text.Encoding.Default.GetString(hash) != System.Text.Encoding.Default.GetString(retourMD5))
                            {
                                protocol._result = Module.ResultatsComm.Erreur_MD5;
                            }
                        }
                    }
                    finally
                    {
                        // On attend que l'écriture sur le disque soit TERMINE avant de continuer plus loin
                        if (binaryWriter != null)
                        {
                            // Closing the BinaryWriter flushes it and closes the underlying
                            // stream, so the file content is complete before the device file is
                            // closed below.
                            binaryWriter.Close();
                        }
                        if (fileStream != null)
                        {
                            fileStream.Close();
                            fileStream.Dispose();
                        }
                    }
                }

                // Etape  6: On ferme le fichier
                Module.ResultatsComm resultatFermeture = protocol.OuvertureFermetureFichier(adresseAppareil, destinataire, "", Module.TypeOuvertureFichier.Fermeture, out retourTailleMD5, out retourMD5);
                // As in the in-memory read, the device-side close is always sent here and only
                // reported when nothing failed earlier.
                if (protocol._result == Module.ResultatsComm.Ok)
                    protocol._result = resultatFermeture;

            }
            else
            {
                protocol._result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }
            return protocol._result;
        }

        /// <summary>
        /// Cette procédure s'occupe d'écrire un fichier qui lui ai spécifier
        /// </summary>
        /// <param name="adresseAppareil">Adresse modbus de l'appareil</param>
        /// <param name="destinataire">Appareil/carte a laquelle l'adresse modbus correspond</param>
        /// <param name="methodeGestionProgression">Method importé d'une application client pour gérer l'avanacement</param>
        /// <param name="cheminFichier">Chemin du fichier sur l'appareil</param>
        /// <param name="taillePaquet">Taille des paquets que l'on veut envoyer sur l'appareil</param>
        /// <param name="bufferFichier">Chemin contenant le fichier à envoyer</param>
        /// <returns></returns>
        public Module.ResultatsComm SimplifierEcritureFichierComplet(byte adresseAppareil, Module.Destinations destinataire,
            Procedures.Avancement methodeGestionProgression, string cheminFichier, int taillePaquet, byte[] bufferFichier)
        {
            // Uploads an in-memory buffer to a device file in packets of taillePaquet bytes, then
            // relies on the MD5 returned by the close step to confirm the content.
            protocol._result = Module.ResultatsComm.Erreur_Inconnue;

            if (protocol.Communication.EstOuverte)
            {

                // Déclarations (initialisations couteuses pour éviter les NullReferenceException)
                int retourTailleMD5 = 0;
                byte[] retourMD5 = new byte[0];
                protocol.Communication.PurgeBuffers();
                // Etape 1: On vérifie qu'il n'y a pas de fichier ouvert sur l'appareil cible
                protocol._result = protocol.OuvertureFermetureFichier(adresseAppareil, destinataire, "", Module.TypeOuvertureFichier.Fermeture, out retourTailleMD5, out retourMD5);
                // As in the read procedure, a leftover open file is closed first and
                // Erreur_Aucun_Fichier_Ouvert counts as success.
                if (protocol._result == Module.ResultatsComm.Ok || protocol._result == Module.ResultatsComm.Erreur_Aucun_Fichier_Ouvert)
                {
                    // bufferFichier must not be null, since its length drives both the loop and
                    // progress; an empty buffer skips the loop, so the device file is opened and
                    // closed with no data.
                    int tailleRestante = bufferFichier.Length;
                    int indexBuffer = 0;
                    int essai = 3;


                    // Etape 2: On ouvre le fichier
                    protocol._result = protocol.OuvertureFermetureFichier(adresseAppareil, destinataire, cheminFichier, Module.TypeOuvertureFichier.Ecriture, out retourTailleMD5, out retourMD5);
                    // If the open fails, no close is sent afterwards and the open's failure code
                    // is returned.
                    if (protocol._result == Module.ResultatsComm.Ok)
                    {
                        if (methodeGestionProgression != null)
                            methodeGestionProgression(0, bufferFichier.Length);



                        // Etape 3: On va écrire le fichier pas petit paquets de la taille spécifié dans l'entrée fonction
                        while (tailleRestante > 0)
                        {
                            // On récupère la taille du paquet qu'on envoi pour le soustraire de la taille
                            // restante à envoyé et ainsi servir de condition pour quitter la procédure donc finir l'écriture
                            // on récupère la valeur la plus petite au cas ou il resterai juste un faible paquet au lieu d'un
                            // paquet en entre du paramètre taillePaquet

                            byte[] buffer = new byte[Math.Min(taillePaquet, tailleRestante)];
                            // Packets are Math.Min(taillePaquet, tailleRestante): 1000 bytes with
                            // taillePaquet 256 go out as 256, 256, 256 and 232 bytes from offsets
                            // 0, 256, 512 and 768. taillePaquet must be positive for
                            // tailleRestante to shrink.
                            Array.Copy(bufferFichier, indexBuffer, buffer, 0, buffer.Length);
                            // A failed packet leaves indexBuffer unchanged, so the next pass
                            // rebuilds and resends the same bytes.
                            protocol._result = protocol.EcritureFichier(adresseAppareil, destinataire, -1, buffer);

                            if (protocol._result == Module.ResultatsComm.Ok)
                            {
                                // On remet le nombre d'essaie permis à 3
                                essai = 3;

                                // On information l'index d'ou l'on ais rendu, et on retire la taille de notre buffer du compteur
                                indexBuffer += buffer.Length;
                                tailleRestante -= buffer.Length;
                            }
                            else
                            {
                                // Three consecutive failures end the loop, but the close below
                                // still runs and replaces _result with its own code.
                                essai--;
                                if (essai == 0)
                                {
                                    break;
                                }
                            }
                            // Progress counts acknowledged bytes and is reported after every
                            // attempt, failed ones included.
                            if (methodeGestionProgression != null)
                                methodeGestionProgression(indexBuffer, bufferFichier.Length);
                        }

                        // Etape 4: On ferme le fichier
                        protocol._result = protocol.OuvertureFermetureFichier(adresseAppareil, destinataire, "", Module.TypeOuvertureFichier.Fermeture, out retourTailleMD5, out retourMD5);

                        // Etape 5: Comparaison du MD5
                        if (protocol._result == Module.ResultatsComm.Ok)
                        {
                            // On vérifie qu'il n'y a pas eu d'erreur lors de la lecture en calculant le MD5 et en
                            // le comparant au MD5 attendu
                            MD5 md5 = MD5.Create();
                            // retourMD5 now holds the MD5 returned by the close reply; when
                            // writing stopped early but the close succeeded, the full-buffer hash
                            // no longer matches, so Erreur_MD5 is how an incomplete upload shows
                            // up.
                            byte[] hash = md5.ComputeHash(bufferFichier);

                            // Compared as Encoding.Default strings, as in the read procedures.
                            if (System.Text.Encoding.Default.GetString(hash) != System.Text.Encoding.Default.GetString(retourMD5))
                            {
                                protocol._result = Module.ResultatsComm.Erreur_MD5;
                            }
                        }
                    }
                }

            }
            else
            {
                protocol._result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }
            return protocol._result;

        }

        /// <summary>
        /// Cette fonction s'occupe d'envoyé un fichier à l'emplacement spécifié dans la variable bufferFichier
        /// </summary>
        /// <param name="adresseAppareil">Adresse modbus de l'appareil</param>
        /// <param name="destinataire">Appareil/carte a laquelle l'adresse modbus correspond</param>
        /// <param name="methodeGestionProgression">Method importé d'une application client pour gérer l'avanacement</param>
        /// <param name="cheminFichier">Chemin du fichier sur l'appareil</param>
        /// <param name="taillePaquet">Taille des paquets que l'on veut envoyer sur l'appareil</param>
        /// <param name="cheminFichierEnvoie">Chemin du fichier à envoyé</param>
        /// <returns></returns>
        public Module.ResultatsComm SimplifierEnvoieFichierComplet(byte adresseAppareil, Module.Destinations destinataire,
            Procedures.Avancement methodeGestionProgression, string cheminFichier, int taillePaquet, string cheminFichierEnvoie)
        {
            // Uploads a local file: it is read in taillePaquet chunks, and each chunk is kept in
            // bufferFichier for the final MD5 and sent to the device file. The reader and stream
            // are declared outside the try so the finally block can close them on any path.
            FileStream streamFichierEcriture = null;
            BinaryReader binaryReader = null;
            protocol._result = Module.ResultatsComm.Erreur_Inconnue;
            try
            {

                if (protocol.Communication.EstOuverte)
                {
                    protocol.Communication.PurgeBuffers();
                    // Déclarations (initialisations couteuses pour éviter les NullReferenceException)
                    streamFichierEcriture = new FileStream(cheminFichierEnvoie, FileMode.Open, FileAccess.Read);
                    binaryReader = new BinaryReader(streamFichierEcriture);
                    // The whole file is mirrored in memory as it is sent, so memory use grows with
                    // file size; Convert.ToInt32 throws OverflowException for files larger than
                    // int.MaxValue bytes.
                    byte[] bufferFichier = new byte[streamFichierEcriture.Length];
                    int tailleRestante = System.Convert.ToInt32(streamFichierEcriture.Length);
                    int indexBuffer = 0;
                    int essai = 3;
                    int retourTailleMD5 = 0;
                    byte[] retourMD5 = new byte[0];

                    // Etape 1: On ouvre le fichier
                    protocol._result = protocol.OuvertureFermetureFichier(adresseAppareil, destinataire, cheminFichier, Module.TypeOuvertureFichier.Ecriture, out retourTailleMD5, out retourMD5);

                    // No preliminary close is sent in this procedure, unlike
                    // SimplifierEcritureFichierComplet; if the open fails, the file is neither
                    // read nor closed on the device.
                    if (protocol._result == Module.ResultatsComm.Ok)
                    {
                        if (methodeGestionProgression != null)
                            methodeGestionProgression(0, (int)streamFichierEcriture.Length);

                        // Etape 2: On va écrire le fichier pas petit paquets de la taille spécifié dans l'entrée fonction
                        while (tailleRestante > 0)
                        {
                            // On récupère la taille du paquet qu'on envoi pour le soustraire de la taille
                            // restante à envoyé et ainsi servir de condition pour quitter la procédure donc finir l'écriture
                            // on récupère la valeur la plus petite au cas ou il resterai juste un faible paquet au lieu d'un
                            // paquet en entre du paramètre taillePaquet
                            byte[] buffer = new byte[Math.Min(taillePaquet, tailleRestante)];

                            // Math.Min keeps the last chunk to the bytes left, so a 600-byte file
                            // with taillePaquet 256 is read as 256, 256 and 88 bytes.
                            binaryReader.Read(buffer, 0, buffer.Length);
                           
                            // On information notre grand buffer 
                            Array.Copy(buffer, 0, bufferFichier, indexBuffer, buffer.Length);


                            protocol._result = protocol.EcritureFichier(adresseAppareil, destinataire, -1, buffer);

                            if (protocol._result == Module.ResultatsComm.Ok)
                            {
                                // On remet le nombre d'essaie permis à 3
                                essai = 3;

                                // On information l'index d'ou l'on ais rendu, et on retire la taille de notre buffer du compteur
                                indexBuffer += buffer.Length;
                                tailleRestante -= buffer.Length;
                            }
                            else
                            {

                                // On enlève un essai tant que l'on est pas à 0, quand on atteint 0 la procédure s'arrête
                                essai--;
                                // Three consecutive failures end the loop; the close still runs
                                // and its code replaces _result, leaving the MD5 comparison to
                                // expose a short upload.
                                if (essai == 0)
                                {
                                    break;
                                }

                            }

                            if (methodeGestionProgression != null)
                                methodeGestionProgression(indexBuffer, (int)streamFichierEcriture.Length);
                        }

                        // Etape 3: On ferme le fichier
                        protocol._result = protocol.OuvertureFermetureFichier(adresseAppareil, destinataire, "", Module.TypeOuvertureFichier.Fermeture, out retourTailleMD5, out retourMD5);

                        // Etape 4: Comparaison du MD5
                        if (protocol._result == Module.ResultatsComm.Ok)
                        {
                            // On vérifie qu'il n'y a pas eu d'erreur lors de l'écriture en calculant le MD5 et en
                            // le comparant au MD5 attendu
                            MD5 md5 = MD5.Create();
                            // The expected MD5 comes from the close reply and is compared with the
                            // hash of everything read from the local file.
                            byte[] hash = md5.ComputeHash(bufferFichier);

                            if (System.Text.Encoding.Default.GetString(hash) != System.Text.Encoding.Default.GetString(retourMD5))
                            {
                                protocol._result = Module.ResultatsComm.Erreur_MD5;
                            }
                        }
                    }
                }
                else
                {
                    protocol._result = Module.ResultatsComm.Erreur_Communication_Fermer;
                }
            }
            finally
            {
                // Runs on every path, including the closed-port branch where neither object was
                // created, hence the null checks.
                if (binaryReader != null)
                {
                    binaryReader.Close();
                }
                if (streamFichierEcriture != null)
                {
                    streamFichierEcriture.Close();
                    streamFichierEcriture.Dispose();
                }
            }
            return protocol._result;

        }

        /// <summary>
        /// Méthode renvoyant une liste complète des repertoires ainsi que les fichiers
        /// du chemin de la variable cheminRepertoire
        /// </summary>
        /// <param name="adresseAppareil">Adresse modbus de l'appareil</param>
        /// <param name="destinataire">Appareil/carte a laquelle l'adresse modbus correspond</param>
        /// <param name="cheminRepertoire">Chemin du répertoire a traiter sur l'appareil</param>
        /// <param name="repertoires">Tableau des sous répertoires</param>
        /// <param name="fichiers">tableau des fichiers</param>
        /// <returns></returns>
        public Module.ResultatsComm SimplifierLectureListeCompleteRepertoireEtFichier(byte adresseAppareil, Module.Destinations destinataire, string cheminRepertoire, out string[] repertoires, out string[] fichiers)
        {
            // The counts are read first; file names and then directory names are pulled in as many
            // batches as the device returns, filling arrays pre-sized to those counts.
            protocol._result = Module.ResultatsComm.Erreur_Inconnue;

            // Déclarations (repertoire, fichier etait déjà initialisé)
            int nombreFichiers = 0;
            int nombreRepertoires = 0;
            int indexBufferFichier = 0;
            int indexBufferRepertoire = 0;
            // Both out arrays start empty, so a failed count read returns two empty arrays.
            fichiers = new string[0];
            repertoires = new string[0];



            // On lit le nombre de fichiers et de répertoire
            protocol._result = protocol.LectureNombreFichiersEtRepertoires(adresseAppareil, destinataire, cheminRepertoire, out nombreFichiers, out nombreRepertoires);
            if (protocol._result == Module.ResultatsComm.Ok)
            {
                // On crée les tailles des buffeurs avec la bonne valeur
                fichiers = new string[nombreFichiers];
                // The arrays are sized before any name is read, so if a later batch fails the
                // slots not yet filled stay null.
                repertoires = new string[nombreRepertoires];

                // 1er buffer Fichiers
                while (nombreFichiers > 0 && protocol._result == Module.ResultatsComm.Ok)
                {
                    string[] buffer = new string[0];
                    // Repeated calls with the same path return successive batches; 25 files sent
                    // as 10, 10 and 5 names move indexBufferFichier to 10, 20, 25 and bring the
                    // count to 0.
                    protocol._result = protocol.LectureListeFichiers(adresseAppareil, destinataire, cheminRepertoire, out buffer);

                    if (protocol._result == Module.ResultatsComm.Ok)
                    {
                        Array.Copy(buffer, 0, fichiers, indexBufferFichier, buffer.Length);

                        indexBufferFichier += buffer.Length;
                        nombreFichiers -= buffer.Length;
                    }
                }

                // 2ème buffer répertoire
                while (nombreRepertoires > 0 && protocol._result == Module.ResultatsComm.Ok)
                {
                    string[] buffer = new string[0];
                    // Both loop conditions check _result, so a failure on the file list skips the
                    // directory list entirely, and a failed batch ends its own loop.
                    protocol._result = protocol.LectureListeRepertoires(adresseAppareil, destinataire, cheminRepertoire, out buffer);

                    if (protocol._result == Module.ResultatsComm.Ok)
                    {
                        Array.Copy(buffer, 0, repertoires, indexBufferRepertoire, buffer.Length);

                        indexBufferRepertoire += buffer.Length;
                        nombreRepertoires -= buffer.Length;
                    }
                }
            }
            return protocol._result;
        }

        /// <summary>
        /// Procedure permettant d'enregistrer un repertoire complet
        /// </summary>
        /// <param name="adresseAppareil">Adresse modbus de l'appareil</param>
        /// <param name="destinataire">Appareil/carte a laquelle l'adresse modbus correspond</param>
        /// <param name="methodeGestionProgression">Method importé d'une application client pour gérer l'avanacement</param>
        /// <param name="cheminRepertoire">Chemin du dossier a enregistrer sur l'appareil</param>
        /// <param name="cheminEnregistrement">Endroit ou enregistrer les fichiers</param>
        /// <returns></returns>
        public Module.ResultatsComm SimplifierEnregistrementRepertoireComplet(byte adresseAppareil, Module.Destinations destinataire, Procedures.AvancementMultiple methodeGestionProgression,
                string cheminRepertoire, string cheminEnregistrement)
        {


            // On définit le delegate avec l'interne pour gérer l'avancement
            _avancement = methodeGestionProgression;

            // The adapter reads _progressionGlobal and _maximumGlobal, which this procedure never
            // sets, so global progress shows whatever they last held: 0 and 0 on a fresh instance,
            // or the end values of a previous SimplifierEnvoieRepertoireComplet.
            protocol._result = Module.ResultatsComm.Erreur_Inconnue;
            string[] repertoires = new string[0];
            string[] fichiers = new string[0];

            // Récupère la liste complète du répertoire désigné
            protocol._result = SimplifierLectureListeCompleteRepertoireEtFichier(adresseAppareil, destinataire, cheminRepertoire, out repertoires, out fichiers);

            // The separators are appended after the listing call, so the device listing uses the
            // path as given while child paths get a single backslash between parts.
            if (!cheminRepertoire.EndsWith("\\"))
            {
                cheminRepertoire = cheminRepertoire + "\\";
            }
            if (!cheminEnregistrement.EndsWith("\\"))
            {
                cheminEnregistrement = cheminEnregistrement + "\\";
            }

            // Si la lecture de la liste ce passe bien on commence à télécharger le répertoire en revenant dans cette méthode tant que l'on a pas
            // vérifier tous les sous dossier
            if (protocol._result == Module.ResultatsComm.Ok)
            {
                // On vérifie si il n'y a pas de sous répertoire pour relancer cette même fonction à l'intérieur se faisant autant de fois que le nombre de sous répertoire
                foreach (string dossierSpecifique in repertoires)
                {
                    // The listing may contain the . and .. entries; recursing into them would
                    // revisit the current or parent directory.
                    if (dossierSpecifique != "." && dossierSpecifique != "..")
                    {
                        // Depth first: every subdirectory is fully saved before the files of the
                        // current one. For device path Logs with subdirectory A saved to Dest, the
                        // call receives Logs\A and Dest\A, and the recursion appends the trailing
                        // backslash itself.
                        protocol._result = SimplifierEnregistrementRepertoireComplet(adresseAppareil, destinataire, methodeGestionProgression, 
                                                                                     cheminRepertoire + dossierSpecifique, 
                                                                                     cheminEnregistrement + dossierSpecifique);
                        if (protocol._result != Module.ResultatsComm.Ok)
                            break;
                     }
                 }
            }
          
            if (protocol._result == Module.ResultatsComm.Ok)
            {
                // Lecture des fichiers et enregistrement un à un.
                foreach (string fichierSpecifique in fichiers)
                {
                    // The local folder is created only when a file is about to be saved in it, so
                    // empty device directories produce no local folder; CreateDirectory also
                    // creates missing parent folders.
                    if (!System.IO.Directory.Exists(cheminEnregistrement))
                        System.IO.Directory.CreateDirectory(cheminEnregistrement);


                    // Each file goes through the avancement adapter, so the caller's four-argument
                    // delegate receives per-file progress; the first failure stops the loop and
                    // propagates up through every recursion level.
                    protocol._result = SimplifierEnregistrementFichierComplet(adresseAppareil, destinataire, new Procedures.Avancement(avancement), 
                                                                              cheminRepertoire + fichierSpecifique, cheminEnregistrement + fichierSpecifique);



                    if (protocol._result != Module.ResultatsComm.Ok)
                        break;
                }
            }
            return protocol._result;
        }

        /// <summary>
        /// Procedure permettant d'envoyer un répertoire sur l'appareil visé
        /// </summary>
        /// <param name="adresseAppareil">Adresse modbus de l'appareil</param>
        /// <param name="destinataire">Appareil/carte a laquelle l'adresse modbus correspond</param>
        /// <param name="methodeGestionProgression">Method importé d'une application client pour gérer l'avanacement</param>
        /// <param name="taillePaquet">Taille des paquets que l'on veut envoyer sur l'appareil</param>
        /// <param name="cheminEnvoie">Chemin permettant au programme cliens de prendre les fichiers à envoyé pour l'envoi</param>
        /// <param name="cheminAppareil">Répertoire ou envoyé</param>
        /// <returns></returns>
        public Module.ResultatsComm SimplifierEnvoieRepertoireComplet(byte adresseAppareil, Module.Destinations destinataire, Procedures.AvancementMultiple methodeGestionProgression,
            int taillePaquet, string cheminEnvoie, string cheminAppareil)
        {

            // On définit le delegate avec l'interne pour gérer l'avancement
            _avancement = methodeGestionProgression;

            // Starts at Ok rather than Erreur_Inconnue, so a source folder with no files returns
            // Ok without contacting the device.
            protocol._result = Module.ResultatsComm.Ok;
            // Both paths get a trailing backslash so the prefix removal and directory splitting
            // below work on whole path segments.
            if (!cheminEnvoie.EndsWith("\\"))
            {
                cheminEnvoie = cheminEnvoie + "\\";
            }
            if (!cheminAppareil.EndsWith("\\"))
            {
                cheminAppareil = cheminAppareil + "\\";
            }

            // On prépare une liste de chaînes de caractères vide
            List<string> listeCreation = new List<string>();

            // On récupère les fichiers avec l'extension voulu
            string[] fichiers = Directory.GetFiles(cheminEnvoie, "*.*", SearchOption.AllDirectories);

            // Création des 2 variables de progression international
            _progressionGlobal = 0;
            // The global maximum is the number of files in the whole tree, subfolders included,
            // and the callback first receives (0, count, 0, 0).
            _maximumGlobal = fichiers.Length;

            // Mise à jour de l'avancement
            if (methodeGestionProgression != null)
                methodeGestionProgression(_progressionGlobal, _maximumGlobal, 0, 0);


            // Re-création de l'arbre de repertoire pour le client
            foreach (string fichier in fichiers)
            {
                int i = 1;

                // On prépare le chemin en isolant le repertoire sans le fichier pour calculer les répertoires à crééer
                string cheminRepertoire = cheminAppareil + (Path.GetDirectoryName(fichier) + "\\").Replace(cheminEnvoie, "");
                // With cheminEnvoie C:\src\, cheminAppareil Data\ and file C:\src\a\b\f.bin,
                // cheminRepertoire becomes Data\a\b\ and cheminEcriture Data\a\b\f.bin. Replace
                // removes every occurrence of cheminEnvoie, which matches because
                // Directory.GetFiles builds its results from that same prefix.
                string cheminEcriture = cheminAppareil + fichier.Replace(cheminEnvoie, "");

                // Création du chemin en isolant les répertoires   
                string[] tableauRepTriplet = cheminRepertoire.Split('\\');
                // Splitting Data\a\b\ gives Data, a, b and an empty last part; the first part is
                // taken as is and is never sent to CreationRepertoire.
                cheminRepertoire = tableauRepTriplet[0];


                // The loop builds Data\a, then Data\a\b, then Data\a\b\ because of the empty last
                // part, and sends CreationRepertoire for each one not already in listeCreation.
                while (i < tableauRepTriplet.Length)
                {
                    // On complète le chemin pour le répertoire voulu
                    cheminRepertoire = cheminRepertoire + "\\" + tableauRepTriplet[i];

                    // on vérifie si le chemin final est un répertoire déjà ajouté ou pas
                    if (!listeCreation.Contains(cheminRepertoire))
                    {

                        // On crée le repertoie en modbus
                        protocol._result = protocol.CreationRepertoire(adresseAppareil, destinataire, cheminRepertoire);

                        // On ajoute le répertoire à la liste s'il est créé
                        if (protocol._result == Module.ResultatsComm.Ok)
                        {
                            // Only successful creations are remembered, so a folder whose creation
                            // failed is requested again for the next file in it; the creation code
                            // itself is overwritten by the file send below.
                            listeCreation.Add(cheminRepertoire);
                        }
                    }

                    i++;
                }

                // On envoi le fichier en méthode Std modbus
                protocol._result = SimplifierEnvoieFichierComplet(adresseAppareil,destinataire,new Procedures.Avancement(avancement),
                                                                  cheminEcriture,taillePaquet,fichier);


                // The first failed file ends the whole upload; the remaining files are not sent
                // and the returned code is that file's result.
                if (protocol._result != Module.ResultatsComm.Ok)
                    break;
                // Incremented only after a successful send, so during the next file's transfer the
                // adapter reports the number of files already completed.
                _progressionGlobal++;
            }
            return protocol._result;
        }

        /// <summary>
        /// Permet d'adapter le delegate international en un delegate externe afin de pouvoir mettre à jour la barre d'avancement dans 2 procedures à la fois
        /// </summary>
        /// <param name="progression"></param>
        /// <param name="maximum"></param>
        private void avancement(int progression, int maximum)
        {
            // Pairs the tree-level counters stored on the instance with the per-file values from a
            // single-file procedure; with no delegate registered, the call does nothing.
            if (_avancement != null)
                _avancement(_progressionGlobal, _maximumGlobal, progression, maximum);
        }
        #endregion
    }
}
