using System;
using System.Reflection;
using Communications;

namespace Protocoles
{
    namespace Norneren
    {

        /// <summary> Module contenant toutes les constantes et structures du protocole de communication NORNEREN v2007. </summary>
        public static class Module
        {

            #region Fonction de calcul de check sum

            /// <summary>
            /// Writes a 16-bit checksum in place into the last two bytes of the frame. It is the
            /// sum of every byte before them, high byte first. Frames of two bytes or fewer are
            /// left unchanged and the method returns false.
            /// </summary>
            internal static Boolean CalculCKSUM(ref Byte[] trame)
            {
                Boolean ok = true;
                if (trame.Length > 2)
                {
                    int cpt = 0;
                    // The two checksum slots are excluded from the sum, so their old contents
                    // never affect the result. Example: bytes 0x10, 0x20, 0xF0 sum to 0x120 (288),
                    // which stores 0x01 then 0x20.
                    for (int i = 0; i < trame.Length - 2; i++)
                    {
                        cpt += trame[i];
                    }
                    // The byte cast keeps only the low 8 bits of cpt / 256. A sum of 65536 or
                    // more, such as more than 257 bytes of 0xFF, therefore loses its top bits.
                    trame[trame.Length - 2] = (byte)(cpt / 256);
                    trame[trame.Length - 1] = (byte)(cpt % 256);

                }
                else
                {
                    ok = false;
                }
                return ok;
            }
            #endregion

            #region Evenement

            /// <summary> Evenement déclenché lorsqu'une commande est envoyée vers l'appareil </summary>
            public class CommandeEnvoyerEventArgs : Communication.TrameEnvoyerEventArgs
            {

                /// <summary> Commande envoyée</summary>
                public Commandes Commande
                {
                    // Frame layout read by these accessors: byte 2 is the destination, byte 3 the
                    // command and byte 4 the measurement address. A frame too short for byte 3
                    // reports Inconnue.
                    get
                    {
                        Commandes cmd = Commandes.Inconnue;
                        if (_trame.Length > 3)
                            cmd = (Commandes)_trame[3];
                        return cmd;
                    }
                }

                /// <summary> Indique l'adresse de la mesure (utilisé par certaines commandes) </summary>
                /// Si inconnue renvoie -1
                public int Adresse
                {
                    // Returns -1 when the frame has no byte 4. Otherwise the result is always
                    // 0..255.
                    get
                    {
                        int adr = -1;
                        if (_trame.Length > 4)
                            adr = (int)_trame[4];
                        return adr;
                    }
                }

                /// <summary> Destinataire de la commande </summary>
                public Destinations Destinataire
                {
                    // A frame too short to carry byte 2 reports PC, because 0x00 is the default
                    // destination.
                    get
                    {
                        Destinations dest = Destinations.PC;
                        if (_trame.Length > 2)
                            dest = (Destinations)_trame[2];
                        return dest;
                    }
                }



                /// <summary> Constructeur de l'événement </summary>
                /// <param name="trame">Trame envoyée </param>
                public CommandeEnvoyerEventArgs(Byte[] trame)
                    : base(trame)
                {
                    // The array reference is kept, not copied. Later changes to the caller's
                    // buffer show through Commande, Adresse and Destinataire. The timestamp is
                    // taken when the event object is built.
                    this._trame = trame;
                    _dateHeure = DateTime.Now;
                }


            }

            /// <summary> Evenement déclenché lorsqu'une réponse est reçue de l'appareil </summary>
            public class ReponseRecuEventArgs : Communication.TrameRecuEventArgs
            {

                /// <summary> Commande envoyée</summary>
                public Commandes Commande
                {
                    // Uses the same byte-3 command position as the sent frame, so a reply can be
                    // matched to its request by command code.
                    get
                    {
                        Commandes cmd = Commandes.Inconnue;
                        if (_trame.Length > 3)
                            cmd = (Commandes)_trame[3];
                        return cmd;
                    }
                }

                /// <summary> Indique l'adresse de la mesure </summary>
                /// Si inconnue renvoie -1
                public int Adresse
                {
                    // Returns -1 when the frame has no byte 4. Otherwise the result is always
                    // 0..255.
                    get
                    {
                        int adr = -1;
                        if (_trame.Length > 4)
                            adr = (int)_trame[4];
                        return adr;
                    }
                }

                /// <summary> Résultat de la réponse </summary>
                public ResultatsComm ResultatComm
                {
                    // The frame is checked again by Decode.VerifTrame on every read of this
                    // property. The result is not cached, and the command byte from this same
                    // frame is passed in as the expected command.
                    get
                    {
                        ResultatsComm ok = ResultatsComm.Erreur_Inconnue;
                        ok = Decode.VerifTrame(_trame, (byte)Commande);
                        return ok;
                    }
                }

                /// <summary> Constructeur de l'événement</summary>
                /// <param name="trame">Trame reçue </param>
                public ReponseRecuEventArgs(Byte[] trame)
                    : base(trame)
                {
                    // The received buffer is kept by reference and timestamped when the event is
                    // built.
                    this._trame = trame;
                    _dateHeure = DateTime.Now;
                }


            }



            #endregion

            #region Structures

            /// <summary> Structure contenant les informations sur une mesure </summary>
            public struct InfosMesure
            {
                /// <summary> Adresse de la mesure </summary>
                public Byte index;

                /// <summary> Type de la mesure </summary>
                public TypeMesure type;

