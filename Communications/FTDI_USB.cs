/*
 * Drives an FTDI USB serial adapter through the FTD2XX_NET wrapper, loaded from a DLL embedded as
 * a resource via an AssemblyResolve handler that the constructor and NbAppareil attach. The
 * constructor stores timeouts, baud rate and the RTS/DTR level, then creates the FTDI handle. An
 * Ouvrir overload then opens a device and configures it, after which EnvoyerTrame writes frames
 * and LireReponse polls for a reply. Send and receive call the Communication base methods after
 * the I/O so TrameEnvoyer and TrameRecu fire. ChangerMode switches the adapter's bit mode, and
 * static members count the adapters present.
 */
using FTD2XX_NET;
using System;
using System.Linq;
using System.Management;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.IO;

namespace Communications
{
    public class FTDI_USB : Communication, ICommunication
    {

        #region "attributs"
        /// <summary>
        /// Held as object and cast to FTDI at each use; it is created once by InitFTDI and reused
        /// across every open and close.
        /// </summary>
        private object _ftd2 = null;
        private int _vitesse = 19200;
        private int _timeoutLecture = 2000;
        private int _timeoutEcriture = 2000;
        /// <summary>
        /// Position in the device list used by the parameterless Ouvrir. It is read only at open
        /// time, so changing it affects the next open.
        /// </summary>
        private int _indexAppareil = 0;

        /// <summary>
        /// Level applied to both RTS and DTR when a device is opened.
        /// </summary>
        private bool _dtsRts = false;

        #endregion

        #region "Enums"
        /// <summary>
        /// Byte masks passed to ChangerMode; every value has all four high bits set and differs
        /// only in the low nibble.
        /// </summary>
        public enum FT_Adresse : byte
        {
            Etalon = 0b_1111_0000,
            Appareil_1 = 0b_1111_0001,
            Appareil_2 = 0b_1111_0010,
            Appareil_3 = 0b_1111_0011,
            Appareil_4 = 0b_1111_0100,
            Appareil_5 = 0b_1111_0101,
            Appareil_6 = 0b_1111_0110,
            Modbus = 0b1111_0111,
            Inconnue = 0b_1111_1111
        }
        #endregion

        #region "Propriété"
        public override bool EstOuverte
        {
            get 
            {
                return ((FTDI)_ftd2).IsOpen;
            }
        }

        /// <summary>
        /// Setting either timeout pushes both current values to the handle, so the pair on the
        /// device matches the two fields.
        /// </summary>
        public override int TimeoutLecture
        {
            get { return _timeoutLecture; }
            set 
            { 
                _timeoutLecture = value;
                ((FTDI)_ftd2).SetTimeouts((UInt32)_timeoutLecture, (UInt32)_timeoutEcriture);
            }
        }

        public override int TimeoutEcriture
        {
            get { return _timeoutEcriture; }
            set 
            { 
                _timeoutEcriture = value;
                ((FTDI)_ftd2).SetTimeouts((UInt32)_timeoutLecture, (UInt32)_timeoutEcriture);
            }
        }

        public int IndexAppareil
        {
            get { return _indexAppareil; }
            set { _indexAppareil = value; }
        }

        /// <summary>
        /// Attaches the resolver before calling NbApp, so the wrapper assembly can be found when
        /// NbApp runs. It counts non-null entries of a 10-slot list, so the result never exceeds
        /// 10.
        /// </summary>
        public static int NbAppareil
        {
            get
            {
                int nb = 0;
                AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
                nb = NbApp();
                return nb;
            }
        }

        /// <summary>
        /// Both this and Description throw when the link is closed instead of returning an empty
        /// string.
        /// </summary>
        public string NomPortCOM
        {
            get
            {
                if (EstOuverte)
                {
                    string noPort = "";
                    ((FTDI)_ftd2).GetCOMPort(out noPort);
                    return noPort;
                }
                else
                {
                    throw new Exception("La communication est fermée.");
                }
            }
        }
        public string Description
        {
            get
            {
                if (EstOuverte)
                {
                    string desc = "";
                    ((FTDI)_ftd2).GetDescription(out desc);
                    return desc;
                }
                else
                {
                    throw new Exception("La communication est fermée.");
                }
            }
        }

