/*
 * Drives a serial-connected data logger of class 220 or class 320. Most public operations open the
 * link, exchange frames through the protocol object built in the constructor, copy results into or
 * out of the shared _campagne object, and close the link in a finally block. The class-specific
 * branches, the value cap and the battery model depend on _code and _codeClasse, which Identifier
 * fills from the device's identification frame. LireConfiguration rebuilds _campagne from the
 * device header, and DechargerCampagne calls it before pulling and padding packets of compressed
 * points. Successful operations log an event built from the designation and the serial number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Communications;
using Protocoles.Norneren;
using Campagnes;
using System.Threading;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using static Protocoles.Norneren.Module;
using static Protocoles.Norneren.Procedures;
using static Protocoles.Norneren.Module_Kistock2015;

namespace Produits
{
    /// <summary>
    /// Relies on the link, protocol, procedures and campaign fields inherited from the base class;
    /// every method here works through those shared instances rather than its own copies.
    /// </summary>
    public class Kistock_2015_C220_C320 : Kistock
    {
        #region Constantes
        /// <summary>
        /// Base register of the slope correction for a measure. Each measure owns a block of five
        /// registers, so measure index 2 reads its slope at 500 + 2 * 5 = 510. The same value also
        /// serves as a 500 ms pause in RechercherSondes and as a call argument in LireEtatCampagne.
        /// </summary>
        public const int REGISTRE_PENTE_CLIENT = 500;
        /// <summary>
        /// Offset correction register, one above the slope. Measure index 2 reads its offset at 501
        /// + 10 = 511.
        /// </summary>
        public const int REGISTRE_OFFSET_CLIENT = 501;

        /// <summary>
        /// Product codes compared with _code from the identification frame; they select the battery
        /// capacity, the internal channel count and the measure labels.
        /// </summary>
        public const int CODE_KT320 = 1630765344;
        public const int CODE_KTT320 = 1630585792;
        public const int CODE_KCC320 = 1630783424;
        public const int CODE_KP320 = 1630553920;
        public const int CODE_KP321 = 1630555456;
        public const int CODE_KPA320 = 1630782880;

        /// <summary>
        /// These codes are used only by NbVoieInterne and by the designation override in
        /// Identifier.
        /// </summary>
        public const int CODE_KTT220_N = 1629536896;
        public const int CODE_KTT220_O = 1629537152;
        public const int CODE_KTT150_N = 1629799040;
        public const int CODE_KTT150_O = 1629799296;
        public const int CODE_KT220_N = 1629537440;
        public const int CODE_KT220_O = 1629537696;
        public const int CODE_KH150_O = 1629881280;
        public const int CODE_KT150_O = 1629799840;
        public const int CODE_KH150_N = 1629881024;
        public const int CODE_KT150_N = 1629799584;
        public const int CODE_KH220_O = 1629618976;
        public const int CODE_KH220_N = 1629618720;

        #endregion

        #region Constructeurs
        /// <summary>
        /// With a null or empty port, no link, protocol or procedures objects are built here, and
        /// the value cap is left as the base class set it.
        /// </summary>
        public Kistock_2015_C220_C320(string pPortCOM): base()
        {
            if (! string.IsNullOrEmpty(pPortCOM))
            {
                _communication = new Serie(pPortCOM, 3000, 3000, 19200, true);
                // The protocol receives the link field by reference, so both objects share one
                // serial connection; the procedures object in turn wraps that same protocol.
                _protocole = new Protocole_Kistock2015(ref _communication);
                _procedures = new Procedures_Kistock2015(_protocole);
                // Starts at the larger cap; Identifier and LireConfiguration lower it to 1,000,000
                // once the device is known to be class 220.
                _campagne.NombreValeursMax = 2000000;

                (_communication as Serie).LectureGenerique = false;
            }
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// Polling interval for online acquisition: set to the recording interval at start, then
        /// switched by LirePointOnline between the alarm and recording intervals.
        /// </summary>
        private int _intervalleOnline;
        /// <summary>
        /// Last alarm state seen by LirePointOnline; keeping it lets the interval change only when
        /// the state flips, not on every poll.
        /// </summary>
        private bool _etatAlarmeOnlineSurveillance;
        /// <summary>
        /// Derived from the battery level stored by LireConfiguration; any conversion failure
        /// yields 0, which in turn makes AutonomiePileEnJour return 0.
        /// </summary>
        public override int PourcentageBatterie
        {
            get
            {
                int retour = 0;
                try
                {
                    retour = Convert.ToInt32(_niveauPile);
                }
                catch (Exception)
                {
                    retour = 0;
                }
                return retour;
            }
        }
        #endregion

        #region Méthodes
        #region Méthodes Public
        /// <summary>
        /// The stop frame is sent only when the campaign is marked started. Otherwise nothing is
        /// sent, the method returns Ok, and a stop event is still logged.
        /// </summary>
        public override Resultat ArreterCampagne()
        {
            Resultat retour = Resultat.Ok;

            try
            {
                if (_campagne.Etat == EtatCampagne.Demarree)
                {
                    if (!_communication.Ouvrir())
                        retour = Resultat.ErreurCommunication;
                    if (retour == Resultat.Ok)
                    {
                        // The last argument is 1 here and 0 in LancerCampagne; the shared call
                        // chooses the action from it.
                        if (_protocole.DemarrerArreterCampagneKistock(0, Destinations.Appareil_ET_Module, 1) != ResultatsComm.CommOk)
                            retour = Resultat.ErreurProtocole;
                        else
                        {
                            if (_campagne != null)
                                _campagne.Etat = EtatCampagne.Arretee;
                        }
                    }
                }
            }
            finally
            {
                // Runs even when opening failed, so every exit path leaves the port closed.
                if (_communication != null)
                    _communication.Fermer();
            }

            // The event is written after the link is closed, and its type depends on whether the
            // campaign starts magnetically.
            if (retour == Resultat.Ok)
            {
                if (_campagne.ConditionDepart == Protocoles.Norneren.Module_Kistock2015.ConditionDepart.Magnetique)
                {
                    Utilisateurs.Evenement.AjouterEvenement(Designation + " - " + NumeroSerie, Utilisateurs.Evenement.TypesSources.ApplicationPC, Utilisateurs.Evenement.TypesEvenements.ArreterCampagneMagnetique, Designation + " - " + NumeroSerie);
                }
                else
                {
                    Utilisateurs.Evenement.AjouterEvenement(Designation + " - " + NumeroSerie, Utilisateurs.Evenement.TypesSources.ApplicationPC, Utilisateurs.Evenement.TypesEvenements.ArreterCampagne, Designation + " - " + NumeroSerie);
                }
            }

            return retour;
        }

        /// <summary>
        /// Dispatches to the model for the device class. Any other class keeps 0, and a battery at
        /// or below 5 % forces 0 whatever the model gives. For example, 5 % returns 0 even with a
        /// long estimate.
        /// </summary>
        public override int AutonomiePileEnJour()
        {
            int retour = 0;

            if (_codeClasse == Classe.Classe220)
                retour = AutonomiePileEnJours200();
            else if (_codeClasse == Classe.Classe320)
                retour = AutonomiePileEnJours300();

            if(PourcentageBatterie <= 5)
                retour = 0;

            return retour;
        }

        /// <summary>
        /// Refreshes the header, then reads interval-change dates and point packets. Both packet
        /// counters start at 1 and are overwritten through the out argument of each reply, so each
        /// loop runs until it reaches the count the device reports. For example, a first reply
        /// announcing 3 packets makes the loop read packets 0, 1 and 2.
        /// </summary>
        public override Resultat DechargerCampagne(Protocoles.Norneren.Procedures.Avancement mMethodeAvancement)
        {
            Resultat retour = Resultat.Ok;
            int nbPaquetPoint = 1;
            int nbPaquetInterval = 1;

            try
            {
                // Replaces _campagne and closes the link. Its result gates every later exchange,
                // but the channel reset just below runs regardless.
                retour = LireConfiguration();

                foreach (Voie v in _campagne.Voies)
                {
                    v.IndexChangementIntervalle = 0;
                    // Converted channels take the conversion unit and decimals, so decoded points
                    // are labelled in the converted unit both for display and for editing.
                    if (v.Convertir)
                    {
                        v.Unite.Code = v.UniteConversion.Code;
                        v.Unite.NbDecimales = v.UniteConversion.NbDecimales;
                        v.UniteModifier.Code = v.UniteConversion.Code;
                        v.UniteModifier.NbDecimales = v.UniteConversion.NbDecimales;
                    }
                }

                if (retour == Resultat.Ok)
                {
                    // A header with no campaign, or with zero recorded points, stops here with
                    // AucuneCampagne before any packet is requested.
                    if (_campagne.Etat == EtatCampagne.Aucune || _campagne.NbPoints == 0)
                        retour = Resultat.AucuneCampagne;
                }


                if (retour == Resultat.Ok)
                {
                    // The link is reopened because LireConfiguration closed it in its own finally
                    // block.
                    if (!_communication.Ouvrir())
                        retour = Resultat.ErreurCommunication;
                }


                if (retour == Resultat.Ok)
                {
                    //lecture des changement d'intervalle

                    _campagne.DatesChangementIntervalle.Clear();

                    for (int i = 0; i < nbPaquetInterval; i++)
                    {
                        DateTime[] datesAlarms = new DateTime[0];

                        // Each packet can carry several dates, and the same call updates the
                        // packet count that bounds the loop.
                        if (_protocole.LectureDatesAlarmesKistockClasse200300(0, Destinations.Appareil_ET_Module, (ushort)i, out nbPaquetInterval, out datesAlarms) == ResultatsComm.CommOk)
                        {
                            foreach (DateTime dateAlarm in datesAlarms)
                                _campagne.DatesChangementIntervalle.Add(dateAlarm);
                        }
                        else
                        {
                            retour = Resultat.ErreurProtocole;
                            break;
                        }
                    }
                }

                //traitement des intevalles (suppression des doublons)
                if (_campagne.DatesChangementIntervalle.Count >= 2 && _campagne.DatesChangementIntervalle[0] == _campagne.DatesChangementIntervalle[1])
                {
                    _campagne.DatesChangementIntervalle.RemoveAt(1);
                    _campagne.DatesChangementIntervalle.RemoveAt(0);
                }

                if (retour == Resultat.Ok)
                {
                    //lecture des points
                    byte[] datas = new byte[0];

                    // The progress callback receives (done, total), starting at 0 of the header's
                    // point count.
                    if (mMethodeAvancement != null)
                        mMethodeAvancement(0, Convert.ToInt32(_campagne.NbPoints));

                    for (int j = 0; j < nbPaquetPoint; j++)
                    {
                        // Packet layout: for each channel with Enregistrer set, a two-byte
                        // big-endian length, then that many compressed bytes. For example, bytes
                        // 0x01 0x2C announce 300 bytes copied from offset 2, and the next
                        // channel's length starts at 302. Channels not recorded take no space in
                        // the packet.
                        if (_protocole.LecturePaquetKistockClasse200300(0, Destinations.Appareil_ET_Module, (ushort)j, out nbPaquetPoint, out datas) == ResultatsComm.CommOk)
                        {
                            int idx = 0;
                            foreach (Voie v in Campagne.Voies)
                            {
                                if (v.Enregistrer)
                                {
                                    byte[] values = new byte[datas[idx] * 256 + datas[idx + 1]];
                                    idx += 2;
                                    Array.Copy(datas, idx, values, 0, values.Length);
                                    Campagne.AjouterPointsCompresse(v, values);
                                    // A channel that received data is made visible, whatever its
                                    // stored display flag was.
                                    v.Visible = true;

                                    idx += values.Length;
                                }
                            }
                        }
                        else
                        {
                            retour = Resultat.ErreurProtocole;
                            break;
                        }

                        // Progress is reported from the first channel's value count after each
                        // packet.
                        if (mMethodeAvancement != null)
                            mMethodeAvancement(Campagne.Voies[0].Valeurs.Length, Convert.ToInt32(Campagne.NbPoints));
                    }

                    if (retour == Resultat.Ok)
                    {
                        // Each recorded channel is padded up to the header's point count by
                        // repeating its last decoded value, one recording interval after the
                        // previous point. For example, 98 decoded points, a count of 100 and a 60
                        // s interval add two points at +60 s and +120 s.
                        foreach (Voie v in Campagne.Voies)
                        {
                            if(v.Enregistrer)
                            {
                                uint nbPoint = Campagne.NbPoints;
                                while (v.Valeurs.Length < nbPoint)
                                {
                                    Point p = new Point();
                                    p.DateHeure = v.Valeurs[v.Valeurs.Length - 1].DateHeure.AddSeconds(Campagne.IntervalleEnregistrement);
                                    p.Valeur = v.Valeurs[v.Valeurs.Length - 1].Valeur;
                                    Campagne.AjouterPoint(v, p);
                                }
                            }
                        }
                    }


                    if (retour == Resultat.Ok)
                    {
                        Utilisateurs.Evenement.AjouterEvenement(Designation + " - " + NumeroSerie, Utilisateurs.Evenement.TypesSources.ApplicationPC, Utilisateurs.Evenement.TypesEvenements.LectureCampagne, Designation + " - " + NumeroSerie);
                    }

                    // Reports completion once the point loop ends, including after a packet error.
                    if (mMethodeAvancement != null)
                        mMethodeAvancement(Convert.ToInt32(_campagne.NbPoints), Convert.ToInt32(_campagne.NbPoints));
                }
            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }

            return retour;
        }

        /// <summary>
        /// Copies _campagne into a fresh header frame and sends it. For class 320, the Bluetooth
        /// options are sent first. Any failure leaves later writes unsent.
        /// </summary>
        public override Resultat EcrireConfiguration()
        {
            EnteteCampagneKistock campagne = new EnteteCampagneKistock();

            Resultat retour = Resultat.Ok;

            try
            {
                // In alarm mode, the measurement interval moves into the alarm interval and the
                // measurement interval is forced to 1, changing _campagne itself. For example, 10
                // becomes an alarm interval of 10 and a measurement interval of 1; a value already
                // at 1 leaves the alarm interval untouched.
                if (_campagne.MethodeEnregistrement == ModeEnregistrement.Alarme)
                {
                    if (_campagne.IntervalleMesure != 1)
                        _campagne.IntervalleAlarme = _campagne.IntervalleMesure;
                    _campagne.IntervalleMesure = 1;
                }

                campagne.conditionArret = _campagne.ConditionArret;
                campagne.conditionDepart = _campagne.ConditionDepart;
                DateTime dateTemp = _campagne.DateDepart;
                // Subtracting the seconds part turns 10:15:42 into 10:15:00; milliseconds, if any,
                // are kept.
                campagne.dateDepart = dateTemp.AddSeconds(-1 * _campagne.DateDepart.Second); // on met les secondes a zero
                dateTemp = _campagne.DateFin;
                campagne.dateFin = dateTemp.AddSeconds(-1 * _campagne.DateFin.Second);
                // Durations above int.MaxValue are capped rather than overflowing Convert.ToInt32.
                campagne.dureeEnregistrement = Convert.ToInt32(Math.Min(int.MaxValue, _campagne.Duree));
                // The state and point counters are written as empty, so the device receives a
                // configuration with nothing recorded yet.
                campagne.etatCampagne = EtatCampagne.Aucune;
                campagne.indexPremierPoint = 0;
                campagne.infosCampagne = _campagne.Commentaire;
                campagne.modeEnregistrement = _campagne.MethodeEnregistrement;
                campagne.intervalleEnregistrement = _campagne.IntervalleEnregistrement;
                campagne.intervalleEnregistrementAlarme = _campagne.IntervalleAlarme;
                campagne.intervalleMesure = _campagne.IntervalleMesure;
                campagne.modeAffichage = _campagne.ModeAffichage;
                campagne.nbBoucle = 0;
                campagne.nbPointAEnregistrer = _campagne.NbPointAEnregistrer;
                campagne.nbPointEnregistrer = 0;
                campagne.nomCampagne = _campagne.Nom;
                campagne.utiliserBoutonStop = _campagne.UtiliserBoutonStop;

                campagne.voies = new InfosVoieKistock[_campagne.Voies.Count];
                // The frame holds at most 9 time shifts; any further entries in the campaign are
                // not sent.
                campagne.decalagesHoraires = new Protocoles.Norneren.Module_Kistock2015.DecalageHoraire[Math.Min(9, _campagne.DecalagesHoraires.Count)];
                campagne.UtiliserLedAlarme = _campagne.UtiliserLedAlarme;
                campagne.UtiliserLedFonctionnement = _campagne.UtiliserLedON;

                for (int j = 0; j < campagne.decalagesHoraires.Length; j++)
                {
                    campagne.decalagesHoraires[j] = new Protocoles.Norneren.Module_Kistock2015.DecalageHoraire();
                    campagne.decalagesHoraires[j].dateDecalage = _campagne.DecalagesHoraires[j].DateHeure;
                    campagne.decalagesHoraires[j].decalage = _campagne.DecalagesHoraires[j].Decalage;
                }

                for (int i = 0; i < campagne.voies.Length; i++)
                {
                    if (_campagne.MethodeEnregistrement == ModeEnregistrement.Alarme)
                    {
                        // Alarm mode clears the threshold delays on the campaign channels as well
                        // as in the frame.
                        _campagne.Voies[i].SeuilBas.Temporisation = 0;
                        _campagne.Voies[i].SeuilHaut.Temporisation = 0;
                    }

                    // The frame holds a single alarm flag set when either threshold is active;
                    // LireConfiguration later copies it back to both thresholds.
                    campagne.voies[i].activerAlarme = _campagne.Voies[i].SeuilBas.Activer || _campagne.Voies[i].SeuilHaut.Activer;
                    campagne.voies[i].afficher = _campagne.Voies[i].Visible;
                    campagne.voies[i].enregistrer = _campagne.Voies[i].Enregistrer;
                    campagne.voies[i].nomVoie = _campagne.Voies[i].Nom;
                    campagne.voies[i].seuilBasAlarme = _campagne.Voies[i].SeuilBas.Valeur;
                    campagne.voies[i].seuilHautAlarme = _campagne.Voies[i].SeuilHaut.Valeur;
                    // Convert.ToUInt16 throws for a delay below 0 or above 65535. The exception
                    // leaves the method before the link is opened, and the finally block still
                    // closes it.
                    campagne.voies[i].tempoSeuilBas = Convert.ToUInt16(_campagne.Voies[i].SeuilBas.Temporisation);
                    campagne.voies[i].tempoSeuilHaut = Convert.ToUInt16(_campagne.Voies[i].SeuilHaut.Temporisation);
                    campagne.voies[i].unite = _campagne.Voies[i].Unite.Code;
                    // The probe code is cast to a byte, so only its low 8 bits reach the device.
                    campagne.voies[i].typeSonde = (byte)_campagne.Voies[i].CodeSonde;

                    campagne.voies[i].convertir = _campagne.Voies[i].Convertir;
                    campagne.voies[i].minConversion = _campagne.Voies[i].ConversionMin;
                    campagne.voies[i].maxConversion = _campagne.Voies[i].ConversionMax;
                    campagne.voies[i].uniteLibrePC = _campagne.Voies[i].UniteConversion.Designation;
                    campagne.voies[i].uniteConversion = _campagne.Voies[i].UniteConversion.Code;
                    campagne.voies[i].uniteLibreAppareil = _campagne.Voies[i].UniteConversion.Digits;
                    campagne.voies[i].nbDecimales = _campagne.Voies[i].UniteConversion.NbDecimales;

                    // A channel without a probe (type 0) is never sent as recorded, matching the
                    // same rule applied when reading.
                    if (campagne.voies[i].typeSonde == 0)
                        campagne.voies[i].enregistrer = false;
                }

                // The link is opened only after the frame is fully built, so a failure while
                // building sends nothing.
                if (!_communication.Ouvrir())
                    retour = Resultat.ErreurCommunication;

                // Only class 320 devices receive Bluetooth options, and they are written before
                // the header.
                if (_codeClasse == Classe.Classe320 && retour == Resultat.Ok)
                {
                    if (_protocole.EcritureOptionsBluetoothClasse300(0, Destinations.Appareil_ET_Module, _campagne.BluetoothActiver, _campagne.BluetoothProteger, _campagne.MotDePasseBluetooth) != ResultatsComm.CommOk)
                        retour = Resultat.ErreurProtocole;
                }

                if (retour == Resultat.Ok)
                {
                    if (_protocole.EcritureEnteteCampagneKistockClasse200300(0, Destinations.Appareil_ET_Module, campagne) != ResultatsComm.CommOk)
                        retour = Resultat.ErreurProtocole;
                }

                if (retour == Resultat.Ok)
                {
                    Utilisateurs.Evenement.AjouterEvenement(Designation + " - " + NumeroSerie, Utilisateurs.Evenement.TypesSources.ApplicationPC, Utilisateurs.Evenement.TypesEvenements.EcrireCampagne, Designation + " - " + NumeroSerie);
                }
            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }

            return retour;
        }
        
        /// <summary>
        /// Reads the identification and the name, derives the class and the display flag, and
        /// refuses any class other than 220 or 320. The identification fields are stored before the
        /// class check, so they stay set on an incompatible device.
        /// </summary>
        public override Resultat Identifier()
        {
            Resultat retour = Resultat.Ok;
            InfosIdentification identification = new InfosIdentification();
            string designation = "";

            try
            {
                if (!_communication.Ouvrir())
                    retour = Resultat.ErreurCommunication;

                if (retour == Resultat.Ok)
                {
                    if (_protocole.LectureIdentification(0, Destinations.Appareil_ET_Module, out identification) != ResultatsComm.CommOk)
                        retour = Resultat.ErreurProtocole;
                    else
                    {
                        _code = identification.codeProduit;
                        _version = identification.versionSoft;
                        _build = identification.build;
                        _infosSupplementaire = identification.infosSoft;
                        _numSerie = identification.numeroSerie;

                        // Bits 20 to 23 of the product code give the class and bit 8 gives the
                        // display flag. For example, a code of 0x00A00100 yields class nibble 0xA
                        // and a display.
                        _codeClasse = (Classe)((_code >> 20) & 0xF);
                        _afficheur = Convert.ToBoolean(((_code >> 8) & 0x1));

                        // Class 220 devices get half the value cap.
                        if (CodeClasse == Classe.Classe220)
                            _campagne.NombreValeursMax = 1000000;
                    }
                }

                if (retour == Resultat.Ok)
                {
                    // The name read here becomes the designation, which MiseAJour also uses as the
                    // firmware file name.
                    if (_protocole.LectureNom(0, Destinations.Appareil_ET_Module, out designation) != ResultatsComm.CommOk)
                        retour = Resultat.ErreurProtocole;
                    else
                        _designation = designation;

                    // When the application name matches this fixed string, the two listed product
                    // codes take that string as their designation in place of the name read from
                    // the device.
                    if (Global.OptionsGenerales.NomApplication == "CTS-2P")
                    {
                        if (_code == CODE_KT220_O)
                            _designation = "CTS-2P";
                        else if (_code == CODE_KT220_N)
                            _designation = "CTS-2P";
                    }
                }

                if (retour == Resultat.Ok)
                {
                    if (_codeClasse != Classe.Classe220 && _codeClasse != Classe.Classe320)
                        retour = Resultat.AppareilNonCompatible;
                }

                if (retour == Resultat.Ok)
                {
                    // Called only when identification, name and class all succeeded.
                    MajInfosBase();
                }
            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }

            return retour;
        }

        /// <summary>
        /// Probes addresses 1 and 2 on the same port as the device, keeping each probe that
        /// identifies. The returned result is that of the last attempt only, so a failure at
        /// address 1 is hidden when address 2 answers. The link must be a Serie, or the cast gives
        /// null and reading the port throws.
        /// </summary>
        public override Resultat RechercherSondes()
        {
            Resultat retour = Resultat.Ok;
            string port = (_communication as Serie).Port;

            List<Sonde> sondes = new List<Sonde>();

            for (byte i = 1; i <= 2; i++)
            {
                Sonde temp = new Sonde(port, i);
                retour = temp.Identifier();
                if (retour == Resultat.Ok)
                    sondes.Add(temp);

                // Pauses 500 ms after each probe; the value comes from the register constant.
                Thread.Sleep(REGISTRE_PENTE_CLIENT);
            }

            // Replaces the previous probe list, even with an empty array.
            _sondes = sondes.ToArray();

            return retour;
        }

        /// <summary>
        /// Sends the start frame only when the campaign isn't already started. A started campaign
        /// returns Ok, sends nothing and still logs a start event.
        /// </summary>
        public override Resultat LancerCampagne()
        {
            Resultat retour = Resultat.Ok;
            try
            {
                if (_campagne.Etat != EtatCampagne.Demarree)
                {
                    if (!_communication.Ouvrir())
                        retour = Resultat.ErreurCommunication;
                    if (retour == Resultat.Ok)
                    {
                        if (_protocole.DemarrerArreterCampagneKistock(0, Destinations.Appareil_ET_Module, 0) != ResultatsComm.CommOk)
                            retour = Resultat.ErreurProtocole;
                        else
                        {
                            _campagne.Etat = EtatCampagne.Demarree;
                            // Online polling starts at the normal recording interval with no
                            // alarm, so the first LirePointOnline compares against a clean state.
                            _intervalleOnline = _campagne.IntervalleEnregistrement;
                            _etatAlarmeOnlineSurveillance = false; 
                        }
                    }
                }
            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }

            if (retour == Resultat.Ok)
            {
                if (_campagne.ConditionDepart == Protocoles.Norneren.Module_Kistock2015.ConditionDepart.Magnetique)
                {
                    Utilisateurs.Evenement.AjouterEvenement(Designation + " - " + NumeroSerie, Utilisateurs.Evenement.TypesSources.ApplicationPC, Utilisateurs.Evenement.TypesEvenements.DemarrerCampagneMagnetique, Designation + " - " + NumeroSerie);
                }
                else
                {
                    Utilisateurs.Evenement.AjouterEvenement(Designation + " - " + NumeroSerie, Utilisateurs.Evenement.TypesSources.ApplicationPC, Utilisateurs.Evenement.TypesEvenements.DemarrerCampagne, Designation + " - " + NumeroSerie);
                }
            }

            return retour;
        }

        /// <summary>
        /// Reads the device header and builds a new campaign object from it. Fields absent from the
        /// header fall back to the new object's defaults, and references to the old campaign no
        /// longer follow the device.
        /// </summary>
        public override Resultat LireConfiguration()
        {
            Resultat retour = Resultat.Ok;
            EnteteCampagneKistock campagne = new EnteteCampagneKistock();

            try
            {
                if (!_communication.Ouvrir())
                    retour = Resultat.ErreurCommunication;

                if (retour == Resultat.Ok)
                {
                    // The third argument is 1000 here and 500 in LireEtatCampagne.
                    if (_protocole.LectureEnteteCampagneKistockClasse200300(0, Destinations.Appareil_ET_Module, 1000, out campagne) != ResultatsComm.CommOk)
                        retour = Resultat.ErreurProtocole;
                }

                if (retour == Resultat.Ok)
                {
                    // The battery values are refreshed only here, so PourcentageBatterie and the
                    // lifetime estimates reflect the last configuration read.
                    _niveauPile = campagne.niveauPile;
                    _tensionPile = campagne.tensionPile;

                    _campagne = new Campagne();

                    // The cap must be set again because the new object replaced the one sized by
                    // Identifier.
                    _campagne.NombreValeursMax = 2000000;

                    if (CodeClasse == Classe.Classe220)
                        _campagne.NombreValeursMax = 1000000;


                    _campagne.CodeAppareil = Code;
                    _campagne.DesignationAppareil = Designation;
                    _campagne.NumeroSerieAppareil = NumeroSerie;
                    _campagne.VersionAppareil = Version;
                    _campagne.BuildAppareil = Build;
                    _campagne.InfosSupplementaireAppareil = InfosSupplementaire;
                    _campagne.Nom = campagne.nomCampagne;
                    _campagne.NomModifier = campagne.nomCampagne;
                    _campagne.ConditionDepart = campagne.conditionDepart;
                    _campagne.ConditionArret = campagne.conditionArret;
                    _campagne.DateDepart = campagne.dateDepart;
                    _campagne.DateFin = campagne.dateFin;
                    _campagne.Duree = campagne.dureeEnregistrement;
                    _campagne.Etat = campagne.etatCampagne;
                    _campagne.IndexPremierPoint = campagne.indexPremierPoint;
                    _campagne.Commentaire = campagne.infosCampagne;
                    _campagne.CommentaireModifier = campagne.infosCampagne;
                    _campagne.IntervalleEnregistrement = campagne.intervalleEnregistrement;
                    _campagne.IntervalleMesure = campagne.intervalleMesure;
                    _campagne.IntervalleAlarme = campagne.intervalleEnregistrementAlarme;
                    _campagne.ModeAffichage = campagne.modeAffichage;
                    _campagne.MethodeEnregistrement = campagne.modeEnregistrement;
                    _campagne.NbBoucle = (int)campagne.nbBoucle;
                    _campagne.NbPointAEnregistrer = campagne.nbPointAEnregistrer;

                    // A negative count is clamped to 0, because Convert.ToUInt32 throws on
                    // negative values.
                    if (campagne.nbPointEnregistrer < 0)
                        campagne.nbPointEnregistrer = 0;

                    _campagne.NbPoints = Convert.ToUInt32(campagne.nbPointEnregistrer);
                    _campagne.UtiliserBoutonStop = campagne.utiliserBoutonStop;
                    _campagne.UtiliserLedON = campagne.UtiliserLedFonctionnement;
                    _campagne.UtiliserLedAlarme = campagne.UtiliserLedAlarme;

                    _campagne.DecalagesHoraires.Clear();
                    foreach (Protocoles.Norneren.Module_Kistock2015.DecalageHoraire dH in campagne.decalagesHoraires)
                    {
                        Campagnes.DecalageHoraire dHD = new Campagnes.DecalageHoraire();
                        dHD.DateHeure = dH.dateDecalage;
                        // The shift goes through a byte then an sbyte, so 0xFE becomes -2 and 0xFF
                        // becomes -1. Convert.ToByte throws for values outside 0 to 255.
                        dHD.Decalage = (sbyte)Convert.ToByte(dH.decalage);
                        _campagne.DecalagesHoraires.Add(dHD);
                    }


                    // All channels are created before any is filled, so indexes are valid while
                    // the second loop runs.
                    _campagne.Voies = new List<Voie>();
                    for (int i = 0; i < campagne.voies.Length; i++)
                        _campagne.Voies.Add(new Voie());
                    for (int i = 0; i < campagne.voies.Length; i++)
                    {
                        // Compatibility is queried with 1-based channel numbers.
                        Sonde[] sondesCompatible = SondesCompatibles(i + 1);
                        Unite[] unitesCompatible = new Unite[0];

                        Voie v = _campagne.Voies[i];
                        v.IndexVoie = i;
                        v.Enregistrer = campagne.voies[i].enregistrer;
                        v.Convertir = campagne.voies[i].convertir;
                        v.Nom = campagne.voies[i].nomVoie;
                        v.NomModifier = campagne.voies[i].nomVoie;
                        v.Visible = campagne.voies[i].afficher;
                        v.Unite.Code = campagne.voies[i].unite;
                        v.UniteModifier.Code = campagne.voies[i].unite;
                        v.UniteConversion.Code = campagne.voies[i].uniteConversion;
                        v.UniteConversion.NbDecimales = campagne.voies[i].nbDecimales;
                        v.UniteConversion.Digits = campagne.voies[i].uniteLibreAppareil;
                        v.UniteConversion.Designation = campagne.voies[i].uniteLibrePC;
                        v.ConversionMin = campagne.voies[i].minConversion;
                        v.ConversionMax = campagne.voies[i].maxConversion;
                        // The header has a single alarm flag, so both thresholds get the same
                        // activation.
                        v.SeuilBas.Activer = campagne.voies[i].activerAlarme;
                        v.SeuilHaut.Activer = campagne.voies[i].activerAlarme;
                        v.SeuilBas.Valeur = campagne.voies[i].seuilBasAlarme;
                        v.SeuilHaut.Valeur = campagne.voies[i].seuilHautAlarme;
                        v.SeuilBas.Temporisation = Convert.ToInt32(campagne.voies[i].tempoSeuilBas);
                        v.SeuilHaut.Temporisation = Convert.ToInt32(campagne.voies[i].tempoSeuilHaut);
                        v.CodeAppareil = Code;
                        v.CodeSonde = campagne.voies[i].typeSonde;
                        v.DesignationSonde = Global.OptionsRegionales.RecupTraduction("Sonde_" + campagne.voies[i].typeSonde.ToString());

                        // Internal channels come first. For example, with 3 internal channels,
                        // indexes 0 to 2 are internal channels 1 to 3, and index 3 is external
                        // channel 1.
                        if (i < NbVoieInterne())
                        {
                            v.Interne = true;
                            v.NumeroVoie = i + 1;
                        }
                        else
                        {
                            v.Interne = false;
                            v.NumeroVoie = i + 1 - NbVoieInterne();
                        }

                        // Any exception here is swallowed and skips the remaining fixes for this
                        // channel only. For example, an empty compatible-probe array throws on
                        // index 0, leaving the channel's probe and units as read from the header.
                        try
                        {
                            // A probe code not in the compatible list is replaced by the first
                            // compatible probe.
                            if (sondesCompatible.Cast<Sonde>().Where(s => s.Code == v.CodeSonde).Count() <= 0)
                                v.CodeSonde = sondesCompatible[0].Code;

                            unitesCompatible = v.UnitesCompatibles();
                            if (unitesCompatible.Length > 0)
                            {
                                // A missing or unused unit takes the first compatible unit; a real
                                // unit keeps its code and has its decimals recomputed.
                                if (v.Unite == null || v.Unite.Code == Unites.Aucune || v.Unite.Code == Unites.NonUtilise)
                                {
                                    v.Unite.Code = unitesCompatible[0].Code;
                                    v.Unite.NbDecimales = unitesCompatible[0].NbDecimales;
                                }
                                else
                                    v.Unite.NbDecimales = Convert.ToByte(v.RecupNbDecimales(v.Unite));
                            }
                            else
                            {
                                // With no compatible unit, the channel shows no unit with one
                                // decimal.
                                v.Unite.Code = Unites.Aucune;
                                v.Unite.NbDecimales = 1;
                            }

                            v.UniteModifier.Code = v.Unite.Code;
                            v.UniteModifier.NbDecimales = v.Unite.NbDecimales;

                            // Without a probe, the channel is marked as not recorded, the same
                            // rule EcrireConfiguration applies.
                            if (v.CodeSonde == 0)
                                v.Enregistrer = false;
                        }
                        catch (Exception) { }

                    }

                    // Only class 320 reads Bluetooth options. The protocol result code isn't
                    // checked; only an exception resets the three values to off and zero.
                    if (CodeClasse == Classe.Classe320)
                    {
                        bool bluetoothActiver = false;
                        bool bluetoothProteger = false;
                        short msgPasseBluetooth = 0;

                        try
                        {
                            _protocole.LectureOptionsBluetoothClasse300(0, Destinations.Appareil_ET_Module, out bluetoothActiver, out bluetoothProteger, out msgPasseBluetooth);
                        }
                        catch (Exception)
                        {
                            bluetoothActiver = false;
                            bluetoothProteger = false;
                            msgPasseBluetooth = 0;
                        }

                        _campagne.BluetoothActiver = bluetoothActiver;
                        _campagne.BluetoothProteger = bluetoothProteger;
                        _campagne.MotDePasseBluetooth = msgPasseBluetooth;
                    }
                }

            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }
            return retour;
        }

        /// <summary>
        /// Refreshes only the campaign state from the header. The state is assigned even when the
        /// read failed, from whatever the out value holds.
        /// </summary>
        public override Resultat LireEtatCampagne()
        {
            Resultat retour = Resultat.Ok;
            EnteteCampagneKistock campagne = new EnteteCampagneKistock();
            try
            {
                if (!_communication.Ouvrir())
                    retour = Resultat.ErreurCommunication;

                if (retour == Resultat.Ok)
                {
                    if (_protocole.LectureEnteteCampagneKistockClasse200300(0, Destinations.Appareil_ET_Module, REGISTRE_PENTE_CLIENT, out campagne) != ResultatsComm.CommOk)
                        retour = Resultat.ErreurProtocole;
                    _campagne.Etat = campagne.etatCampagne;
                }

            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }
            return retour;
        }

        /// <summary>
        /// The write is attempted even when opening failed. In that case the protocol error
        /// replaces the communication error in the result.
        /// </summary>
        public override Resultat EcrireDateHeure(DateTime dDateHeure)
        {
            Resultat retour = Resultat.Ok;

            try
            {
                if (!_communication.Ouvrir())
                    retour = Resultat.ErreurCommunication;

                if (_protocole.EcritureDateHeure(0, Destinations.Appareil_ET_Module, dDateHeure) != ResultatsComm.CommOk)
                    retour = Resultat.ErreurProtocole;
            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }

            return retour;
        }

        /// <summary>
        /// Lists the correctable measures, gives each a 1-based number and reads its slope and
        /// offset from its block of five registers. A failed register read marks the result as an
        /// error but the loop continues with the other measures. The early return on a failed list
        /// still closes the link through finally.
        /// </summary>
        public override Resultat LireMesuresCorrigeables()
        {
            Resultat retour = Resultat.Ok;

            InfosMesure[] mesures = new InfosMesure[0];

            try
            {
                if (!_communication.Ouvrir())
                    retour = Resultat.ErreurCommunication;

                if (retour == Resultat.Ok)
                {
                    if (_protocole.LectureListeMesure(0, Destinations.Appareil_ET_Module, TypesValeur.ACorriger, out mesures) != ResultatsComm.CommOk)
                    {
                        retour = Resultat.ErreurProtocole;
                        return retour;
                    }
                    _mesuresCorrigeables = new CorrectionMesure[mesures.Length];

                    for (int i = 0; i < mesures.Length; i++)
                    {
                        object pente = null;
                        Formats formatValeur = Formats.Reel;

                        _mesuresCorrigeables[i] = new CorrectionMesure();
                        _mesuresCorrigeables[i].Mesure = mesures[i].type;
                        _mesuresCorrigeables[i].Unite.Code = mesures[i].unite;
                        _mesuresCorrigeables[i].Plage.Minimum = mesures[i].plageMin;
                        _mesuresCorrigeables[i].Plage.Maximum = mesures[i].plageMax;
                        _mesuresCorrigeables[i].Numero = i + 1;
                        _mesuresCorrigeables[i].Index = mesures[i].index;
                        _mesuresCorrigeables[i].Interne = mesures[i].mesureInterne;


                        if (_codeClasse == Classe.Classe220)
                        {
                            // On class 220, an external temperature measure with range -20 to 80
                            // or -20 to 70 gets its label suffixed with the translation of probe
                            // 19.
                            if ((mesures[i].plageMin == -20f && (mesures[i].plageMax == 80f || mesures[i].plageMax == 70f)) && mesures[i].type == TypeMesure.Temperature && !mesures[i].mesureInterne)
                                _mesuresCorrigeables[i].Designation = Global.OptionsRegionales.RecupTraduction("Mes_" + (int)mesures[i].type) + " (" + Global.OptionsRegionales.RecupTraduction("Sonde_19") + ")";
                        }
                        else if (_codeClasse == Classe.Classe320)
                        {
                            // On this class 320 product with exactly five measures, indexes 1 and
                            // 2 are labelled probe 1 and indexes 3 and 4 probe 2; index 0 keeps
                            // its default label.
                            if (Code == CODE_KT320 && mesures.Length == 5)
                            {
                                if (i == 1 || i == 2)
                                    _mesuresCorrigeables[i].Designation = Global.OptionsRegionales.RecupTraduction("Mes_" + (int)mesures[i].type) + " (" + Global.OptionsRegionales.RecupTraduction("Trad_sonde") + " 1)";
                                else if (i == 3 || i == 4)
                                    _mesuresCorrigeables[i].Designation = Global.OptionsRegionales.RecupTraduction("Mes_" + (int)mesures[i].type) + " (" + Global.OptionsRegionales.RecupTraduction("Trad_sonde") + " 2)";
                            }
                        }

                        // Measure index 3 reads its slope at 500 + 15 = 515. The boxed value is
                        // unboxed as a float.
                        if (_protocole.LectureRegistre(0, Destinations.Appareil_ET_Module, REGISTRE_PENTE_CLIENT + mesures[i].index * 5, out pente, out formatValeur) == ResultatsComm.CommOk)
                            _mesuresCorrigeables[i].Pente = (float)pente;
                        else
                            retour = Resultat.ErreurProtocole;
                        // The same variable is reused to receive the offset from the next
                        // register.
                        if (_protocole.LectureRegistre(0, Destinations.Appareil_ET_Module, REGISTRE_OFFSET_CLIENT + mesures[i].index * 5, out pente, out formatValeur) == ResultatsComm.CommOk)
                            _mesuresCorrigeables[i].Offset = (float)pente;
                        else
                            retour = Resultat.ErreurProtocole;
                    }
                }

            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }

            return retour;
        }

        /// <summary>
        /// Writes slope and offset as reals in the measure's register block, for example 510 and
        /// 511 for index 2. Both writes are attempted, and either failure gives ErreurProtocole.
        /// </summary>
        public override Resultat EcrireCorrection(CorrectionMesure cCorrection)
        {
            Resultat retour = Resultat.Ok;

            try
            {
                if (!_communication.Ouvrir())
                    retour = Resultat.ErreurCommunication;

                if (retour == Resultat.Ok)
                {
                    if (_protocole.EcritureRegistre(0, Destinations.Appareil_ET_Module, REGISTRE_PENTE_CLIENT + cCorrection.Index * 5, Formats.Reel, cCorrection.Pente) != ResultatsComm.CommOk)
                        retour = Resultat.ErreurProtocole;
                    if (_protocole.EcritureRegistre(0, Destinations.Appareil_ET_Module, REGISTRE_OFFSET_CLIENT + cCorrection.Index * 5, Formats.Reel, cCorrection.Offset) != ResultatsComm.CommOk)
                        retour = Resultat.ErreurProtocole;
                }

            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }

            return retour;
        }

        /// <summary>
        /// Unpacks the archive into the update folder's UNZIP subfolder and sends
        /// "&lt;designation&gt;.bin" to the device. Paths are built by plain concatenation, so the
        /// update folder path must end with a separator.
        /// </summary>
        public override Resultat MiseAJour(String fFichierZip, Protocoles.Norneren.Procedures.Avancement aAvancement)
        {
            Resultat retour = Resultat.Ok;

            if (!Directory.Exists(Global.OptionsGenerales.CheminDossierMaj))
                Directory.CreateDirectory(Global.OptionsGenerales.CheminDossierMaj);

            FastZip zip = new FastZip();
            Directory.CreateDirectory(Global.OptionsGenerales.CheminDossierMaj + "UNZIP");
            // The stale file is deleted before extraction so the existence check below proves this
            // archive contained it.
            File.Delete(Global.OptionsGenerales.CheminDossierMaj + "UNZIP\\" + _designation + ".bin");
            zip.ExtractZip(fFichierZip, Global.OptionsGenerales.CheminDossierMaj + "UNZIP", "");

            // Waits one second before checking for the extracted file.
            System.Threading.Thread.Sleep(1000);
            if (!File.Exists(Global.OptionsGenerales.CheminDossierMaj + "UNZIP\\" + _designation + ".bin"))
                retour = Resultat.ErreurInconnue;

            if (retour == Resultat.Ok)
            {
                if (_communication.Ouvrir())
                {
                    // The restart delay defaults to 1200 whenever the parameter can't be read.
                    int tempoRedem = 1200;

                    try
                    {
                        tempoRedem = Global.Parametres.LireParametre<int>("TempoRedem");
                    }
                    catch (Exception)
                    {
                        tempoRedem = 1200;
                    }
                    if (_procedures.SimplifierMiseAJourAppareil(0, Destinations.Appareil_ET_Module, Global.OptionsGenerales.CheminDossierMaj + "UNZIP\\" + _designation + ".bin", aAvancement, 3, 1024, 10000, 20000, tempoRedem) != ResultatsComm.CommOk)
                        retour = Resultat.ErreurProtocole;
                }
                else
                    retour = Resultat.ErreurCommunication;

                // Closed only when the file was found; a missing file returns ErreurInconnue
                // without opening the link.
                _communication.Fermer();
            }

            return retour;
        }

        /// <summary>
        /// Compares only the product code with the one stored by Identifier; any open, read or code
        /// mismatch returns false.
        /// </summary>
        public override bool VerifierAppareilIdentique()
        {
            InfosIdentification ii = new InfosIdentification();
            bool retour = false;

            try
            {

                if (_communication.Ouvrir())
                {
                    if (_protocole.LectureIdentification(0, Destinations.Appareil_ET_Module, out ii) == ResultatsComm.CommOk)
                    {
                        if (ii.codeProduit == Code)
                            retour = true;
                    }
                }
            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }

            return retour;
        }

        /// <summary>
        /// Resets a counter measure with no unit by writing 0 as its current value; only the first
        /// such measure is reset. The steps run even when opening failed, and a failed list read
        /// still returns Ok.
        /// </summary>
        public Resultat ResetCompteur(int indexVoie)
        {
            Resultat retour = Resultat.Ok;

            InfosMesure[] mesures = new InfosMesure[0];

            try
            {
                if (!_communication.Ouvrir())
                    retour = Resultat.ErreurCommunication;

                // Class 220 ignores indexVoie and searches the whole device.
                if (_codeClasse == Classe.Classe220)
                {
                    if (_protocole.LectureListeMesure(0, Destinations.Appareil_ET_Module, TypesValeur.MesureEtCalcul, out mesures) == ResultatsComm.CommOk)
                    {
                        foreach (InfosMesure m in mesures)
                        {
                            if (m.type == TypeMesure.Compteur && m.unite == Unites.Aucune)
                            {
                                if (_protocole.EcritureMesure(0, Destinations.Appareil_ET_Module, TypesValeur.ValeurCourante, m.index, 0) != ResultatsComm.CommOk)
                                    retour = Resultat.ErreurProtocole;
                                break;
                            }
                        }
                    }
                }
                else if (_codeClasse == Classe.Classe320)
                {
                    byte canal = 0;

                    // On class 320, channel 1 maps to module channel 1 and channel 3 to module
                    // channel 2; any other index does nothing and returns Ok.
                    if (indexVoie == 1)
                        canal = 1;
                    else if (indexVoie == 3)
                        canal = 2;


                    if (canal > 0)
                    {
                        if (_protocole.LectureListeMesure(canal, Destinations.Module1, TypesValeur.MesureEtCalcul, out mesures) == ResultatsComm.CommOk)
                        {
                            foreach (InfosMesure m in mesures)
                            {
                                if (m.type == TypeMesure.Compteur && m.unite == Unites.Aucune)
                                {
                                    if (_protocole.EcritureMesure(canal, Destinations.Module1, TypesValeur.ValeurCourante, m.index, 0) != ResultatsComm.CommOk)
                                        retour = Resultat.ErreurProtocole;
                                    break;
                                }
                            }
                        }
                    }

                }
            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }

            return retour;
        }


        /// <summary>
        /// Reads the current values and appends one point per value to the recorded channels. In
        /// alarm mode, it first checks thresholds to pick the next polling interval. Values map in
        /// order onto channels with Enregistrer set, skipping the others; for example, channels
        /// [recorded, not, recorded] receive values a and b at indexes 0 and 2.
        /// </summary>
        public Resultat LirePointOnline()
        {
            Resultat retour = Resultat.Ok;

            InfosValeur[] mesures = new InfosValeur[0];

            try
            {
                if (!_communication.Ouvrir())
                    retour = Resultat.ErreurCommunication;

                if (retour == Resultat.Ok)
                {
                    if (_protocole.LectureMesure(0, Destinations.Appareil_ET_Module, TypesValeur.DesignationEtValeurCourante, 31, out mesures) != ResultatsComm.CommOk)
                        retour = Resultat.ErreurProtocole;
                    else
                    {
                        int idxMesure = 0;

                        // The scan stops at the first value below its channel's low threshold or
                        // above its high one. Threshold activation flags aren't consulted.
                        if (_campagne.MethodeEnregistrement == ModeEnregistrement.Alarme)
                        {
                            bool alarme = false;
                            for (int i = 0; i < mesures.Length; i++)
                            {
                                InfosValeur m = mesures[i];

                                Point p = new Point();
                                p.DateHeure = DateTime.Now;
                                p.Valeur = (float)m.valeur;

                                while (_campagne.Voies[idxMesure].Enregistrer == false)
                                    idxMesure++;

                                if (p.Valeur < _campagne.Voies[idxMesure].SeuilBas.Valeur || p.Valeur > _campagne.Voies[idxMesure].SeuilHaut.Valeur)
                                {
                                    alarme = true;
                                    break;
                                }

                                idxMesure++;
                            }

                            // The interval changes only on a transition: entering alarm uses the
                            // alarm interval, and leaving it restores the recording interval.
                            if (alarme != _etatAlarmeOnlineSurveillance)
                            {
                                _etatAlarmeOnlineSurveillance = alarme;
                                if (alarme)
                                    _intervalleOnline = _campagne.IntervalleAlarme;
                                else
                                    _intervalleOnline = _campagne.IntervalleEnregistrement;
                            }
                        }

                        idxMesure = 0;

                        // Every value of one poll gets the same timestamp, so the channels stay
                        // aligned.
                        DateTime date = DateTime.Now;

                        for (int i = 0; i < mesures.Length; i++)
                        {
                            InfosValeur m = mesures[i];

                            Point p = new Point();
                            p.DateHeure = date;
                            p.Valeur = (float)m.valeur;

                            while (_campagne.Voies[idxMesure].Enregistrer == false)
                                idxMesure++;


                            _campagne.AjouterPoint(_campagne.Voies[idxMesure], p);
                            idxMesure++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as ErreurInconnue.
                Utilisateurs.Evenement.AjouterEvenement("Exception", ex);
                retour = Resultat.ErreurInconnue;
            }
            finally
            {
                if (_communication != null)
                    _communication.Fermer();
            }

            // On any failure, a NaN point is appended to every channel, recorded or not, so each
            // poll still leaves one entry per channel.
            if (retour != Resultat.Ok)
            {
                for (int i = 0; i < _campagne.Voies.Count; i++)
                {
                    Point p = new Point();
                    p.DateHeure = DateTime.Now;
                    p.Valeur = float.NaN;
                    _campagne.AjouterPoint(_campagne.Voies[i], p);
                }
            }

            return retour;
        }

        /// <summary>
        /// Returns one timestamped point per current value, or an empty array on any open, read or
        /// exception failure; exceptions are swallowed.
        /// </summary>
        public override Point[] LirePointDirect()
        {
            Point[] retour = new Point[0];

            InfosValeur[] mesures = new InfosValeur[0];

            try
            {
                if ( _communication.Ouvrir())
                {
                    if (_protocole.LectureMesure(0, Destinations.Appareil_ET_Module, TypesValeur.DesignationEtValeurCourante, 31, out mesures) == ResultatsComm.CommOk)
                    {
                        retour = new Point[mesures.Length];

                        for (int i = 0; i < mesures.Length; i++)
                        {
                            InfosValeur m = mesures[i];

                            Point p = new Point();
                            p.DateHeure = DateTime.Now;
                            p.Valeur = (float)m.valeur;
                            retour[i] = p;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closed through the Communication property rather than the field used elsewhere.
                Communication.Fermer();
            }

            return retour;
        }

        /// <summary>
        /// Modes d'enregistrement : la trame de classe 200/300 porte l'intervalle de mesure
        /// (minimum, maximum, moyenne) et l'intervalle d'alarme (surveillance).
        /// </summary>
        public override ModeEnregistrement[] ModesEnregistrementsCompatibles()
        {
            return new ModeEnregistrement[] { ModeEnregistrement.Instantane, ModeEnregistrement.Minimum, ModeEnregistrement.Maximum, ModeEnregistrement.Moyenne, ModeEnregistrement.Surveillance };
        }

        /// <summary>
        /// Conditions de départ : la trame de classe 200/300 n'en garde que les 3 bits de poids
        /// faible, seules les valeurs 1 à 4 s'y écrivent.
        /// </summary>
        public override ConditionDepart[] ConditionsDepartsCompatibles(ModeEnregistrement mModeEnregistrement)
        {
            // The mode argument isn't used; every mode gets the same list.
            return new ConditionDepart[] { ConditionDepart.Date, ConditionDepart.Bouton, ConditionDepart.PC, ConditionDepart.Online };
        }

        /// <summary>
        /// Conditions d'arrêt : un départ online (points lus par le PC) s'arrête par le PC ;
        /// sinon date, durée, nombre de points, mémoire pleine, boucle ou arrêt par le PC.
        /// </summary>
        public override ConditionArret[] ConditionsArretCompatibles(ModeEnregistrement mModeEnregistrement, ConditionDepart dDepartSelectionne)
        {
            // An online start allows only an online stop; every other start allows the full list.
            if (dDepartSelectionne == ConditionDepart.Online)
                return new ConditionArret[] { ConditionArret.Online };
            return new ConditionArret[] { ConditionArret.Date, ConditionArret.Duree, ConditionArret.Nombre_point, ConditionArret.Memoire_totale, ConditionArret.Boucle, ConditionArret.Online };
        }

        #endregion

        #region Méthodes Privates

        /// <summary>
        /// Estimates days of battery for class 220 as a base current plus averaged probe currents.
        /// For example, with a display, 100 % battery, probe 10 alone, a 10 s measurement interval
        /// and a 60 s recording interval: 5 + 9.535 + 9.905 = 19.44, and 600 / 0.01944 / 24 gives
        /// 1286.
        /// </summary>
        private int AutonomiePileEnJours200()
        {
            double periodeSleep_enr = _campagne.IntervalleEnregistrement * 1000;

            double Ismallsleep = 0;
            double Ibase = 2;
            double Iafficheur = 3;
            double I1 = 10;
            double Trun_totale = 0;
            double Irun = 430;
            // The usable capacity scales with the battery percentage; for example, 50 % gives 300.
            double capaUtile = 600d * (PourcentageBatterie / 100f);

            double Trun_200_15 = 160;
            double Tenr_200_15 = 30;
            double I_200_15 = 35;
            double T_200_15 = 160;

            double Trun_200_19 = 210;
            double Tenr_200_19 = 50;
            double I_200_19 = 55;
            double T_200_19 = 210;

            double Trun_200_8 = 160;
            double Tenr_200_8 = 30;
            double I_200_8 = 60;
            double T_200_8 = 160;

            double Trun_200_18 = 130;
            double Tenr_200_18 = 30;
            double I_200_18 = 1100;
            double T_200_18 = 130;

            double Trun_200_6 = 160;
            double Tenr_200_6 = 30;
            double I_200_6 = 60;
            double T_200_6 = 160;

            double Trun_200_10 = 90;
            double Tenr_200_10 = 30;
            double I_200_10 = 50;
            double T_200_10 = 90;

            double Trun_200_1 = 320;
            double Tenr_200_1 = 20;
            double I_200_1 = 250;
            double T_200_1 = 320;

            double Trun_200_23 = 105;
            double Tenr_200_23 = 35;
            double I_200_23 = 20;
            double T_200_23 = 105;

            // paramètres fixes
            Ismallsleep += Ibase;
            if (Afficheur)
                Ismallsleep += Iafficheur;

            // Holds the previous recorded channel's probe code, so consecutive recorded channels
            // on the same probe are charged once. For example, codes [8, 8, 8] count once, while
            // [8, not recorded, 8] count twice because a skipped channel resets the code to 0.
            int index = 0;
            foreach (Voie v in _campagne.Voies)
            {
                if (v.Enregistrer)
                {
                    if (index != v.CodeSonde)
                    {
                        // Probe codes not listed, such as 16, 20 or 21, add nothing to this model.
                        switch (v.CodeSonde)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                                CalculConso200(Irun, Trun_200_1, Tenr_200_1, I_200_1, T_200_1, ref Trun_totale, ref Ismallsleep);
                                break;
                            case 6:
                            case 7:
                                CalculConso200(Irun, Trun_200_6, Tenr_200_6, I_200_6, T_200_6, ref Trun_totale, ref Ismallsleep);
                                break;
                            case 8:
                            case 9:
                            case 11:
                            case 12:
                            case 13:
                            case 14:
                                CalculConso200(Irun, Trun_200_8, Tenr_200_8, I_200_8, T_200_8, ref Trun_totale, ref Ismallsleep);
                                break;
                            case 10:
                                CalculConso200(Irun, Trun_200_10, Tenr_200_10, I_200_10, T_200_10, ref Trun_totale, ref Ismallsleep);
                                break;
                            case 15:
                            case 17:
                                CalculConso200(Irun, Trun_200_15, Tenr_200_15, I_200_15, T_200_15, ref Trun_totale, ref Ismallsleep);
                                break;
                            case 18:
                                CalculConso200(Irun, Trun_200_18, Tenr_200_18, I_200_18, T_200_18, ref Trun_totale, ref Ismallsleep);
                                break;
                            case 19:
                            case 22:
                                CalculConso200(Irun, Trun_200_19, Tenr_200_19, I_200_19, T_200_19, ref Trun_totale, ref Ismallsleep);
                                break;
                            case 23:
                                CalculConso200(Irun, Trun_200_23, Tenr_200_23, I_200_23, T_200_23, ref Trun_totale, ref Ismallsleep);
                                break;
                        }
                    }
                    index = v.CodeSonde;
                }
                else
                    index = 0;
            }

            // The idle term is weighted by the share of the recording period not spent running.
            // For example, a 60,000 period with 570 of run time gives 10 * 59430 / 60000 = 9.905.
            Ismallsleep += I1 * (periodeSleep_enr - Trun_totale) / periodeSleep_enr;

            // Capacity is divided by the current over 1000, then by 24, and floored. For example,
            // 600 / (19.44 / 1000) / 24 = 1286.008 gives 1286.
            int retour = Convert.ToInt32(Math.Floor(capaUtile / (Ismallsleep / 1000d) / 24d));

            return retour;
        }

        /// <summary>
        /// Estimates days for class 320. The product code picks a capacity scaled by the battery
        /// percentage, and fixed, Bluetooth and per-probe currents are added, averaged over the
        /// measurement interval. For example, 100 % on a default product with no display, no
        /// Bluetooth and no probes: Ismallsleep 18, ah = 5,400,000 / 157,680 = 34.25, capacity 5400
        /// * 0.6575 = 3550.7, and 3,550,660 / 432 gives 8219 days.
        /// </summary>
        private int AutonomiePileEnJours300()
        {
            double periodeSleep_mesure = _campagne.IntervalleMesure * 1000;

            double Ismallsleep = 0;
            double Trun_entreepulse = 5;
            double U8733 = 2;
            double Trun_setup = 60;
            double Ecran = 16;
            double Itor_affich = 450;
            double Itor;

            double IbPT1000 = 980;
            double TbPT1000 = 0.064;
            double ItorAdcPT1000 = 220;
            double TtorAdcPT1000 = 266;

            double IbCaCl2 = 60;
            double TbCaCl2 = 300;
            double ItorAdcCaCl2 = 10000;
            double TtorAdcCaCl2 = 70;
            double TenrAdcCaCl2 = 200;

            double IbResistance = 10000;
            double TtorAdcResistance = 70;
            double TenrAdcResistance = 200;

            double IbCO2 = 380;
            double TbCO2 = 20;
            double ItorAdcCO2 = 250;
            double TtorCO2 = 8200;

            double IbNH4 = 42;
            double TbNH4 = 252;
            double ItorAdcNH4 = 7500;
            double TtorAdcNH4 = 15000;
            double TenrAdcNH4 = 15000;
            double Iboost_300_8 = 780;
            double Iboost_300_8_237 = 470;
            double Iboost_300_9 = 1820;
            double Iboost_300_9_237 = 442;
            double Iboost_300_11 = 1820;
            double Iboost_300_11_237 = 442;
            double Trun_300_9 = 600;
            double Trun_300_8 = 74;
            double Iboost_300_10 = 2400;
            double Trun_300_10 = 600;
            double Iboost_300_15 = 2050;
            double Iboost_300_15_237 = 312;
            double Iboost_300_14 = 7000;
            double Iboost_300_14_237 = 204;
            double Trun_300_14 = 248;

            // The four listed codes use 2500, KCC320 uses 2900, and every other code, including
            // class 220 codes if ever reached, uses 5400.
            switch (_code)
            {
                case CODE_KP320:
                case CODE_KP321:
                case CODE_KTT320:
                case CODE_KPA320:
                    Itor = 2500d * (PourcentageBatterie / 100f);
                    break;
                case CODE_KCC320:
                    Itor = 2900d * (PourcentageBatterie / 100f);
                    break;
                default:
                    Itor = 5400d * (PourcentageBatterie / 100f);
                    break;
            }

            // paramètres fixes
            Ismallsleep += U8733;
            Ismallsleep += Ecran;
            if (Afficheur)
                Ismallsleep += Trun_entreepulse;

            // With Bluetooth on, 60 is added, plus two pulses averaged over the measurement
            // period. For example, with a 10,000 period: 7000 * 204 / 10000 = 142.8 and 450 * 248
            // / 10000 = 11.16.
            if (_campagne.BluetoothActiver)
            {
                Ismallsleep += Trun_setup;
                Ismallsleep += Iboost_300_14 * (Iboost_300_14_237 / periodeSleep_mesure);
                Ismallsleep += Itor_affich * (Trun_300_14 / periodeSleep_mesure);
            }

            int index = 0;
            foreach (Voie v in _campagne.Voies)
            {
                if (v.Enregistrer)
                {
                    if (index != v.CodeSonde)
                    {
                        // Probe codes 18, 19 and 23 are absent and add nothing here. Arguments are
                        // positional, so each case's current and time products come from whichever
                        // values sit in those slots.
                        switch (v.CodeSonde)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                                CalculConso300(Itor_affich, ItorAdcCO2, IbCO2, TbCO2, ref Ismallsleep);
                                break;
                            case 6:
                            case 7:
                                CalculConsoSonde(Iboost_300_11, Iboost_300_11_237, ref Ismallsleep);
                                break;
                            case 8:
                            case 9:
                            case 11:
                            case 12:
                            case 13:
                            case 14:
                                CalculConsoSonde(Iboost_300_9, Iboost_300_9_237, ref Ismallsleep);
                                break;
                            case 10:
                                // Probe 10 adds a flat 600 plus one averaged pulse. For example,
                                // with a 10,000 period: 450 * 74 / 10000 = 3.33.
                                Ismallsleep += Trun_300_9;
                                Ismallsleep += Itor_affich * (Trun_300_8 / periodeSleep_mesure);
                                break;
                            case 16:
                                CalculConsoSonde(Iboost_300_15, Iboost_300_15_237, ref Ismallsleep);
                                break;
                            case 17:
                                CalculConso300(Itor_affich, ItorAdcPT1000, IbPT1000, TbPT1000, ref Ismallsleep);
                                break;
                            case 20:
                                CalculConsoSonde(Iboost_300_10, Trun_300_10, ref Ismallsleep);
                                break;
                            case 21:
                                CalculConsoSonde(Iboost_300_8, Iboost_300_8_237, ref Ismallsleep);
                                break;
                            case 22:
                                // Traced through CalculConso300, this adds 266 * 60 / period plus
                                // 450 * 300 / period. For example, with a 10,000 period: 1.596 +
                                // 13.5.
                                CalculConso300(Itor_affich, TbCaCl2, TtorAdcPT1000, IbCaCl2, ref Ismallsleep);
                                break;
                            case 24:
                                CalculConso300(Itor_affich, TenrAdcNH4, ItorAdcNH4, TtorAdcNH4, ref Ismallsleep);
                                break;
                            case 25:
                                CalculConso300(Itor_affich, TbNH4, TtorCO2, IbNH4, ref Ismallsleep);
                                break;
                            case 26:
                                CalculConso300(Itor_affich, TenrAdcCaCl2, ItorAdcCaCl2, TtorAdcCaCl2, ref Ismallsleep);
                                break;
                            case 27:
                                CalculConso300(Itor_affich, TenrAdcResistance, IbResistance, TtorAdcResistance, ref Ismallsleep);
                                break;
                        }
                    }
                    // Recorded channels update the previous code, and non-recorded ones reset it
                    // to 0, as in the class 220 model.
                    index = v.CodeSonde;
                }
                else
                    index = 0;
            }

            // The capacity is reduced by a percentage equal to capacity * 1000 over a year of the
            // computed current. For example, 5400 and 18 give 34.25 %, leaving 3550.7.
            double ah = (Itor * 1000d / (Ismallsleep * 24d * 365d));
            Itor = Itor * (1 - ah / 100d);

            // The reduced capacity times 1000 is divided by the daily current and floored. For
            // example, 3,550,660 / (18 * 24) = 8219.1 gives 8219.
            int retour = Convert.ToInt32(Math.Floor(Itor * 1000d / (Ismallsleep * 24d)));

            return retour;
        }

        /// <summary>
        /// Adds three averaged terms to conso: the probe pulse and the run pulse over the
        /// measurement period, and the storage pulse over the recording period. The run time per
        /// recording period is also accumulated for the idle weighting. For example, Trun 90,
        /// Trun_enr 30, periods 10,000 and 60,000: TsleepMesure grows by 30 + 90 * 6 = 570.
        /// </summary>
        private void CalculConso200(double Irun, double Trun, double Trun_enr, double I, double T, ref double TsleepMesure, ref double conso)
        {
            double periodeSleep_mesure = _campagne.IntervalleMesure * 1000;
            double periodeSleep_enr = _campagne.IntervalleEnregistrement * 1000;

            conso = conso + I * T / periodeSleep_mesure;
            conso = conso + Irun * Trun / periodeSleep_mesure;
            conso = conso + (Irun * Trun_enr) / periodeSleep_enr;

            // The factor is the number of measurements per recording; for example, 60,000 / 10,000
            // = 6 runs of Trun each.
            TsleepMesure = TsleepMesure + Trun_enr + Trun * (periodeSleep_enr / periodeSleep_mesure);
        }

        /// <summary>
        /// Adds two pulses averaged over the measurement period. The first parameter receives the
        /// display current from the class 320 model.
        /// </summary>
        private void CalculConso300(double Irun, double Trun, double I, double T, ref double conso)
        {
            double periodeSleep_mesure = _campagne.IntervalleMesure * 1000;

            conso = conso + I * T / periodeSleep_mesure;
            conso = conso + Irun * Trun / periodeSleep_mesure;
        }

        /// <summary>
        /// One pulse averaged over the measurement period. For example, 1820 * 442 / 10000 = 80.44.
        /// </summary>
        private void CalculConsoSonde(double I, double T, ref double conso)
        {
            double periodeSleep_mesure = _campagne.IntervalleMesure * 1000;

            conso = conso + (I * T) / periodeSleep_mesure;
        }

        /// <summary>
        /// Gives how many leading channels are internal; unknown codes give 0, making every channel
        /// external in LireConfiguration's numbering.
        /// </summary>
        private int NbVoieInterne()
        {
            int nbInterne = 0;

            switch (_code)
            {
                case CODE_KT320: nbInterne = 1; break;
                case CODE_KCC320: nbInterne = 4; break;
                case CODE_KPA320: nbInterne = 3; break;

                case CODE_KTT220_N: nbInterne = 0; break;
                case CODE_KTT220_O: nbInterne = 0; break;
                case CODE_KTT150_N: nbInterne = 0; break;
                case CODE_KTT150_O: nbInterne = 0; break;
                case CODE_KP320: nbInterne = 1; break;
                case CODE_KP321: nbInterne = 1; break;
                case CODE_KTT320: nbInterne = 0; break;

                case CODE_KT220_N: nbInterne = 1; break;
                case CODE_KT220_O: nbInterne = 1; break;
                case CODE_KH150_O: nbInterne = 2; break;
                case CODE_KT150_O: nbInterne = 1; break;
                case CODE_KH150_N: nbInterne = 2; break;
                case CODE_KT150_N: nbInterne = 1; break;
                case CODE_KH220_O: nbInterne = 3; break;
                case CODE_KH220_N: nbInterne = 3; break;
            }

            return nbInterne;
        }

        #endregion

        #endregion
    }
}