                /// <summary> Indique si la mesure est faite par l'appareil ou externe </summary>
                public Boolean mesureInterne;

                /// <summary> Unité de mesure disponible pour cette mesure </summary>
                public Unites unite;

                /// <summary> Plage basse de la mesure pour le capteur </summary>
                public float plageMin;

                /// <summary> Plage haute de la mesure pour le capteur</summary>
                public float plageMax;

                /// <summary> Constructeur </summary>
                /// <param name="index">Adresse de la mesure </param>
                /// <param name="type">Type de la mesure </param>
                /// <param name="unite">Unité de la mesure </param>
                /// <param name="plageMin">Plage basse du capteur </param>
                /// <param name="plageMax">Plage haute du capteur  </param>
                public InfosMesure(Byte index, Byte type, Unites unite, int plageMin, int plageMax)
                {
                    // The type byte is cast to TypeMesure without range checking, so an undefined
                    // code stays as a bare number. The integer ranges widen to float, and
                    // mesureInterne always starts false here.
                    this.index = index;
                    this.type = (TypeMesure)type;
                    this.unite = unite;
                    this.plageMin = plageMin;
                    this.plageMax = plageMax;
                    this.mesureInterne = false;
                }

            }

            /// <summary> Structure contenant les informations sur une valeur de mesure </summary>
            public struct InfosValeur
            {
                /// <summary> Type de la valeur (instantanée, moyennée, etc.)</summary>
                public TypesValeur type;
                /// <summary> Status de mesure du capteur (MesOk, MesHorsSonde, DiagBad, DiagGood, DiagWrong, dummy, dummy, dummy) </summary>
                public Byte status;
                /// <summary> Valeur mesurée </summary>
                public Object valeur;

                /// <summary> Constructeur </summary>
                /// <param name="type">Type de la valeur (instantanée, moyennée, etc.)</param>
                /// <param name="status">Status de mesure du capteur  (MesOk, MesHorsSonde, DiagBad, DiagGood, DiagWrong, dummy, dummy, dummy) </param>
                /// <param name="valeur">Valeur mesurée </param>
                public InfosValeur(TypesValeur type, Byte status, Byte[] valeur)
                {
                    this.type = type;
                    this.status = status;
                    // The raw byte array is stored as-is in an Object field. Copies of this struct
                    // share the same array, and readers must cast back to Byte[].
                    this.valeur = valeur;
                }
            }

            /// <summary> Structure contenant les informations d'identification d'un produit </summary>
            public struct InfosIdentification
            {
                /// <summary> Code produit </summary>
                public int codeProduit;

                /// <summary> Numéro de série de l'appareil </summary>
                public string numeroSerie;

                /// <summary> Version du logiciel </summary>
                public float versionSoft;

                /// <summary> Build du logiciel </summary>
                public int build;

                /// <summary> Informations sur le logiciel </summary>
                public string infosSoft;

                /// <summary> Désignation commerciale du produit </summary>
                public string designation;


                /// <summary> Constructeur </summary>
                /// <param name="code">Code produit </param>
                /// <param name="numeroSerieProduit">Numéro de série de l'appareil </param>
                /// <param name="versionSoftProduit">Version du logiciel </param>
                /// <param name="buildProduit">Build du logiciel </param>
                /// <param name="infosSoftProduit">Informations sur le logiciel</param>
                /// <param name="designationProduit">Désignation commerciale du produit </param>
                public InfosIdentification(int code, string numeroSerieProduit, float versionSoftProduit, int buildProduit, string infosSoftProduit, string designationProduit)
                {
                    codeProduit = code;
                    numeroSerie = numeroSerieProduit;
                    versionSoft = versionSoftProduit;
                    build = buildProduit;
                    infosSoft = infosSoftProduit;
                    designation = designationProduit;
                }

                public override string ToString()
                {
                    // Gives, for example, "1234 - AB 12.05.12345". A null numeroSerie produces
                    // just the trailing separator.
                    return this.codeProduit.ToString() + " - " + this.numeroSerie;
                }
            }

            /// <summary> Structure contenant les informations d'un composant </summary>
            public struct InfosComposant
            {
                /// <summary> Type du composant </summary>
                public TypeComposant type;

                /// <summary> Index du composant </summary>
                public Byte index;

                /// <summary> Etat du composant </summary>
                public Byte etat;

                /// <summary> Valeur du composant </summary>
                public float valeur;

                /// <summary> Constructeur </summary>
                /// <param name="type">Type du composant </param>
                /// <param name="index">Index du composant </param>
                /// <param name="etat">Etat du composant</param>
                /// <param name="valeur">Valeur du composant</param>
                public InfosComposant(TypeComposant type, Byte index, Byte etat, float valeur)
                {
                    this.type = type;
                    this.index = index;
                    this.etat = etat;
                    this.valeur = valeur;
                }
            }

            /// <summary> Structure contenant les informations sur le nombre de composants d'un type </summary>
            public struct InfosLectureListeComposant
            {
                /// <summary> Index du composant dans la liste</summary>
                public Byte index;

                /// <summary> Type du composant</summary>
                public TypeComposant type;

                /// <summary> Nombre de composant du type indiqué </summary>
                public Byte numero;

                /// <summary> Constructeur </summary>
                /// <param name="index">Index du composant dans la liste </param>
                /// <param name="type">Type du composant</param>
                /// <param name="numero">Nombre de composants du type indiqué </param>
                public InfosLectureListeComposant(Byte index, TypeComposant type, Byte numero)
                {
                    this.index = index;
                    this.type = type;
                    this.numero = numero;
                }



            }

