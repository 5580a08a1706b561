/*
 * Represents a shuttle device that shows up as a drive, working mostly through files on that drive
 * and only using the SCSI channel and protocol objects to set the clock. Identifier parses the
 * "_ID" file into the inherited device properties and accepts only the Navette class;
 * VerifierAppareilIdentique later rereads the same header to check that the code has not changed.
 * DechargerCampagne loads the campaign file whose path was set beforehand through
 * CheminCampagneADecharger. MiseAJour extracts upgrade.bin from a zip and copies it onto the
 * drive. The memory properties query the drive's size through DriveInfo.
 */
using Communications;
using ICSharpCode.SharpZipLib.Zip;
using Protocoles.Norneren;
using static Protocoles.Norneren.Module_Kistock2015;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Utilisateurs;

namespace Produits
{
    public class Navette : Kistock
    {
        /// <summary>
        /// Drive root used as a prefix for file names such as "_ID" and "upgrade.bin"; these are
        /// appended with no separator, so the string must already end with one.
        /// </summary>
        internal string _lettreLecteur = "";
        internal string _cheminCampagne = "";
        /// <summary>
        /// Configuration version from the "_ID" file; it stays 1 unless the file's format byte is 3
        /// or more.
        /// </summary>
        internal Byte _versionConfig = 1;

        public Navette(String lLettreLecteur)
        {
            // With an empty drive string no communication, protocol or procedure objects are
            // created, so EcrireDateHeure cannot be used on such an instance.
            if (!String.IsNullOrEmpty(lLettreLecteur))
            {
                this._lettreLecteur = lLettreLecteur;
                _communication = new SCSI(this._lettreLecteur , 1000, 1000);
                this._protocole = new Protocoles.Norneren.Protocole_Kistock2015(ref _communication);
                this._procedures = new Protocoles.Norneren.Procedures_Kistock2015(this._protocole);
            }
        }

        public String CheminCampagneADecharger
        {
            get
            {
                return this._cheminCampagne;
            }
            set
            {
                this._cheminCampagne = value;
            }
        }

        /// <summary>
        /// Taille memoire totale
        /// </summary>
        public Int32 TailleTotaleMemoire
        {
            get
            {
                Int32 lRetour = -1;
                try
                {
                    DriveInfo lDriveInfo = new DriveInfo(this._lettreLecteur);
                    // Convert.ToInt32 throws OverflowException above Int32.MaxValue bytes (about 2
                    // GiB), so larger drives report -1, just like a missing drive.
                    lRetour = Convert.ToInt32(lDriveInfo.TotalSize);
                }
                catch (System.Exception)
                {
                    lRetour = -1;
                }
                return lRetour;
            }
        }

        /// <summary>
        /// Taille memoire utilisé
        /// </summary>
        public Int32 TailleMemoireUtilise
        {

            get
            {
                Int32 lRetour = -1;
                try
                {
                    DriveInfo lDriveInfo = new DriveInfo(this._lettreLecteur);
                    // The used space is the total minus the space free for the current user, and
                    // it is subject to the same 2 GiB overflow as TailleTotaleMemoire.
                    lRetour = Convert.ToInt32(lDriveInfo.TotalSize - lDriveInfo.AvailableFreeSpace );
                }
                catch (System.Exception)
                {
                    lRetour = -1;
                }
                return lRetour;
            }
        }

        /// <summary>
        /// Pourcentage utilisé de la mémoire
        /// </summary>
        public float PourcentageMemoireUtilise
        {
            get
            {
                float lRetour = 0;
                try
                {
                    DriveInfo lDriveInfo = new DriveInfo(this._lettreLecteur);
                    // For example, a total of 1000 with 250 free gives (1 - 0.25) * 100 = 75; the
                    // clamps below keep the result within 0 to 100.
                    lRetour = (1 -((float)lDriveInfo.AvailableFreeSpace / (float)lDriveInfo.TotalSize)) * 100;
                    lRetour = Math.Max(0, lRetour);
                    lRetour = Math.Min(100, lRetour);
                }
                catch (System.Exception)
                {
                    lRetour = -1;
                }   
                return lRetour;
            }
        }

