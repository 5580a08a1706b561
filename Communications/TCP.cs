/*
 * Carries byte frames over TCP to one fixed address and port. Ouvrir starts an asynchronous
 * connect and waits at most Timeout_Connect milliseconds, then opens _stream, which EnvoyerTrame
 * and LireReponse use, so Ouvrir must succeed first. Fermer swaps in a new TcpClient that keeps
 * the read and write timeouts, so the object can be opened again. Each send and read then also
 * calls the base class method.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Communications
{
    public class TCP : Communication, ICommunication
    {
        #region Attributs privés

        TcpClient       _client = null;
        NetworkStream   _stream = null;

        string      _adresseIP                              = IPAddress.None.ToString();
        int         _port                                   = 0;
        /// <summary>
        /// Milliseconds Ouvrir waits for the connect to finish.
        /// </summary>
        int         _connectTimeOut                         = 1500;

        #endregion

        #region Propriétés

        /// <summary>
        /// False when there is no client; otherwise Connected shows the state as of the last socket
        /// operation.
        /// </summary>
        public override bool EstOuverte
        {
            get
            {
                bool etat = false;
                if (_client != null)
                    etat = _client.Connected;
                return etat;
            }
        }

        /// <summary>
        /// In milliseconds; LireReponse also uses this value to bound its polling loop.
        /// </summary>
        public override int TimeoutLecture
        {
            get
            { return _client.ReceiveTimeout; }
            set
            { _client.ReceiveTimeout = value; }
        }

        public override int TimeoutEcriture
        {
            get
            { return _client.SendTimeout; }
            set
            { _client.SendTimeout = value; }
        }

        public int Timeout_Connect
        {
            get
            { return _connectTimeOut; }
            set
            { _connectTimeOut = value; }
        }

        public string AdresseIP
        {
            get
            { return _adresseIP; }
        }

        public int Port
        {
            get
            { return _port; }
        }
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public TCP(string AdresseIP, int Port, int ReadTimeout, int WriteTimeout)
        {
            _client = new TcpClient();
            _client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _client.ReceiveTimeout  = ReadTimeout;
            _client.SendTimeout     = WriteTimeout;
            _adresseIP              = AdresseIP;
            _port                   = Port;
        }

        #endregion

        #region Méthodes Publiques

        public override bool Ouvrir()
        {
            bool etat = true;
            
            IAsyncResult oIAsyncResult  = null;
            WaitHandle ocWaitHandle     = null;
            try
            {
                oIAsyncResult = _client.BeginConnect(_adresseIP, _port, null, null);
                ocWaitHandle  = oIAsyncResult.AsyncWaitHandle;
                // If the connect is not done in time, Fermer drops the pending client and the
                // attempt is abandoned.
                if (!oIAsyncResult.AsyncWaitHandle.WaitOne(_connectTimeOut, false))
                {
                    Fermer();
                    etat = false;
                }
                else 
                {
                    // EndConnect throws if the connect failed, and the catch then returns false.
                    _client.EndConnect(oIAsyncResult);
                    _stream = _client.GetStream();
                }
                if(ocWaitHandle!=null)
                    ocWaitHandle.Close();
            }
            catch (Exception)
            {
                if (ocWaitHandle != null)
                    ocWaitHandle.Close();
                etat = false;
            }
 
            return etat;
        }

        public override bool Fermer()
        {
            bool etat = true;

            // Read before the client is replaced, so the new client gets the same timeouts.
            int timeoutLecture  = TimeoutLecture;
            int timeoutEcriture = TimeoutEcriture;
            try
            {   
              // Shutdown can throw when the socket was never connected; that error is ignored so
              // Close still runs.
              try
              { _client.Client.Shutdown(SocketShutdown.Both); }
              catch (SocketException)
              { }
              _client.Client.Close(); 
              // A closed TcpClient cannot connect again, so a fresh one is built for the next
              // Ouvrir.
              _client = new TcpClient();
              _client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
              _client.ReceiveTimeout = timeoutLecture;
              _client.SendTimeout = timeoutEcriture;
            }
            catch (Exception)
            { etat = false; }

            return etat;
        }

        /// <summary>
        /// Nothing is buffered locally, so this always returns true.
        /// </summary>
        public override bool PurgeBuffers()
        {
            bool etat = true;

            return etat;
        }

        public override byte[] LireReponse()
        {
            byte[] trame = new byte[2];
            try
            {
                int i = 0;

                // Checks every 10 ms for received bytes. With ReceiveTimeout 1000 that is up to
                // 100 checks, about one second plus sleep overhead.
                for (i = 0; i < _client.ReceiveTimeout; i = i + 10)
                {
                    if (_client.Available > 0)
                        break;
                    Thread.Sleep(10);
                }

                // i is below the timeout only if the loop broke early on data. A timeout of 0
                // skips the loop and gives an empty frame.
                if (i < _client.ReceiveTimeout)
                {
                    // Waits 20 ms more so the rest of the reply can arrive, then reads as many
                    // bytes as Available reports.
                    Thread.Sleep(20);
                    trame = new byte[_client.Available];
                    _stream.Read(trame, 0, trame.Length);
                }
                else
                    trame = new byte[0];
            }
            catch (Exception)
            { 
                trame = new byte[0];

                // After a read error the connection is rebuilt if it was lost, but the empty frame
                // is still returned.
                if (!_client.Connected)
                {
                    Fermer();
                    Ouvrir();
                }
            }
            _trameLue = trame;
            base.LireReponse();
            return trame;
        }

        public override bool EnvoyerTrame(byte[] Trame)
        {
            bool etat = true;
            try
            {
                // If Ouvrir never succeeded, _stream is null; the resulting exception is caught
                // and false is returned.
                _stream.Write(Trame, 0, Trame.Length);
            }
            catch (Exception)
            { etat = false; }
            // The base method runs even when the write failed.
            base.EnvoyerTrame(Trame);
            return etat;
        }

        public override string ToString()
        {
            string chaine = "Ethernet";
            if (EstOuverte)
                chaine += " - " + AdresseIP;
            return chaine;
        }

        #endregion
    }
}