            /// <summary> Structure contenant la valeur et l'affichage d'un paramètre </summary>
            public struct InfosParam
            {
                /// <summary> Valeur du paramètre </summary>
                public float valeur;

                /// <summary> Unité du paramètre</summary>
                public Unites unite;

                /// <summary> Constructeur </summary>
                /// <param name="valeur">Valeur du paramètre </param>
                /// <param name="unite">Unité du paramètre </param>
                public InfosParam(int valeur, Unites unite)
                {
                    this.valeur = valeur;
                    this.unite = unite;
                }

            }

            /// <summary> Structure contenant les informations d'un périphérique </summary>
            public struct InfosPeripherique
            {
                /// <summary> Adresse du périphérique </summary>
                public Byte adressagePeriph;

                /// <summary> Code du périphérique </summary>
                public int codePeriph;

                /// <summary> Constructeur </summary>
                /// <param name="adressagePeriph">Adresse du périphérique </param>
                /// <param name="codePeriph">Code du périphérique</param>
                public InfosPeripherique(Byte adressagePeriph, int codePeriph)
                {
                    this.adressagePeriph = adressagePeriph;
                    this.codePeriph = codePeriph;
                }

                public override string ToString()
                {
                    // Shows the address, then the code, both in decimal.
                    return String.Format("{0} - {1}", adressagePeriph, codePeriph);
                }
            }

            /// <summary> Structure contenant les informations d'un certificat </summary>
            public struct InfosCertificat
            {
                /// <summary> Type de certificat </summary>
                public TypeCertif type;

                /// <summary> Date du certificat</summary>
                public DateTime date;

                /// <summary> Période de validité du certificat </summary>
                public int periode;

                /// <summary> Constructeur</summary>
                /// <param name="type">Type de certificat </param>
                /// <param name="date">Date du certificat </param>
                /// <param name="periode">Période de validité du certificat </param>
                public InfosCertificat(TypeCertif type, DateTime date, int periode)
                {
                    this.type = type;
                    this.date = date;
                    this.periode = periode;
                }

                public override string ToString()
                {
                    // date is formatted with the current culture, so the text differs between
                    // machines.
                    return String.Format("{0} - {1} - {2}", type, date, periode);
                }

            }


            /// <summary> Structure contenant les informations config/non-config pour les 4 switch de l'écran </summary>
            /// Les 8 bits de poids faible de l'octet de status indique si le switch est configuré ou pas (onglet switch)
            /// Les 8 bits de poids fort de l'octet de status indique si le switch est en alarme ou pas
            public struct InfosSwitch
            {
                /// <summary> Status de chaque switch</summary>
                /// Le premier bit indique si le switch est configuré ou pas
                /// Le second bit indique si le switch est en alarme
                public Boolean[] etats;

                /// <summary>
                /// Writes one digit per flag in array order, for example "1010". A
                /// default-constructed struct has etats null, and this loop then throws
                /// NullReferenceException.
                /// </summary>
                public override string ToString()
                {
                    string ret = "";
                    foreach (Boolean b in etats)
                        ret += Convert.ToInt32(b).ToString();
                    return ret;
                }

            }




            #endregion

            #region Enumeration

            /// <summary> Enumération des commandes du protocole de communication NORNEREN </summary>
            public enum Commandes : byte
            {
                /// <summary>
                /// Values are the command byte at position 3 of a frame. Inconnue (0x00) is also
                /// what the event accessors return for frames too short to carry one.
                /// </summary>
                Inconnue = 0x00,
                Changement_Repertoire_Courant = 0x50,
                Creation_Repertoire = 0x51,
                Supprimer_Repertoire = 0x52,
                Lecture_Nombre_Fichier_Repertoire = 0x53,
                Lecture_Liste_Repertoires = 0x54,
                Lecture_Liste_Fichiers = 0x55,
                Lecture_Infos_Fichier = 0x56,
                Ouverture_Fermeture_Fichier = 0x57,
                Supprimer_Fichier = 0x58,
                Deplacer_Fichier = 0x59,
                Lecture_Fichier = 0x5A,
                Ecriture_Fichier = 0x5B,
                Lecture_Table_Etalonnage = 0x60,
                Lecture_Point_Etalonnage = 0x61,
                Ecriture_Table_Etalonnage = 0x62,
                Ecriture_Point_Etalonnage = 0x63,
                Commande_Specifique_1 = 0x70,
                Commande_Specifique_2 = 0x71,
                Commande_Specifique_3 = 0x72,
                Commande_Specifique_4 = 0x73,
                Commande_Specifique_5 = 0x74,
                Commande_Specifique_6 = 0x75,
                Commande_Specifique_7 = 0x76,
                Commande_Specifique_8 = 0x77,
                Commande_Specifique_9 = 0x78,
                Commande_Specifique_10 = 0x79,
                Commande_Specifique_11 = 0x7A,
                Commande_Specifique_12 = 0x80,
                Commande_Specifique_13 = 0x81,