        #endregion

        #region "methodes"

        #region "Innit"
        /// <summary>
        /// Attaches the embedded-DLL resolver before InitFTDI, the first place the FTDI type is
        /// constructed. Timeouts are in milliseconds and vitesse is the baud rate.
        /// </summary>
        public FTDI_USB(int ReadTimeout, int WriteTimeout, int vitesse, bool dtsRts) 
        {
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            _timeoutEcriture = WriteTimeout;
            _timeoutLecture = ReadTimeout;
            _vitesse = vitesse;
            _dtsRts = dtsRts;
            InitFTDI();
        }

        /// <summary>
        /// Returns true without reconfiguring if already open. Otherwise it opens the list entry at
        /// _indexAppareil by serial number, then resets, purges, sets the baud rate, 8 data bits
        /// with the 0 stop-bit and parity codes, no flow control, the timeouts, and RTS/DTR. Each
        /// step runs only if every earlier one returned FT_OK. Any exception, such as an empty slot
        /// at that index, yields false.
        /// </summary>
        public override bool Ouvrir()
        {
            bool reussie = true;
            try
            {
                if (!EstOuverte)
                {
                    FTDI.FT_DEVICE_INFO_NODE[] devices = new FTDI.FT_DEVICE_INFO_NODE[10];
                    ((FTDI)_ftd2).GetDeviceList(devices);
                    // The array always has 10 slots, so this passes for any index from 0 to 9
                    // whatever the number of devices attached.
                    if (devices.Length>_indexAppareil)
                    {
                        reussie= ((FTDI)_ftd2).OpenBySerialNumber(devices[_indexAppareil].SerialNumber) == FTDI.FT_STATUS.FT_OK;
                        if (reussie) { reussie = ((FTDI)_ftd2).ResetDevice() == FTDI.FT_STATUS.FT_OK; }
                        if (reussie) 
                        {
                            PurgeBuffers();
                            reussie = ((FTDI)_ftd2).SetBaudRate((uint)_vitesse) == FTDI.FT_STATUS.FT_OK; 
                        }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetDataCharacteristics(8, 0, 0) == FTDI.FT_STATUS.FT_OK; }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetFlowControl(0, 0, 0) == FTDI.FT_STATUS.FT_OK; }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetTimeouts((uint)_timeoutLecture, (uint)_timeoutEcriture) == FTDI.FT_STATUS.FT_OK; }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetRTS(_dtsRts) == FTDI.FT_STATUS.FT_OK; }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetDTR(_dtsRts) == FTDI.FT_STATUS.FT_OK; }
                    }
                    else
                    {
                        reussie = false;
                    }
                }
            }
            catch (Exception err)
            {
                reussie = false;
            }

            return reussie;
        }

        /// <summary>
        /// Closes any open link first, then opens the device at the given position rather than by
        /// serial number, and applies the same configuration chain as the parameterless Ouvrir.
        /// </summary>
        public bool Ouvrir(byte index)
        {
            bool reussie = true;
            try
            {
                Fermer();
                {
                    FTDI.FT_DEVICE_INFO_NODE[] devices = new FTDI.FT_DEVICE_INFO_NODE[10];
                    ((FTDI)_ftd2).GetDeviceList(devices);
                    if (devices.Length > _indexAppareil)
                    {
                        reussie = ((FTDI)_ftd2).OpenByIndex(index) == FTDI.FT_STATUS.FT_OK;
                        if (reussie) { reussie = ((FTDI)_ftd2).ResetDevice() == FTDI.FT_STATUS.FT_OK; }
                        if (reussie)
                        {
                            PurgeBuffers();
                            reussie = ((FTDI)_ftd2).SetBaudRate((uint)_vitesse) == FTDI.FT_STATUS.FT_OK;
                        }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetDataCharacteristics(8, 0, 0) == FTDI.FT_STATUS.FT_OK; }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetFlowControl(0, 0, 0) == FTDI.FT_STATUS.FT_OK; }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetTimeouts((uint)_timeoutLecture, (uint)_timeoutEcriture) == FTDI.FT_STATUS.FT_OK; }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetRTS(_dtsRts) == FTDI.FT_STATUS.FT_OK; }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetDTR(_dtsRts) == FTDI.FT_STATUS.FT_OK; }
                    }
                    else
                    {
                        reussie = false;
                    }

                }
            }
            catch (Exception err)
            {
                reussie = false;
            }

            return reussie;
        }

        /// <summary>
        /// Closes first, then opens by description. The length test always passes because the list
        /// array has 10 slots, so a missing device shows up only as a failed open status.
        /// </summary>
        public bool Ouvrir(string name)
        {
            bool reussie = true;
            try
            {
                Fermer();
                {
                    FTDI.FT_DEVICE_INFO_NODE[] devices = new FTDI.FT_DEVICE_INFO_NODE[10];
                    ((FTDI)_ftd2).GetDeviceList(devices);
                    if (devices.Length > 0)
                    {
                        reussie = ((FTDI)_ftd2).OpenByDescription(name) == FTDI.FT_STATUS.FT_OK;
                        if (reussie) { reussie = ((FTDI)_ftd2).ResetDevice() == FTDI.FT_STATUS.FT_OK; }
                        if (reussie)
                        {
                            PurgeBuffers();
                            reussie = ((FTDI)_ftd2).SetBaudRate((uint)_vitesse) == FTDI.FT_STATUS.FT_OK;
                        }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetDataCharacteristics(8, 0, 0) == FTDI.FT_STATUS.FT_OK; }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetFlowControl(0, 0, 0) == FTDI.FT_STATUS.FT_OK; }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetTimeouts((uint)_timeoutLecture, (uint)_timeoutEcriture) == FTDI.FT_STATUS.FT_OK; }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetRTS(_dtsRts) == FTDI.FT_STATUS.FT_OK; }
                        if (reussie) { reussie = ((FTDI)_ftd2).SetDTR(_dtsRts) == FTDI.FT_STATUS.FT_OK; }
                    }
                    else
                    {
                        reussie = false;
                    }
                }
            }
            catch (Exception err)
            {
                reussie = false;
            }
            return reussie;
        }

        /// <summary>
        /// Returns false only if Close throws; the status Close returns is not checked.
        /// </summary>
        public override bool Fermer()
        {
            bool reussie = true;
            try
            {
                ((FTDI)_ftd2).Close();
            }
            catch (Exception err)
            {
                reussie = false;
            }
            return reussie;
        }

        public override bool PurgeBuffers()
        {
            bool reussie = true;
            try
            {
                ((FTDI)_ftd2).Purge(1 | 2); // FT_PURGE_RX | FT_PURGE_TX
            }
            catch (Exception err)
            {
                reussie = false;
            }
            return reussie;
        }

        /// <summary>
        /// Polls the receive queue every 10 ms until bytes appear or the read timeout is used up
        /// (2000 ms gives at most 200 polls). It then waits 50 ms more so the rest of the frame can
        /// arrive and reads everything queued; with nothing received the result is an empty array.
        /// The frame is stored in _trameLue before base.LireReponse so that TrameRecu carries it.
        /// </summary>
        public override byte[] LireReponse()
        {
            byte[] trame = new byte[2];
            uint lu = 0;
            uint aLire = 0;
            // Counts down only the 10 ms sleeps; time spent in GetRxBytesAvailable is not
            // subtracted.
            int timerTimeOut = _timeoutLecture;
            _trameLue = new byte[0];

            ((FTDI)_ftd2).GetRxBytesAvailable(ref aLire);
            while (timerTimeOut > 0)
            {
                ((FTDI)_ftd2).GetRxBytesAvailable(ref aLire);
                if (aLire != 0)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(10);
                    timerTimeOut -= 10;
                }
            }

            Thread.Sleep(50);
            ((FTDI)_ftd2).GetRxBytesAvailable(ref aLire);
            trame = new byte[aLire];
            if (aLire != 0)
            {
                ((FTDI)_ftd2).Read(trame, aLire, ref lu);
            }
            _trameLue = trame;
            
            base.LireReponse();

            return trame;
        }

        /// <summary>
        /// True only if Write returns FT_OK and every byte was written. TrameEnvoyer fires
        /// afterwards even on failure.
        /// </summary>
        public override bool EnvoyerTrame(byte[] Trame)
        {
            bool reussie = true;
            UInt32 ecrit = 0;
            try
            {
                reussie = ((FTDI)_ftd2).Write(Trame, Trame.Length, ref ecrit) == FTDI.FT_STATUS.FT_OK && ecrit == Trame.Length;
            }
            catch (Exception err)
            {
                reussie = false;
            }
            base.EnvoyerTrame(Trame);
            return reussie;
        }

        /// <summary>
        /// Checks only the status, not the count written, and raises no event.
        /// </summary>
        public override bool EnvoyerTrame(string TrameTexte)
        {
            bool reussie = true;
            UInt32 ecrit = 0;
            try
            {
                reussie = ((FTDI)_ftd2).Write(TrameTexte, TrameTexte.Length, ref ecrit) == FTDI.FT_STATUS.FT_OK;
            }
            catch (Exception err)
            {
                reussie = false;
            }
            return reussie;
        }

        /// <summary>
        /// Gives "FTDI" when closed, or "FTDI - " followed by the COM port name when open.
        /// </summary>
        public override string ToString()
        {
            string res = "FTDI";
            if (EstOuverte)
            {
                res += " - " + NomPortCOM;
            }
            return res;
        }

        /// <summary>
        /// Calls SetBitMode with mode 0x20, which FTD2XX defines as CBUS bit-bang, using the enum
        /// byte as the mask. In that mode the high nibble selects output pins and the low nibble
        /// their levels. Returns true only on FT_OK.
        /// </summary>
        public bool ChangerMode(FT_Adresse mask)
        {
            bool reussie = false;
            FTDI.FT_STATUS etat = FTDI.FT_STATUS.FT_OTHER_ERROR;

            etat = ((FTDI)_ftd2).SetBitMode((byte)mask, 0x20);
            if (etat == FTDI.FT_STATUS.FT_OK) reussie = true;

            return reussie;
        }

        /// <summary>
        /// recupere les index des unités qui contienne le nom nom
        /// </summary>
        public int[] RecupIndexAppareil(string nom)
        {
            // Compares each description for exact equality with nom and collects the matching
            // positions 0 to 9, skipping empty slots; no match gives an empty array.
            List<int> liste = new List<int>();
            FTDI.FT_DEVICE_INFO_NODE[] devices = new FTDI.FT_DEVICE_INFO_NODE[10];
            ((FTDI)_ftd2).GetDeviceList(devices);
            for (int i = 0; i < devices.Length; i++)
            {
                if (devices[i] != null)
                {
                    if (devices[i].Description == nom)
                    {
                        liste.Add(i);
                    }
                }
            }
            return liste.ToArray();
        }

        /// <summary>
        /// Maps a requested assembly name to the embedded resource
        /// Communications.Dlls.&lt;name&gt;.dll and loads it from its bytes. It returns null when
        /// no such resource exists, leaving resolution to other handlers. After the first load it
        /// detaches itself, so a later request needs the handler attached again, as the constructor
        /// and NbAppareil do.
        /// </summary>
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            var assembly = string.Format("Communications.Dlls.{0}.dll", new AssemblyName(args.Name).Name);
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(assembly))
            {
                if (stream == null)
                {
                    return null;
                }
                byte[] data = new byte[stream.Length];
                stream.Read(data, 0, data.Length);
                AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
                return Assembly.Load(data);
            }
        }

        /// <summary>
        /// Donne le nombre de connectique ftdi présente
        /// </summary>
        private static int NbApp()
        {
            int nb = 0;
            FTDI.FT_DEVICE_INFO_NODE[] devices = new FTDI.FT_DEVICE_INFO_NODE[10];
            FTDI ftd1 = new FTDI();
            ftd1.GetDeviceList(devices);
            nb = devices.Length;
            // Counts only filled slots; GetDeviceList leaves slots beyond the attached devices
            // null.
            nb = devices.Where(f => f != null).Count();
            return nb;
        }

        /// <summary>
        /// First construction of the FTDI type; it runs after the constructor has attached the
        /// resolver.
        /// </summary>
        private void InitFTDI()
        {
            _ftd2 = new FTDI();
        }
        #endregion
        #endregion
    }
}