        public override Resultat DechargerCampagne(Procedures.Avancement mMethodeAvancement)
        {
            Resultat lRetour = Resultat.Ok;
            Campagnes.FichierCampagnes campagnes = new Campagnes.FichierCampagnes();

            // Nothing is read from the device here: the campaign comes from the local file path,
            // and a missing file is reported as a communication error.
            if (!File.Exists(this._cheminCampagne))
            {
                lRetour = Resultat.ErreurCommunication;
            }
                        
            if (lRetour == Resultat.Ok && !campagnes.ChargerCampagnes(this._cheminCampagne))
            {
                lRetour = Resultat.ErreurInconnue;
            }

            if (lRetour == Resultat.Ok)
            {
                // A file that loads but holds no campaigns counts as a failure; otherwise only the
                // first campaign is kept.
                if (campagnes.Campagnes.Length == 0)
                {
                    lRetour = Resultat.ErreurInconnue;
                }
                else
                {
                    this.Campagne = campagnes.Campagnes[0]; 
                }
            }

            // Ajout de l'enregistrement de l'evenement
            if (lRetour == Resultat.Ok)
            {
                // The event is recorded only on success.
                Evenement.AjouterEvenement(this.Designation + " - " + this.NumeroSerie, Evenement.TypesSources.Appareil, Evenement.TypesEvenements.Decharger, this.Designation + " - " + this.NumeroSerie);
            }
            return lRetour;
        }

        public override Resultat Identifier()
        {
            Resultat lRetour = Resultat.Ok;
            // A missing "_ID" file means the drive is not a connected device. A truncated file
            // makes the reader throw EndOfStreamException, which is not caught here.
            if (!File.Exists(this._lettreLecteur + "_ID"))
            {
                lRetour = Resultat.ErreurCommunication;
            }

            if (lRetour == Resultat.Ok)
            {
                this._codeClasse = Classe.Classe50;

                using (FileStream eFluxEntree = new FileStream(this._lettreLecteur + "_ID", FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader eLecteur = new BinaryReader(eFluxEntree))
                    {
                        // The first byte is the file format: 3 or more adds a configuration byte,
                        // and 2 or more adds 22 trailing bytes that are skipped.
                        Byte lTypeLecture = eLecteur.ReadByte();
                        if (lTypeLecture >= 3)
                        {
                            this._versionConfig = eLecteur.ReadByte();
                        }

                        this.Code = eLecteur.ReadInt32();
                        // The class is taken from bits 20 to 23 of the code; for example
                        // 0x00900000 >> 20 = 9, which is Classe.Navette.
                        this.CodeClasse = (Classe)((this._code >> 20) & 0x0F);
                        
                        Byte[] lTrameNumSerie = eLecteur.ReadBytes(8);
                        this.NumeroSerie = Protocoles.Norneren.Convertion.CalculNewNumSerieInTrame(lTrameNumSerie, 0);
                        this.Version = eLecteur.ReadSingle();
                        this.Build = eLecteur.ReadUInt16();

                        Byte lTailleInfosSupplementaire = eLecteur.ReadByte();
                        // Each text field is preceded by a one-byte length, so it holds at most
                        // 255 bytes, decoded with the system default encoding.
                        this.InfosSupplementaire = Encoding.Default.GetString(eLecteur.ReadBytes(lTailleInfosSupplementaire));
                        Byte lTailleDesignation = eLecteur.ReadByte();
                        this.Designation = Encoding.Default.GetString(eLecteur.ReadBytes(lTailleDesignation));

                        this._tensionPile = eLecteur.ReadSingle();
                        eLecteur.ReadUInt16();

                        if (lTypeLecture >= 2)
                        {
                            eLecteur.ReadBytes(12);
                            eLecteur.ReadBytes(9);
                            eLecteur.ReadByte();
                        }

                        // The whole header is read before the class is checked, and MajInfosBase
                        // runs only for a shuttle.
                        if (this.CodeClasse != Classe.Navette)
                        {
                            lRetour = Resultat.AppareilNonCompatible;
                        }

                        if (lRetour == Resultat.Ok)
                        {
                            this.MajInfosBase();
                        }
                    }
                }
            }
            return lRetour;
        }