                Lecture_Liste_Langues = 0x90,
                Ecriture_Langue = 0x91,
                Lecture_Traduction = 0x92,
                Ecriture_Traduction = 0x93,
                Lecture_Memoire = 0xA0,
                Ecriture_Memoire = 0xA1,
                Lecture_Liste_Composant = 0xA2,
                Lecture_Composant = 0xA4,
                Ecriture_Composant = 0xA5,
                Deverouiller_Appareil = 0xA6,
                Lecture_Date_Heure = 0xB0,
                Ecriture_Date_heure = 0xB1,
                Lecture_Liste_Periph = 0xB2,
                Lecture_Registre = 0xB4,
                Ecriture_Registre = 0xB5,
                Lecture_Identification = 0xC0,
                Ecriture_Identification = 0xC1,
                Lecture_Version_protocole = 0xC2,
                Lecture_Nombre_Certif = 0xC3,
                Lecture_Certif = 0xC4,
                Ecriture_Certif = 0xC5,
                Lecture_Identification_Nouveau_format = 0xC6,
                Lecture_Nom_Appareil = 0xC7,
                Lecture_Liste_Mesure = 0xD0,
                Ecriture_Liste_Mesure = 0xD1,
                Lecture_Mesure = 0xD2,
                Ecriture_Mesure = 0xD3,
                Demmarage_Arret_Mode_Ajustage = 0xE1,
                Lecture_Nombre_Point_Ajustage = 0xE2,
                Lecture_Point_Ajustage = 0xE4,
                Execution_Point_Ajustage = 0xE5,
                Lecture_Etat_Point_Ajustage = 0xE6,
                Ecriture_Etat_Point_Ajustage = 0xE7,
                Lecture_Valeur_Spec_Ajustage = 0xE8,
                Ecriture_Valeur_Spec_Ajustage = 0xE9,
                Lecture_Liste_Point_Ajustage_Sortie = 0xEA,
                Ecriture_Point_Ajustage_Sortie = 0xEB,
                Lecture_Point_Ajustage_Sortie = 0xEC,

                Bootloader_Init = 0xF1,
                Bootloader_Check_Synchro = 0xF2,
                Bootloader_Erase = 0xF3,
                Bootloader_Read = 0xF4,
                Bootloader_Write = 0xF5,
                Bootloader_Read_Info = 0xF6,
                // Noms utilisés par Commande.cs et Decode.cs
                LectureIdentification = Lecture_Identification,
                Lecture_Identification_ancien_format = Lecture_Identification,
                LectureVersionProtocole = Lecture_Version_protocole,
                Lecture_Version_Protocole = Lecture_Version_protocole,
                LectureNombreCertificat = Lecture_Nombre_Certif,
                Lecture_Nombre_Certificat = Lecture_Nombre_Certif,
                LectureCertificat = Lecture_Certif,
                Lecture_Certificat = Lecture_Certif,
                EcritureCertificat = Ecriture_Certif,
                Ecriture_Certificat = Ecriture_Certif,
                LectureDateHeure = Lecture_Date_Heure,
                EcritureDateHeure = Ecriture_Date_heure,
                Ecriture_Date_Heure = Ecriture_Date_heure,
                LectureListePeriph = Lecture_Liste_Periph,
                Lecture_Peripherique = Lecture_Liste_Periph,
                LectureRegistre = Lecture_Registre,
                EcritureRegistre = Ecriture_Registre,
                LectureListeMesures = Lecture_Liste_Mesure,
                EcritureListeMesures = Ecriture_Liste_Mesure,
                LectureMesure = Lecture_Mesure,
                EcritureMesure = Ecriture_Mesure,
                LectureMemoire = Lecture_Memoire,
                EcritureMemoire = Ecriture_Memoire,
                LectureListeComposants = Lecture_Liste_Composant,
                LectureComposant = Lecture_Composant,
                EcritureComposant = Ecriture_Composant,
                LectureListeLangues = Lecture_Liste_Langues,
                Lecture_Liste_Langue = Lecture_Liste_Langues,
                EcritureLangue = Ecriture_Langue,
                LectureTraduction = Lecture_Traduction,
                EcritureTraduction = Ecriture_Traduction,
                LectureTableEtalonnage = Lecture_Table_Etalonnage,
                EcritureTableEtalonnage = Ecriture_Table_Etalonnage,
                LecturePointEtalonnage = Lecture_Point_Etalonnage,
                Lecture_Etalonnage = Lecture_Point_Etalonnage,
                EcriturePointEtalonnage = Ecriture_Point_Etalonnage,
                Ecriture_Etalonnage = Ecriture_Point_Etalonnage,
                LectureNom = Lecture_Nom_Appareil,
                Lecture_Nom_Produit = Lecture_Nom_Appareil,
                EcritureIdentification = Ecriture_Identification,
                EcriturePaquetsKistock = Commande_Specifique_2,
                DeverouillageAppareil = Deverouiller_Appareil,
                Deverouillage_Appareil = Deverouiller_Appareil,
                DemmarerArreterModeAjustage = Demmarage_Arret_Mode_Ajustage,
                Marche_Arret_Mode_Ajustage = Demmarage_Arret_Mode_Ajustage,
                LectureNombrePointAjustage = Lecture_Nombre_Point_Ajustage,
                LecturePointAjustage = Lecture_Point_Ajustage,
                ExecutionPointAjustage = Execution_Point_Ajustage,
                Execute_Point_Ajustage = Execution_Point_Ajustage,
                LectureEtatPointAjustage = Lecture_Etat_Point_Ajustage,
                EcritureEtatPointAjustage = Ecriture_Etat_Point_Ajustage,
                LectureValeurSpecAjustage = Lecture_Valeur_Spec_Ajustage,
                Lire_Valeur_Defaut = Lecture_Valeur_Spec_Ajustage,
                EcritureValeurSpecAjustage = Ecriture_Valeur_Spec_Ajustage,
                Ecrire_Valeur_Defaut = Ecriture_Valeur_Spec_Ajustage,
                LectureListePointAjustageSortie = Lecture_Liste_Point_Ajustage_Sortie,
                EcriturePointAjustageSortie = Ecriture_Point_Ajustage_Sortie,
                LecturePointAjustageSortie = Lecture_Point_Ajustage_Sortie,
                BootloaderInitialisation = Bootloader_Init,
                BootloaderSynchronisation = Bootloader_Check_Synchro,
                BootloaderErase = Bootloader_Erase,
                BootloaderRead = Bootloader_Read,
                BootloaderWrite = Bootloader_Write,
                BootloaderReadInfos = Bootloader_Read_Info,
                Bootloader_Info = Bootloader_Read_Info,
                ChangementRepertoire = Changement_Repertoire_Courant,
                CreationRepertoire = Creation_Repertoire,
                SuppressionRepertoire = Supprimer_Repertoire,
                LectureNombreFichiersRepertoires = Lecture_Nombre_Fichier_Repertoire,
                Lecture_Nb_Fichiers_et_Directories = Lecture_Nombre_Fichier_Repertoire,
                LectureListeRepertoires = Lecture_Liste_Repertoires,
                Lecture_Noms_Repertoires = Lecture_Liste_Repertoires,
                LectureListeFichiers = Lecture_Liste_Fichiers,
                Lecture_Noms_Fichiers = Lecture_Liste_Fichiers,
                OuverturefermetureFichier = Ouverture_Fermeture_Fichier,
                SuppressionFichier = Supprimer_Fichier,
                DeplacementFichier = Deplacer_Fichier,
                LectureFichier = Lecture_Fichier,
                EcritureFichier = Ecriture_Fichier,

