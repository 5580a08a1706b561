/*
 * Sends and receives byte frames over a serial port set to 8 data bits, no parity and one stop
 * bit. Each port operation catches its exception, stores it in _derniereErreur and reports failure
 * as false or an empty frame instead of throwing. Ouvrir must succeed before EnvoyerTrame or
 * LireReponse can exchange bytes. LireReponse waits for a first byte, then reads either a timed
 * burst or a length-prefixed frame, depending on LectureGenerique.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace Communications
{
    /// <summary>
    /// Liaison série (port COM), 8 bits, sans parité, 1 bit de stop
    /// </summary>
    public class Serie : Communication, ICommunication
    {
        #region Attributs privés

        SerialPort _port = null;
        bool _lectureGenerique = true;

        #endregion

        #region Propriétés

        public override bool EstOuverte
        {
            get { return _port.IsOpen; }
        }

        public override int TimeoutLecture
        {
            get { return _port.ReadTimeout; }
            set { _port.ReadTimeout = value; }
        }

        public override int TimeoutEcriture
        {
            get { return _port.WriteTimeout; }
            set { _port.WriteTimeout = value; }
        }

        /// <summary>
        /// Nom du port COM
        /// </summary>
        public string Port
        {
            get { return _port.PortName; }
        }

        /// <summary>
        /// True : la réponse est ce qui est arrivé 50 ms après le premier octet.
        /// False : la réponse est lue jusqu'à la longueur annoncée par ses deux premiers octets
        /// (poids fort en tête), dans la limite du timeout de lecture.
        /// </summary>
        public bool LectureGenerique
        {
            get { return _lectureGenerique; }
            set { _lectureGenerique = value; }
        }

        #endregion

        #region Constructeur

        public Serie(string Port, int ReadTimeout, int WriteTimeout, int Vitesse, bool DtrRts)
        {
            _port = new SerialPort(Port, Vitesse, Parity.None, 8, StopBits.One);
            _port.ReadTimeout = ReadTimeout;
            _port.WriteTimeout = WriteTimeout;
            // DTR and RTS are both driven by the single DtrRts flag.
            _port.DtrEnable = DtrRts;
            _port.RtsEnable = DtrRts;
        }

        #endregion

        #region Méthodes Publiques

        /// <summary>
        /// Liste des ports COM de l'ordinateur
        /// </summary>
        public static string[] RecupListePortCOM()
        {
            return SerialPort.GetPortNames();
        }

        public override bool Ouvrir()
        {
            bool etat = true;
            try
            {
                // Opening is skipped when the port is already open, so a repeated call still
                // returns true.
                if (!_port.IsOpen)
                    _port.Open();
            }
            catch (Exception e)
            {
                _derniereErreur = e;
                etat = false;
            }
            return etat;
        }

        public override bool Fermer()
        {
            bool etat = true;
            try
            {
                if (_port.IsOpen)
                    _port.Close();
            }
            catch (Exception e)
            {
                _derniereErreur = e;
                etat = false;
            }
            return etat;
        }

        public override bool PurgeBuffers()
        {
            bool etat = true;
            try
            {
                // Both buffers are discarded, which drops any stale bytes before the next
                // exchange; on a closed port this throws and the method returns false.
                _port.DiscardInBuffer();
                _port.DiscardOutBuffer();
            }
            catch (Exception e)
            {
                _derniereErreur = e;
                etat = false;
            }
            return etat;
        }

        public override byte[] LireReponse()
        {
            byte[] trame = new byte[0];
            try
            {
                int i = 0;
                // Polls every 10 ms until a byte arrives; i approximates the elapsed milliseconds.
                // Example: ReadTimeout 1000 allows up to 100 sleeps. The length-prefixed loop
                // keeps counting from this i, so both waits share one timeout.
                for (i = 0; i < _port.ReadTimeout && _port.BytesToRead == 0; i = i + 10)
                    Thread.Sleep(10);

                // If nothing arrived in time, the empty frame is returned.
                if (_port.BytesToRead > 0)
                {
                    if (_lectureGenerique)
                    {
                        // The 50 ms pause lets the rest of the reply arrive; only bytes buffered
                        // by then are returned.
                        Thread.Sleep(50);
                        trame = new byte[_port.BytesToRead];
                        _port.Read(trame, 0, trame.Length);
                    }
                    else
                    {
                        // Only the two length bytes are read first.
                        int longueur = 2;
                        trame = new byte[longueur];
                        int lus = 0;
                        while (lus < longueur && i < _port.ReadTimeout)
                        {
                            if (_port.BytesToRead > 0)
                            {
                                // Math.Min stops the read at the expected length, so bytes after
                                // the frame stay in the port buffer.
                                lus += _port.Read(trame, lus, Math.Min(_port.BytesToRead, longueur - lus));
                                if (lus == 2 && longueur == 2)
                                {
                                    // The header is big-endian and counts itself. Example: 0x00
                                    // 0x0A gives a 10-byte frame, so 8 more bytes are read. A
                                    // value below 2 becomes 2, which ends the loop after the
                                    // header.
                                    longueur = Math.Max(2, (trame[0] << 8) | trame[1]);
                                    Array.Resize(ref trame, longueur);
                                }
                            }
                            else
                            {
                                Thread.Sleep(10);
                                i = i + 10;
                            }
                        }
                        // On timeout the frame is cut to the bytes actually read.
                        Array.Resize(ref trame, lus);
                    }
                }
            }
            catch (Exception e)
            {
                _derniereErreur = e;
                trame = new byte[0];
            }
            // The frame is stored before the base implementation is called.
            _trameLue = trame;
            base.LireReponse();
            return trame;
        }

        public override bool EnvoyerTrame(byte[] Trame)
        {
            bool etat = true;
            try
            {
                _port.Write(Trame, 0, Trame.Length);
            }
            catch (Exception e)
            {
                _derniereErreur = e;
                etat = false;
            }
            // The base implementation is called even when the write failed.
            base.EnvoyerTrame(Trame);
            return etat;
        }

        #endregion
    }
}
