using Kistock2015 = Protocoles.Norneren.Module_Kistock2015;
using static Protocoles.Norneren.Module;
using System;
using System.Linq;
using Module_Kistock2015 = Protocoles.Norneren.Module_Kistock2015;

namespace Protocoles.Norneren
{
    /// <summary>
    /// Procedures spécifiques au KISTOCK 2015
    /// </summary>
    public class Procedures_Kistock2015 : Procedures
    {
        /// <summary>
        /// Typed reference to the same protocol given to the base class, kept so Kistock 2015
        /// commands can be called directly.
        /// </summary>
        Protocole_Kistock2015 protocol = null;

        public Procedures_Kistock2015(Protocole_Kistock2015 protocoleUtilise): base(protocoleUtilise)
        {
            protocol = protocoleUtilise;
        }

        /// <summary>
        /// Simplification du déchargement de la campagne pour classe50 
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Type de l'appareil</param>
        /// <param name="methodeGestionProgression">Méthode de gestion de la progression de la procedure à executer</param>
        /// <param name="tailleMaxPaquet">La quantité d'infromations maximum à traiter en mémoire par paquets (ex : 256 octets)</param>
        /// <param name="withTempo">Avec ou sans tempo</param>
        /// <param name="entete">Entête de la campagne</param>
        /// <param name="points">Paquets de points de mesures</param>
        /// <returns>Le résultat de la communication</returns>
        public Module.ResultatsComm SimplifierDechargementCampagneClasse50(Byte adresseAppareil, Module.Destinations destinataire, Procedures.Avancement methodeGestionProgression, int tailleMaxPaquet, bool withTempo, out Kistock2015.EnteteCampagneKistock entete, out Kistock2015.InfosPointCampagne[] points)
        {
            // Preset to an error; the outputs are empty until the header read succeeds.
            protocol._result = ResultatsComm.Erreur_Inconnue;
            points = new Kistock2015.InfosPointCampagne[0];
            entete = new Kistock2015.EnteteCampagneKistock();

            if (protocol.Communication.EstOuverte)
            {

                protocol.Communication.PurgeBuffers();

                // ETAPE 1 - Lire les entete de campagne
                if (protocol.LectureEnteteCampagneKistockClasse50(adresseAppareil, destinataire, withTempo, out entete) == ResultatsComm.Ok)
                {

                    // The points array is sized from the header count, and each packet is copied
                    // into it at its start index.
                    int nbPointToDL = entete.nbPointEnregistrer;
                    // Lire les paquets points
                    int nbPointRestant = nbPointToDL;
                    int nbEssai = 3;
                    points = new Kistock2015.InfosPointCampagne[nbPointToDL];
                    Kistock2015.InfosPointCampagne[] infosP;
                    // The first step size must be at least 1, so an empty campaign or a packet
                    // limit too small for the channel count leaves the loop with no progress; it
                    // is recomputed on each pass using a 32-byte margin instead of 10.
                    UInt16 nbPointParPaquet = Convert.ToUInt16(Math.Min(nbPointToDL, (tailleMaxPaquet - 10) / (entete.voies.Length * 2)));

                    for (int i = 0; i < nbPointToDL; i += nbPointParPaquet)
                    {
                        while(true)
                        {
                            // Points per request: the payload limit minus a 32-byte margin,
                            // divided by 2 bytes per channel. For example, with a 256-byte limit
                            // and 4 channels, (256-32)/8 = 28 points, capped at the number of
                            // points left.
                            nbPointParPaquet = Convert.ToUInt16(Math.Min(nbPointRestant, (tailleMaxPaquet - 32) / (entete.voies.Length * 2)));
                            protocol._result = protocol.LecturePaquetsKistockClasse50(adresseAppareil, destinataire, i, nbPointParPaquet, entete, out infosP);

                            if(protocol._result == ResultatsComm.Ok)
                            {
                                // Copie du tableau
                                Array.Copy(infosP, 0, points, i, Math.Min(infosP.Length, points.Length - i));
                                if (methodeGestionProgression != null) {
                                    methodeGestionProgression(i, nbPointToDL);
                                }

                                // The loop index and the remaining count both advance by
                                // nbPointParPaquet, which is also the step used by the for loop.
                                nbPointRestant -= nbPointParPaquet;
                                nbEssai = 3;
                                break;
                            }

                            // One first attempt plus three retries, four in all; the counter is
                            // reset after each packet that succeeds.
                            if (nbEssai <= 0)
                                break;

                            nbEssai--;
                        }
                        if (nbEssai <= 0)
                            break;
                    }

                    if (protocol._result == ResultatsComm.Ok)
                    {
                        // Points are sorted by timestamp because a looping campaign stores its
                        // newest points before its oldest.
                        points = points.Cast<Kistock2015.InfosPointCampagne>().OrderBy(point => point.dateHeure).ToArray();
                    }

                    if (protocol._result == ResultatsComm.Ok)
                    {
                        // In a looping campaign that is still running, the oldest points may be
                        // overwritten while downloading, so the earliest ones are dropped and the
                        // count is reduced to match.
                        if (entete.nbBoucle > 0 && entete.etatCampagne == Kistock2015.EtatCampagne.EnCours)
                        {
                            // Index 1 is used after sorting, so at least 2 points are needed, and
                            // 11 when the interval is below 10.
                            DateTime dateMin = points[1].dateHeure;
                            entete.nbPointEnregistrer -= 1;

                            if (entete.intervalleEnregistrement < 10)
                            {
                                dateMin = points[10].dateHeure;
                                entete.nbPointEnregistrer -= 10;
                            }

                            // Application du filtre
                            points = points.Where(p => p.dateHeure >= dateMin).ToArray();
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
        /// Permet de mettre à jour l'appareil
        /// </summary>
        /// <param name="adresseAppareil">Adresse de l'appareil</param>
        /// <param name="destinataire">Destinataire de la demande</param>
        /// <param name="fichierDeMiseAJour">Fichier de mise a jour</param>
        /// <param name="methodeGestionProgression">Méthode de gestion de la progression de la procedure à executer</param>
        /// <param name="nbEssai">nombre d'essai</param>
        /// <param name="limiteMaxTaillePaquet">limite max en octect d'un paquet</param>
        /// <param name="tempoErase">durée de temporisation lors d'effacement</param>
        /// <param name="timeoutRedemarrage">le temps missimum que dois mettre l'appareil a redemarrer et avoir son port USB ouvert</param>
        /// <param name="tempoReouverture">le temps d'attente entre la fermeture et l'ouverture du port USB</param>
        public Module.ResultatsComm SimplifierMiseAJourAppareil(Byte adresseAppareil, Module.Destinations destinataire, string fichierDeMiseAJour,  Procedures.Avancement methodeGestionProgression, byte nbEssai, Int32 limiteMaxTaillePaquet, Int32 tempoErase, Int32 timeoutRedemarrage, Int32 tempoReouverture)
        {
            protocol._result = ResultatsComm.Erreur_Inconnue;

            System.IO.FileStream fichier = null;
            System.IO.BinaryReader LecteurFichier = null;

            Module.InfosIdentification II = new Module.InfosIdentification();
            Module.InfosBootloader infosBootloader = new Module.InfosBootloader();

            // 252 bytes is the default file chunk; a positive limiteMaxTaillePaquet replaces it.
            int TaillePaquetFichier = 252;
            // limiteMaxTaillePaquet = 10 envoie de 10 octects par algorythme de protocole
            if (limiteMaxTaillePaquet > 0) 
                TaillePaquetFichier = limiteMaxTaillePaquet;

            if (System.IO.File.Exists(fichierDeMiseAJour))
            {
                if (protocol.Communication.EstOuverte)
                {
                    protocol.Communication.PurgeBuffers();
                    // The file is opened only once the link is known to be open, and it is closed
                    // at the end on every path that returns normally.
                    fichier = new System.IO.FileStream(fichierDeMiseAJour, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    LecteurFichier = new System.IO.BinaryReader(fichier);

                    // Recupérer les infos de l'appareil
                    protocol._result = protocol.LectureIdentification(adresseAppareil, destinataire, out II);
                    if (protocol._result == ResultatsComm.Ok)
                    {
                        // Demande Bootloader
                        protocol._result = protocol.BootloaderInit(adresseAppareil, destinataire);
                        if (protocol._result == ResultatsComm.Ok)
                        {
                            // Fermer la liaison
                            protocol.Communication.Fermer();

                            // attendre tempoReouverture ms avant de reouvrir la com
                            System.Threading.Thread.Sleep(tempoReouverture);

                            // comptage du temp de reconnection
                            DateTime d1 = DateTime.Now;

                            // Tant que pas connu on essai de se reconnecter
                            while (protocol.Communication.EstOuverte == false)
                            {
                                protocol.Communication.Ouvrir();

                                // Condition pour quitter sinon out
                                if ((DateTime.Now - d1).TotalMilliseconds > timeoutRedemarrage)
                                { break; }
                            }

                            // Si on est pas reconnecter = la connection ne se refait pas et on quitte
                            if (protocol.Communication.EstOuverte)
                            {
                                // Identifier le bootloader
                                protocol._result = protocol.BootloaderSynchronisation(adresseAppareil, destinataire);
                                if (protocol._result == ResultatsComm.Ok)
                                {
                                    // Demande des infos du bootloader
                                    protocol._result = protocol.BootloaderLectureInfos(adresseAppareil, destinataire, out infosBootloader);
                                    if (protocol._result != ResultatsComm.Ok)
                                    {
                                        // Nouvel essai
                                        protocol._result = protocol.BootloaderLectureInfos(adresseAppareil, destinataire, out infosBootloader);
                                        System.Threading.Thread.Sleep(100);
                                    }
                                    // Bits 20 to 23 of the product code give the family; 2 marks a
                                    // Kistock.
                                    if ((II.codeProduit >> 20 & 0x0F) == 2) // Kistock
                                    {
                                        // A version 1.0 bootloader on a Kistock rejects images of
                                        // 128 KiB or more, so the update is refused before
                                        // anything is erased.
                                        if (infosBootloader.version == 1.0f && fichier.Length >= (128 * 1024))// Version 1 et fichier > 128ko
                                        {
                                            // Stopper la mise a jour -> car le boot de l'appareil ne peut pas supporter + ==> Bricker
                                            protocol._result = Module.ResultatsComm.Erreur_Ecriture_Bootloader;
                                        }
                                    }
                                    if (protocol._result == ResultatsComm.Ok)
                                    {
                                        // Effacer toute la mémoire
                                        protocol._result = protocol.BootloaderErase(adresseAppareil, destinataire, tempoErase, infosBootloader.adresseDepart, infosBootloader.adresseFin);
                                        if (protocol._result != ResultatsComm.Ok)
                                        {
                                            // Nouvel essai
                                            protocol._result = protocol.BootloaderErase(adresseAppareil, destinataire, tempoErase, infosBootloader.adresseDepart, infosBootloader.adresseFin);
                                            System.Threading.Thread.Sleep(100);
                                        }
                                        if (protocol._result == ResultatsComm.Ok)
                                        {
                                            // On limite la taille du paquet au plus petit taille
                                            int taillePaquet = Math.Min(infosBootloader.tailleBuffer - 32, TaillePaquetFichier);
                                            int tailleRestante = Convert.ToInt32(fichier.Length);
                                            int nbEssaiEcriture = nbEssai;

                                            // Découpage des paquets a envoyer
                                            for (int irdPaquet = 0; irdPaquet < fichier.Length; irdPaquet += taillePaquet)
                                            {
                                                // The last chunk shrinks to the bytes that remain;
                                                // for example, a 1000-byte file sent in 252-byte
                                                // chunks ends with one of 244 bytes.
                                                if (tailleRestante < taillePaquet)
                                                    taillePaquet = tailleRestante;

                                                Byte[] paquet = new Byte[taillePaquet];
                                                Array.Copy(LecteurFichier.ReadBytes(taillePaquet), 0, paquet, 0, taillePaquet);

                                                while (true)
                                                {
                                                    // Ecrire les paquets jusqu'à la fin
                                                    protocol._result = protocol.BootloaderEcriture(adresseAppareil, destinataire, infosBootloader.adresseDepart + irdPaquet, paquet);
                                                    if (protocol._result == ResultatsComm.Ok)
                                                    {
                                                        if (methodeGestionProgression != null)
                                                        {
                                                            methodeGestionProgression(Convert.ToInt32(fichier.Length) - tailleRestante, Convert.ToInt32(fichier.Length));
                                                        }

                                                        tailleRestante -= taillePaquet;
                                                        nbEssaiEcriture = nbEssai;
                                                        break;
                                                    }

                                                    // A chunk is tried at most nbEssai times, with a 100
                                                    // ms pause after each failure; if nbEssai is 0, one
                                                    // attempt is still made.
                                                    nbEssaiEcriture--;
                                                    System.Threading.Thread.Sleep(100);
                                                    if (nbEssaiEcriture <= 0) { break; }
                                                }

                                                if (protocol._result != ResultatsComm.Ok) { break; }
                                            }
                                        }
                                    }
                                    // BootloaderInit is sent again both after success and after
                                    // failure; on failure the result is forced to
                                    // Erreur_Ecriture_Bootloader.
                                    if (protocol._result == ResultatsComm.Ok) protocol.BootloaderInit(adresseAppareil, destinataire);
                                    else //Mise a jour >> ECHEC
                                    {
                                        protocol.BootloaderInit(adresseAppareil, destinataire);
                                        protocol._result = ResultatsComm.Erreur_Ecriture_Bootloader;
                                    }
                                }
                            }
                            else
                            {
                                protocol._result = Module.ResultatsComm.Erreur_Communication_Fermer;
                            }
                        }
                    }
                    LecteurFichier.Close();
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
                // A missing file throws an exception instead of returning an error code.
                throw new System.IO.FileNotFoundException("Le fichier spécifié n'à pas été trouver");
            }
            return protocol._result;
        }
    }
}