                /// <summary>
                /// 0xFF is the highest value a byte-backed code can take.
                /// </summary>
                Erreur = 0xFF


            }

            /// <summary> Enumeration des résultats de la commande </summary>
            public enum ResultatsComm : byte
            {
                /// <summary>Commande OK</summary>
                Ok = 0x00,
                /// <summary>Commande KO</summary>
                Erreur_CKSUM = 0x01,
                /// <summary>
                /// Only Ok means success. Erreur_Inconnue (0x7F) is the starting value before a
                /// frame has been checked.
                /// </summary>
                Erreur_Longueur = 0x02,
                Erreur_Commande_Inconnue = 0x03,
                Erreur_Param_Inconnue = 0x04,
                Erreur_Index = 0x05,
                Erreur_Adresse = 0x06,
                Erreur_Destination = 0x07,
                Erreur_Appareil_Pas_Pret = 0x08,
                En_Cours_D_Execution = 0x09,
                Erreur_Inconnue = 0x7F,
                CommOk = Ok,
                Erreur_Type_Format = 0x96,
                Erreur_Enregistrement = 0x97,
                Erreur_Lecture = 0x98,
                Erreur_Config_switch = 0x99,
                Erreur_Registre_Inexistant = 0x9A,
                Erreur_Mauvaise_Adresse_Bootloader = 0x9B,
                Erreur_Erase_Bootloader = 0x9C,
                Erreur_Ecriture_Bootloader = 0x9D,
                Erreur_Verification_Bootloader = 0x9E,
                Erreur_Secteur_Proteger = 0x9F,
                Erreur_Hors_Range = 0xA0,
                Erreur_Communication_Fermer = 0xA1,
                Erreur_Langue_Protege = 0xA2,
                Erreur_Ecriture = 0xA3,
                Erreur_Version = 0xA4,
                Erreur_Suppression = 0xA5,
                Erreur_Creation_Repertoire = 0xA6,
                Erreur_Aucun_Fichier_Ouvert = 0xA7,
                Erreur_Fermeture = 0xA8,
                Erreur_Fichier_Deja_Ouvert = 0xA9,
                Erreur_Ouverture = 0xAA,
                Erreur_MD5 = 0xAB,
                Erreur_Fichier_Source = 0xAC,
                Erreur_Fichier_Destination = 0xAD
            }


            /// <summary> Enumeration des destinations de la trame </summary>
            public enum Destinations : byte
            {
                /// <summary>
                /// Byte 2 of a frame. PC is also the fallback reported when that byte is missing.
                /// </summary>
                PC = 0x00,
                Appareil_classe_x = 0x40,
                Base = 0x50,
                Navette = 0x60,
                Sonde_Module = 0x80,
                Kistock = 0x90,
                Alarme = 0xA0,
                Repeteur = 0xB0,
                Autre = 0xF0,
                // Noms employés par les Produits
                TypeKT50 = Kistock, Appareil_ET_Module = Kistock, Module1 = Sonde_Module, ExpDecRTC = Navette
            }

            /// <summary> Enumération des paramètres d'identification d'un produit </summary>
            public enum ParametresIdentification : byte
            {
                Code_produit = 0x00,
                Num_serie = 0x01,
                Vers_soft = 0x02,
                Build = 0x03,
                Info_soft = 0x04,
                Nouveau_num_serie = 0x05,
            }

            /// <summary> Enumération des différents types de protocoles disponibles </summary>
            public enum TypeProtocole : byte
            {
                /// <summary>
                /// Byte-backed so the value can be written directly into a frame.
                /// </summary>
                Protocole_NORNEREN = 0x00,
                Protocole_Autre = 0x01

            }

