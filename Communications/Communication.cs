/*
 * Defines the abstract base for byte-frame links: every operation is virtual and, if not
 * overridden, reports failure (false, 0 or an empty array), so a subclass overrides only what its
 * transport supports. Two EventArgs types carry a frame with the time it was built and render it
 * as text. The base LireReponse and EnvoyerTrame are the only places the TrameRecu and
 * TrameEnvoyer events are raised. An override therefore notifies listeners by calling them after
 * its own I/O, and LireReponse publishes whatever is in _trameLue at that moment.
 */
using System;

namespace Communications
{
    /// <summary>
    ///     Interface de communication
    /// </summary>
    public abstract class Communication : ICommunication
    {
        #region"classes des EventArgs"
        /// <summary>
        /// Payload for TrameEnvoyer: the frame passed in, held by reference, and a timestamp taken
        /// when the args object is created.
        /// </summary>
        public class TrameEnvoyerEventArgs : EventArgs
        {
            protected byte[] _trame = new byte[0];
            protected DateTime _dateHeure = DateTime.Now;

            public DateTime DateHeure => _dateHeure;

            public byte[] TrameEnvoyer => _trame;

            public TrameEnvoyerEventArgs(byte[] trame)
            {
                _trame = trame;
            }

            /// <summary>
            /// Writes each byte as three zero-padded decimal digits followed by the separator, then
            /// cuts the last separator. For example, {1, 255} with "-" gives "001-255", and an
            /// empty frame gives an empty string.
            /// </summary>
            public string GetTrameText(string separateur)
            {
                var txt = "";
                foreach (var oct in _trame)
                {
                    txt += string.Format("{0:000}{1}", oct, separateur);
                }
                if (txt.Length > 0)
                {
                    txt = txt.Substring(0, txt.Length - separateur.Length);
                }
                return txt;
            }

            /// <summary>
            /// Same as the one-argument overload, except that hexa switches each byte to two
            /// upper-case hex digits: {1, 255} with "-" and true gives "01-FF".
            /// </summary>
            public string GetTrameText(string separateur, bool hexa)
            {
                var txt = "";
                foreach (var oct in _trame)
                {
                    if (hexa)
                    {
                        txt += String.Format("{0:X2}", oct) + separateur;
                    }
                    else
                    {
                        txt += string.Format("{0:000}{1}", oct, separateur);
                    }
                }
                if (txt.Length > 0)
                {
                    txt = txt.Substring(0, txt.Length - separateur.Length);
                }
                return txt;
            }


        }
        /// <summary>
        /// Payload for TrameRecu, mirroring TrameEnvoyerEventArgs; its text methods skip the loop
        /// and the trimming up front when the frame is empty.
        /// </summary>
        public class TrameRecuEventArgs : EventArgs
        {
            protected byte[] _trame = new byte[0];
            protected DateTime _dateHeure = DateTime.Now;

            public DateTime DateHeure => _dateHeure;

            public byte[] TrameRecu => _trame;

            public TrameRecuEventArgs(byte[] trame)
            {
                _trame = trame;
            }

            public string GetTrameText(string separateur)
            {
                var str = "";
                if (_trame.Length > 0)
                {
                    foreach (var oct in _trame)
                    {
                        str += string.Format("{0:000}{1}", oct, separateur);
                    }
                    str = str.Substring(0, str.Length - separateur.Length);
                }
                return str;
            }

            public string GetTrameText(string separateur, bool hexa)
            {
                var str = "";
                if (_trame.Length > 0)
                {
                    foreach (var oct in _trame)
                    {
                        if (hexa)
                        {
                            str += String.Format("{0:X2}", oct) + separateur;
                        }
                        else
                        {
                            str += string.Format("{0:000}{1}", oct, separateur);
                        }
                    }
                    str = str.Substring(0, str.Length - separateur.Length);
                }
                return str;
            }
        }
        #endregion

        #region "Delegate"
        public delegate void TrameEnvoyerEventHandler(object sender, TrameEnvoyerEventArgs e);
        public delegate void TrameRecuEventHandler(object sender, TrameRecuEventArgs e);


        #endregion

        #region "events"

        public event TrameEnvoyerEventHandler TrameEnvoyer;
        public event TrameRecuEventHandler TrameRecu;

        #endregion

        #region "attributs"

        /// <summary>
        /// Last frame read by a subclass. The base LireReponse hands it to TrameRecu, so a subclass
        /// must store it here before calling base.
        /// </summary>
        protected byte[] _trameLue = new byte[0];
        protected Exception _derniereErreur = null;

        #endregion

        #region "proriétés"
        /// <summary>
        /// Dernière erreur survenu lors d'une opéreation
        /// </summary>
        public virtual Exception DerniereErreur
        {
            get { return _derniereErreur; }
            set { _derniereErreur = value; }
        }

        /// <summary>
        /// En ligne, hors-ligne ?
        /// </summary>
        public virtual bool EstOuverte
        {
            get { return false; }
        }

        /// <summary>
        /// Base timeouts read as 0 and ignore writes; a subclass with real timeouts overrides both
        /// accessors.
        /// </summary>
        public virtual int TimeoutLecture { get { return 0; } set { } }
        public virtual int TimeoutEcriture { get { return 0; } set { } }

        #endregion

        #region "methodes publique"
        /// <summary>
        /// Ouvre la communication
        /// </summary>
        public virtual bool Ouvrir()
        {
            {
                return false;
            }
        }
        /// <summary>
        /// Ferme la communication
        /// </summary>
        public virtual bool Fermer()
        {
            {
                return false;
            }
        }

        public virtual bool PurgeBuffers()
        {
            {
                return false;
            }
        }

        /// <summary>
        /// Raises TrameRecu with _trameLue if anyone is subscribed, then returns an empty array.
        /// Overrides return their own frame and call this only for the notification.
        /// </summary>
        public virtual byte[] LireReponse()
        {
            if (TrameRecu != null)
                TrameRecu(this, new TrameRecuEventArgs(_trameLue));

            {
                return new byte[0];
            }
        }

        /// <summary>
        /// Raises TrameEnvoyer with the given frame whether or not anything was sent, then reports
        /// false. Overrides compute their own result and call this only to notify.
        /// </summary>
        public virtual bool EnvoyerTrame(byte[] Trame)
        {

            if (TrameEnvoyer != null)
                TrameEnvoyer(this, new TrameEnvoyerEventArgs(Trame));

            {
                return false;
            }
        }

        /// <summary>
        /// The text overload raises no event here and returns false.
        /// </summary>
        public virtual bool EnvoyerTrame(string Trame)
        {
            {
                return false;
            }
        }
        #endregion

    }
}
