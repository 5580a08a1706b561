// Stand-in for the FTDI D2XX managed driver wrapper (FTD2XX_NET), which is not available here.
// Own code: only the members FTDI_USB calls. FTDI chips show up as serial ports
// (/dev/ttyUSB* under Linux), so the device list and the byte I/O go through SerialPort.
// CBUS bit-bang (SetBitMode) cannot be reached through a serial port and is reported as not supported.
using System;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_NOT_SUPPORTED,
            FT_OTHER_ERROR
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string SerialNumber;
            public string Description;
        }

        SerialPort _port;

        public bool IsOpen
        {
            get { return _port != null && _port.IsOpen; }
        }

        static string[] Ports()
        {
            return SerialPort.GetPortNames().Where(p => Environment.OSVersion.Platform != PlatformID.Unix || p.Contains("ttyUSB")).OrderBy(p => p).ToArray();
        }

        /// <summary>
        /// Unlike the D2XX list, which gives each chip's USB serial number and description, both
        /// fields here hold the serial port name, and that name is what the Open methods then
        /// accept.
        /// </summary>
        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devices)
        {
            string[] ports = Ports();
            for (int i = 0; i < devices.Length && i < ports.Length; i++)
            {
                devices[i] = new FT_DEVICE_INFO_NODE { SerialNumber = ports[i], Description = ports[i] };
            }
            return FT_STATUS.FT_OK;
        }

        FT_STATUS Ouvrir(string nom)
        {
            if (nom == null || !Ports().Contains(nom)) return FT_STATUS.FT_DEVICE_NOT_FOUND;
            try
            {
                _port = new SerialPort(nom);
                _port.Open();
                return FT_STATUS.FT_OK;
            }
            catch (Exception)
            {
                _port = null;
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
        }

        public FT_STATUS OpenBySerialNumber(string serie) { return Ouvrir(serie); }
        public FT_STATUS OpenByDescription(string description) { return Ouvrir(description); }
        public FT_STATUS OpenByIndex(uint index)
        {
            string[] ports = Ports();
            return index < ports.Length ? Ouvrir(ports[index]) : FT_STATUS.FT_DEVICE_NOT_FOUND;
        }

        public FT_STATUS Close()
        {
            if (_port != null) _port.Close();
            _port = null;
            return FT_STATUS.FT_OK;
        }

        FT_STATUS Faire(Action<SerialPort> action)
        {
            if (!IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            try { action(_port); return FT_STATUS.FT_OK; }
            catch (Exception) { return FT_STATUS.FT_IO_ERROR; }
        }

        /// <summary>
        /// Returns FT_OK without touching the port, while the library resets the chip.
        /// </summary>
        public FT_STATUS ResetDevice() { return Faire(p => { }); }
        public FT_STATUS SetBaudRate(uint vitesse) { return Faire(p => p.BaudRate = (int)vitesse); }
        public FT_STATUS SetDataCharacteristics(byte bits, byte stop, byte parite)
        {
            return Faire(p => { p.DataBits = bits; p.StopBits = stop == 0 ? StopBits.One : StopBits.Two; p.Parity = (Parity)parite; });
        }
        public FT_STATUS SetFlowControl(ushort controle, byte xon, byte xoff)
        {
            return Faire(p => p.Handshake = controle == 0 ? Handshake.None : Handshake.RequestToSend);
        }
        public FT_STATUS SetTimeouts(uint lecture, uint ecriture)
        {
            return Faire(p => { p.ReadTimeout = (int)lecture; p.WriteTimeout = (int)ecriture; });
        }
        public FT_STATUS SetRTS(bool etat) { return Faire(p => p.RtsEnable = etat); }
        public FT_STATUS SetDTR(bool etat) { return Faire(p => p.DtrEnable = etat); }

        /// <summary>Vide le tampon de réception (bit 1 du masque) et celui d'émission (bit 2).</summary>
        public FT_STATUS Purge(uint masque)
        {
            return Faire(p => { if ((masque & 1) != 0) p.DiscardInBuffer(); if ((masque & 2) != 0) p.DiscardOutBuffer(); });
        }

        public FT_STATUS GetRxBytesAvailable(ref uint nb)
        {
            uint n = 0;
            FT_STATUS etat = Faire(p => n = (uint)p.BytesToRead);
            nb = n;
            return etat;
        }

        public FT_STATUS Read(byte[] tampon, uint nb, ref uint lu)
        {
            int n = 0;
            // Loops until nb bytes arrive, so a read timeout ends in FT_IO_ERROR, where the D2XX
            // driver returns FT_OK with fewer bytes read.
            FT_STATUS etat = Faire(p => { while (n < nb) n += p.Read(tampon, n, (int)nb - n); });
            lu = (uint)n;
            return etat;
        }

        public FT_STATUS Write(byte[] tampon, int nb, ref uint ecrit)
        {
            FT_STATUS etat = Faire(p => p.Write(tampon, 0, nb));
            ecrit = etat == FT_STATUS.FT_OK ? (uint)nb : 0;
            return etat;
        }

        public FT_STATUS Write(string texte, int nb, ref uint ecrit)
        {
            byte[] octets = Encoding.Default.GetBytes(texte.Substring(0, nb));
            return Write(octets, octets.Length, ref ecrit);
        }

        public FT_STATUS SetBitMode(byte masque, byte mode)
        {
            return IsOpen ? FT_STATUS.FT_NOT_SUPPORTED : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS GetCOMPort(out string port)
        {
            port = IsOpen ? _port.PortName : "";
            return IsOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        /// <summary>
        /// Gives the port name, not the chip's USB description.
        /// </summary>
        public FT_STATUS GetDescription(out string description)
        {
            return GetCOMPort(out description);
        }
    }
}