            /// <summary> Enumération des actions possibles sur les paliers </summary>
            public enum ActionsPalier : byte
            {
                Ajout = 0,
                Insertion = 1,
                Modification = 2,
                Suppression = 3

            }

            /// <summary> Enumération des actions possibles sur les séquences </summary>
            public enum ActionsSequence : byte
            {
                Nom = 0,
                Delai = 1,
                Unite = 2,
                SupprimerPaliers = 3
            }


            /// <summary> Enumération des différents format gérés par le protocole </summary>
            /// <remarks> Enumeration basée sur le document KiTools2007 V14.doc</remarks>
            public enum Formats : byte
            {
                /// <summary>
                /// Reel_64_bits sits at 0xFF, outside the 0x01..0x0E sequence, so a range check on
                /// the sequential codes would exclude it.
                /// </summary>
                Entier_8_bits = 0x01,
                Entier_16_bits = 0x02,
                Entier_32_bits = 0x03,
                Reel_32_bits = 0x04,
                Float = Reel_32_bits,
                Reel = Reel_32_bits,
                String_End0 = 0x05,
                String_NotEnd0 = 0x06,
                Date = 0x07,
                Heure = 0x08,
                Date_Heure = 0x09,
                Num_Serie = 0x0A,
                Enum = 0x0B,
                Boolean = 0x0C,
                Adresse_IP = 0x0D,
                Adresse_MAC = 0x0E,
                Reel_64_bits = 0xFF
            }

            /// <summary> Enumération des unités gérées par le protocole </summary>
            /// <remarks> Enumeration basée sur le document KiTools2007 V14.doc</remarks>
            public enum Unites : byte
            {
                /// <summary>
                /// Codes are grouped by high nibble, one group per physical quantity. For example
                /// 0x1x is temperature and 0x3x is pressure. Inconnu (0x0F) sits at the end of the
                /// dimensionless group.
                /// </summary>
                NoUnit = 0x00,
                Pourcentage_Humidite = 0x01,
                W_m2K = 0x02,
                Libre = 0x03,
                Inconnu = 0x0F,

                C = 0x10,
                F = 0x11,
                K = 0x12,
                Delta_T_C = 0x13,
                Delta_T_F = 0x14,

                HR = 0x20,
                g_Kg = 0x21,
                Kj_Kg = 0x22,
                C_Td = 0x23,
                F_Td = 0x24,
                C_Tw = 0x25,
                F_Tw = 0x26,
                g_m3_hygro = 0x27,

                bar = 0x30,
                PSI = 0x31,
                kPa = 0x32,
                inWg = 0x33,
                hPa = 0x34,
                mbar = 0x35,
                mmHg = 0x36,
                mmH2O = 0x37,
                daPa = 0x38,
                Pa = 0x39,

                m_s = 0x40,
                fpm = 0x41,
                km_h = 0x42,
                mph = 0x43,

                m3_h = 0x50,
                l_s = 0x51,
                cfm = 0x52,
                m3_s = 0x53,
                Nm3_h = 0x54,
                dam3_h = 0x55,

                Hz = 0x60,
                tr_min = 0x61,
                rpm = 0x62,
                m_min = 0x63,
                in_min = 0x64,
                ft_min = 0x65,
                m_se = 0x66,

                ppm = 0x70,
                mg_m3 = 0x71,
                mg_kWh = 0x72,
                g_kWh = 0x73,
                g_GJ = 0x74,
                g_m3 = 0x75,
                pourcentage = 0x76,
                pourcentage_LIE = 0x77,
                g_an = 0x78,

                lux = 0x80,
                fc = 0x81,
                W_m2 = 0x82,
                klux = 0x83,
                kfc = 0x84,

                dB = 0x90,

                mV = 0xA0,
                V = 0xA1,
                uA = 0xA2,
                mA = 0xA3,
                A = 0xA4,
                ohms = 0xa5,

                wbgt = 0xB0,
                W_m2_K = 0xB1,

                seconde = 0xC0,
                minute = 0xC1,
                heure = 0xC2,

                mm = 0xD0,
                inch = 0xD1,
                metre = 0xD2,

                // Noms employés par les Campagnes (conversion, voies, unités) : alias des codes ci-dessus
                Null = NoUnit, Aucune = NoUnit, Unite_Inconnue = Inconnu, Unite_Heure = heure,
                Temperature_C = C, Temperature_F = F, Temperature_K = K, ETRF_C = Delta_T_C, ETRF_FD = Delta_T_F,
                Temperature_point_rosée_C = C_Td, Temperature_point_rosée_F = F_Td, Temperature_humide_C = C_Tw, Temperature_humide_F = F_Tw,
                Pression_Bar = bar, Pression_PSI = PSI, Pression_kPa = kPa, Pression_inH2O = inWg, Pression_hPa = hPa,
                Pression_mBar = mbar, Pression_MmHg = mmHg, Pression_mmH2O = mmH2O, Pression_daPa = daPa, Pression_Pascals = Pa,
                Vitesse_m_s = m_s, Vitesse_pi_min = fpm, Vitesse_km_h = km_h, Vitesse_miles_h = mph, Vitesse_m_min = m_min, Vitesse_pouces_min = in_min,
                Debit_m3_h = m3_h, Debit_l_s = l_s, Debit_cfm = cfm, Debit_m3_s = m3_s,
                Tension_mV = mV, Tension_V = V, Courant_mA = mA, Courant_A = A,
                Temps_s = seconde, Temps_min = minute, Temps_h = heure, Longueur_mm = mm, Longueur_pouces = inch, Longueur_m = metre,
                Pascal = Pa, KPA = kPa, RPM = rpm, m = metre, WBGT = wbgt, Oh = ohms,
                UMCelsius = C, UMK = K, UMTempFahrenheit = F, UMPascal = Pa, UMMillibar = mbar, UMKiloPascal = kPa, UMMmHg = mmHg,
                UMPressionBarg = bar, UMVitesseAir = m_s, UMmA = mA, UMAmp = A, UMmV = mV, UMPPM = ppm,