        public override Resultat EcrireDateHeure(DateTime dDateHeure)
        {
            
            Resultat lRetour = Resultat.Ok;
            try
            {
                // If opening fails the write is skipped, but the finally block still calls Fermer.
                if (!_communication.Ouvrir())
                {
                    lRetour = Resultat.ErreurCommunication;
                }

                if (lRetour == Resultat.Ok && _protocole.EcritureDateHeure((Byte)0, Protocoles.Norneren.Module.Destinations.ExpDecRTC, dDateHeure) != Protocoles.Norneren.Module.ResultatsComm.Ok)
                {
                    lRetour = Resultat.ErreurProtocole;
                }
            }
            finally
            {
                this._communication.Fermer();
            }
            return lRetour;
        }

        public override Resultat MiseAJour(String fFichierZip, Procedures.Avancement aAvancement)
        {
            Resultat lRetour = Resultat.Ok;

            // Vérification destination
            if (!Directory.Exists(Global.OptionsGenerales.CheminDossierMaj))
            {
                Directory.CreateDirectory(Global.OptionsGenerales.CheminDossierMaj);
            }

            FastZip lFastZip = new FastZip();
            Directory.CreateDirectory(Global.OptionsGenerales.CheminDossierMaj + "UNZIP");
            // Deleting any upgrade.bin left over from an earlier run keeps the existence check
            // below from passing when the new zip does not contain that file.
            File.Delete(Global.OptionsGenerales.CheminDossierMaj + "UNZIP\\upgrade.bin");
            lFastZip.ExtractZip(fFichierZip, Global.OptionsGenerales.CheminDossierMaj + "UNZIP", "");
            Thread.Sleep(1000);

            if (!File.Exists(Global.OptionsGenerales.CheminDossierMaj + "UNZIP\\upgrade.bin"))
            {
                lRetour = Resultat.ErreurInconnue;
            }

            if (lRetour == Resultat.Ok)
            {
                // File.Copy without overwrite throws IOException if upgrade.bin is already on the
                // drive.
                File.Copy(Global.OptionsGenerales.CheminDossierMaj + "UNZIP\\upgrade.bin", this._lettreLecteur + "upgrade.bin");
            }
            return lRetour;
        }
        
        public override bool VerifierAppareilIdentique()
        {
            Boolean lResultat = false;
            if (File.Exists(this._lettreLecteur + "_ID"))
            {
                using (FileStream eFluxEntree = new FileStream(this._lettreLecteur + "_ID", FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader eLecteur = new BinaryReader(eFluxEntree))
                    {
                        // Reads the same header as Identifier, up to the code. It updates
                        // _versionConfig as it goes and then compares the stored Code with the
                        // code on the drive.
                        if (eLecteur.ReadByte() >= 3)
                        {
                            this._versionConfig = eLecteur.ReadByte();
                        }

                        if (this.Code == eLecteur.ReadInt32())
                        {
                            lResultat = true;
                        }
                    }
                }
            }
            return lResultat;
        }

        public String[] RecupListeCampagnes()
        {
            List<String> lRetour = new List<String>();
            // Searches the drive and all its subfolders for .kfk files and returns their full
            // paths.
            foreach (String lFichier in Directory.GetFiles(this._lettreLecteur, "*.kfk", SearchOption.AllDirectories))
	        {
		        lRetour.Add(lFichier);
	        }
            return lRetour.ToArray();
        }
    }
}