                // Unités sans équivalent ci-dessus : codes libres de chaque groupe
                Bq = 0x04, A_m = 0x05, k_kg = 0x06, g = 0x07, SQ = 0x08, UMIIC = 0x09,
                R = 0x15, mC = 0x16, UMTempCelsius = 0x17, UMD1T1 = 0x18, UMD1T2 = 0x19, UMD2T1 = 0x1A, UMD2T2 = 0x1B,
                CHI = 0x28, g3 = 0x29, g3aur = 0x2A,
                kba = 0x3A, PA = 0x3B,
                MM3 = 0x56,
                µg = 0x79, UMmgL = 0x7A, UMNacl = 0x7B, UMNH4 = 0x7C, UMNH4i = 0x7D, UMNH4Spec = 0x7E, UMNH4k = 0x7F,
                kA = 0xA6, UMMiliVolt = 0xA7, UMmVs = 0xA8, UMT1Volt = 0xA9, UMT2Volt = 0xAA,
                Puissance_W = 0xAB, Puissance_kW = 0xAC, Energie_Wh = 0xAD, Energie_kWh = 0xAE, Energie_MWh = 0xAF, W = Puissance_W, Wh = Energie_Wh,
                CW = 0xB2, BO = 0xB3, FOI = 0xB4, WH = 0xB5, WH2 = 0xB6,
                Degré_heure = 0xC3, Minute_heure = 0xC4, Degré_minute = 0xC5,
                ML = 0xD3, N = 0xD4, PH = 0xD5, Surface_m2 = 0xD6, Surface_pi2 = 0xD7,
                UMConduBrut = 0xE0, UMSal = 0xE1, UMConduSpec = 0xE2, UMConduSpecTemp = 0xE3, UMConduAbso = 0xE4, UMConduAbsoTemp = 0xE5,
                UMConstDiel = 0xE6, UMResColonne = 0xE7, UMPOR = 0xE8, UMPORSpec = 0xE9, UMPORAbso = 0xEA, UMPORSEC = 0xEB,
                UMMasseVol = 0xEC, UMDegresBrix = 0xED, UMDegresBrixCorrigee = 0xEE, UMDegresBrixCorrigeePlato = 0xEF, UMDegresBrixAlcool = 0xF0,
                UMO2SatLiquid = 0xF1, UMO2Solide = 0xF2, UMO2SolideS = 0xF3, UMO2LiquideLitre = 0xF4, UMO2SolideKg = 0xF5,
                UMH = 0xF6, UMpHSpec = 0xF7, UMpH2 = 0xF8, UMrhB = 0xF9, UMrHPt = 0xFA, UMper = 0xFB, UMCHL = 0xFC, UMmeLitre = 0xFD, UMNTU = 0xFE,

                // Noms de la fenêtre de configuration (unités de voie et de conversion) : alias des codes ci-dessus
                Nuid = NoUnit, unused = NoUnit, Celsius = C, celsius = C, CELSIUS = C, Fahrenheit = F, FAHRENHEIT = F, Kelvin = K, KELVINS = K,
                Lux = lux, mBar = mbar, Volt = V, Humidite = HR, libre = Libre, Autre = Libre, Inconnue = Inconnu,
                Pourcentage = pourcentage, Celcius = C, HumiditeRelative = HR, NonUtilise = Inconnu, mg_m = mg_m3, ug_m = µg, mi_h = mph, kWh = Energie_kWh,
                // et codes libres de leur groupe pour celles qui n'en ont pas
                Micro_Siemens_TDS1 = 0x0A, Micro_Siemens_TDS2 = 0x0B, Micro_Siemens_TDS3 = 0x0C, deci_Siemens = 0x0D,
                CELSIUS_SECOND = 0x1C, FAHRENHEIT_SECOND = 0x1D, MPa = 0x3C, cm_H2O = 0x3D,
                ft_s = 0x44, m_h = 0x45, mm_S = 0x46, mm_MIN = 0x47, mm_H = 0x48, mm_J = 0x49,
                l_h = 0x57, l_m = 0x58, ml_m = 0x59, ml_h = 0x5A, jWh = 0xB7, CarreAire = 0xD8,

                /// <summary>
                /// Comptage takes 0xFF, the top of the byte range.
                /// </summary>
                Comptage = 0xFF
            }

            /// <summary> Enumération des types de mesures acceptés par le protocole </summary>
            /// <remarks> Enumeration basée sur le document KiTools2007 V14.doc</remarks>
            public enum TypeMesure : int
            {
                /// <summary>Pression </summary>
                Pression = 0,
                /// <summary> Pression atmosphérique</summary>
                Pression_Atmo = 1,
                /// <summary> Monoxyde de carbone</summary>
                CO = 2,
                /// <summary> Dioxyde de carbone</summary>
                CO2 = 3,
                /// <summary> Hygrométrie </summary>
                Hygro = 4,
                /// <summary> Température </summary>
                Temperature = 5,
                /// <summary> Vélocité </summary>
                Velo = 6,
                /// <summary> Flow </summary>
                Flow = 7,
                /// <summary> Sol </summary>
                Sol = 8,
                /// <summary> Luminosité </summary>
                Lux = 9,
                /// <summary> Tachymétrie </summary>
                Tachy = 10,
                /// <summary> Humidité </summary>
                Humidite = 11,
                /// <summary> Fluide Frigorigène </summary>
                CFC = 12,
                /// <summary> Gaz inflammables </summary>
                CH4 = 13,
                /// <summary> Tension </summary>
                Tension = 14,
                /// <summary> Courant </summary>
                Courant = 15,
                /// <summary> Coefficient U </summary>
                CoeffU = 16,
                /// <summary> WBGT </summary>
                WBGT = 17,
                /// <summary>
                /// These last three values have no summary of their own.
                /// </summary>
                Psychro = 18,
                Temperature_humide = 19,
                Point_de_rosee = 20,
                /// <summary> Familles de mesures employées par les Campagnes (alias ou valeurs libres) </summary>
                Concentrations = CO2, Vitesse = Velo, Debit = Flow, Absolue = Pression_Atmo,
                Inconnue = Aucune,
                Energie = 21, Thermique = 22, Masse = 23, Aeraulique = 24, Nucleaire = 25, Colorimetrie = 26,
                Fumee = 27, Electrique = 28, SQ = 29, TypeDeMesure_Heure = 30, Compteur = 31,
                /// <summary> Aucune mesure </summary>
                Aucune = 255
            }

            /// <summary> Enumérations des types de valeurs disponibles </summary>
            /// <remarks> Enumeration basée sur le document KiTools2007 V14.doc</remarks>
            public enum TypesValeur : byte
            {
                /// <summary>
                /// All values are multiples of 0x20, so only the top three bits of the byte are
                /// used.
                /// </summary>
                Valeur_mesure = 0x20,
                Valeur_affiche = 0x40,
                Valeur_ajustable = 0x60,
                Comptage = 0x80,
                Valeur_corrigeable = 0xA0,
                MesureDirecte = Valeur_mesure,
                DesignationEtValeurCourante = Valeur_mesure,
                ACorriger = Valeur_corrigeable,
                MesureCorrigeable = Valeur_corrigeable,
                ValeurCourante = Comptage,
                MesureEtCalcul = 0xE0,
                Valeur_configure = 0xC0
            }

            /// <summary> Enumération des différents types de composants </summary>
            /// <remarks> Enumeration basée sur le document KiTools2007 V14.doc</remarks>
            public enum TypeComposant : byte
            {
                /// <summary>
                /// Byte code stored in InfosComposant and InfosLectureListeComposant.
                /// </summary>
                LED = 0x00,
                Switch_4_voies = 0x01,
                PWM = 0x02,
                Relai = 0x03,
                Electrovanne = 0x04,
                Buzzer = 0x05,
                DAC = 0x06
            }

            /// <summary> Enumeration des différents formats de code ISO du pays </summary>
            public enum FormatISOCodePays : byte
            {
                Code_ISO_2_Lettres = 0x00,
                Code_ISO_3_Lettres = 0x01
            }

            /// <summary> Enumération des types de certificats </summary>
            public enum TypeCertif : byte
            {
                Aucun = 0x00,
                Ajustage = 0x01,
                /// <summary> Etalonnage certifié </summary>
                Etalonnage = 0x02
            }

            /// <summary> Enumération des types de méthode d'etalonnage </summary>
            public enum TypeEtalonnage : byte
            {
                /// <summary> Aucun étalonnage disponible</summary>
                Aucun = 0x00,
                /// <summary> Etalonnage effectué en interne </summary>
                Interne = 0x01,
                /// <summary> Etalonnage effectué en externe </summary>
                Externe = 0x02
            }

            /// <summary> Enumération des types de coefficient d'étalonnage </summary>
            public enum TypeCoefficient : byte
            {
                /// <summary> Coefficient enregistré en mémoire </summary>
                Coeff_memoire = 0x00,
                /// <summary> Coefficient calculé </summary>
                Coeff_calcule = 0x10
            }

            /// <summary> Enumeration des types de sorties </summary>
            public enum TypeSortie : byte
            {
                Courant = 0x00,
                Tension = 0x01
            }

            /// <summary> Enumeration des types d'ouvertures de fichier </summary>
            public enum TypeOuvertureFichier : byte
            {
                /// <summary>
                /// Fermeture is 0, so an unset value means close rather than open.
                /// </summary>
                Fermeture = 0,
                Ouverture_lecture = 1,
                Ouverture_ecriture = 2,
                Lecture = Ouverture_lecture,
                Ecriture = Ouverture_ecriture,
                Ouverture_modification = 3

            }
           
            #endregion

            #region Kit Mise a jour

            /// <summary>
            /// Défintion de la structure représentant les informations du bootloader
            /// </summary>
            public struct InfosBootloader
            {
                /// <summary>
                /// All fields start at zero or null in a default instance.
                /// </summary>
                public float version;
                public string nomUC;
                public int nbSecteurFlash;
                public int tailleSecteur;
                public int adresseDepart;
                public int adresseFin;
                public int tailleBuffer;
            }
            #endregion
        }
    }
}
