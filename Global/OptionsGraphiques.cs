/*
 * Static helpers for theming custom controls, reading images, cursors, colors and texts from
 * file-based resource sets under the startup folder's Images directory, showing message boxes
 * captioned with OptionsGenerales.NomApplication, and showing loading and progress windows. On an
 * exception, each Recup method returns null, Color.Empty or an empty string instead of throwing.
 * The looping loading window runs on its own thread: AfficherFenetreChargement starts
 * threadChargement, which pumps messages while _threadEnCours is true, and
 * MasquerFenetreChargement clears that flag, then aborts the thread if it is still alive. The
 * progress window lives on the caller's thread in _fenetreProgression. Error messages that take an
 * exception are first logged into the Evenements table through BaseSQLCE.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using SOFT_DESIGNUI.Panel;
using SOFT_DESIGNUI.MenuToolbar;

namespace Global
{
    /// <summary>
    /// Classe pour la gestion des options graphiques d'un programme
    /// </summary>
    public static class OptionsGraphiques
    {
        #region Méthodes statiques

        /// <summary>
        /// Applique le theme des options generales au panel passé en paramettre 
        /// </summary>
        /// <param name="panel">Panel à theme</param>
        public static void ChangerTheme(ref GraphicPanel panel)
        {
            // The three title gradient stops share "CouleurFonce", so the title bar is one flat
            // color; a missing key makes RecupCouleur return Color.Empty for all three.
            panel.TitleTopColor = RecupCouleur("CouleurFonce");
            panel.TitleMidColor = RecupCouleur("CouleurFonce");
            panel.TitleBottomColor = RecupCouleur("CouleurFonce");

            panel.TitleForeColor = Color.White;
            panel.Font = new Font("Arial", 14, FontStyle.Bold);

            // Zero border width and zero arc radius, with both background gradient stops white,
            // leave a plain white body.
            panel.BorderWidth = 0;
            panel.BorderColor = System.Drawing.Color.FromArgb(222, 222, 222);
            panel.BackGradientColor1 = System.Drawing.Color.White;
            panel.BackGradientColor2 = System.Drawing.Color.White;
            panel.RayonArc = 0;
        }

        /// <summary>
        /// Applique le theme des options generales au bouton passé en paramette
        /// </summary>
        /// <param name="button">Bouton à theme</param>
        public static void ChangerTheme(ref HoverGradientButton button)
        {
            // The middle stop "CouleurInactifDegrade2" is used both as the end of the top half and
            // the start of the bottom half; the active states below use "CouleurActifDegrade2" the
            // same way.
            button.BackColorTop1 = RecupCouleur("CouleurInactifDegrade1");
            button.BackColorTop2 = RecupCouleur("CouleurInactifDegrade2");
            button.BackColorBottom1 = RecupCouleur("CouleurInactifDegrade2");
            button.BackColorBottom2 = RecupCouleur("CouleurInactifDegrade3");

            // Selected, hover, selected-hover and click states all get the same active gradient,
            // so only the inactive state has different colors.
            button.SelectedColorTop1 = RecupCouleur("CouleurActifDegrade1");
            button.SelectedColorTop2 = RecupCouleur("CouleurActifDegrade2");
            button.SelectedColorBottom1 = RecupCouleur("CouleurActifDegrade2");
            button.SelectedColorBottom2 = RecupCouleur("CouleurActifDegrade3");

            button.HoverColorTop1 = RecupCouleur("CouleurActifDegrade1");
            button.HoverColorTop2 = RecupCouleur("CouleurActifDegrade2");
            button.HoverColorBottom1 = RecupCouleur("CouleurActifDegrade2");
            button.HoverColorBottom2 = RecupCouleur("CouleurActifDegrade3");

            button.SelectedHoverColorTop1 = RecupCouleur("CouleurActifDegrade1");
            button.SelectedHoverColorTop2 = RecupCouleur("CouleurActifDegrade2");
            button.SelectedHoverColorBottom1 = RecupCouleur("CouleurActifDegrade2");
            button.SelectedHoverColorBottom2 = RecupCouleur("CouleurActifDegrade3");

            button.ClickColorTop1 = RecupCouleur("CouleurActifDegrade1");
            button.ClickColorTop2 = RecupCouleur("CouleurActifDegrade2");
            button.ClickColorBottom1 = RecupCouleur("CouleurActifDegrade2");
            button.ClickColorBottom2 = RecupCouleur("CouleurActifDegrade3");

            // Text is black in the inactive state and white when selected or hovered.
            button.ForeColor = Color.Black;
            button.SelectedForeColor = Color.White;
            button.HoverForeColor = Color.White;

            button.Font = new Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            button.BorderHover = false;
            button.BorderNormal = false;
            button.BorderSelected = false;
        }

        /// <summary>
        /// Applique le theme des options generales au controle de chargement passé en paramette
        /// </summary>
        /// <param name="ctrl">Controle de chargement à theme</param>
        public static void ChangerTheme(ref CTRL_chargement ctrl)
        {
            // Active and inactive colors come from the dark and light theme keys.
            ctrl.CouleurActif = RecupCouleur("CouleurFonce");
            ctrl.CouleurInactif = RecupCouleur("CouleurClair");
        }

        /// <summary>
        /// Reads the "melredor" entry from the Images_logiciel resource set; a missing file, a
        /// missing entry or a failed cast gives null.
        /// </summary>
        public static Icon RecupIcone()
        {
            Icon imgResultat = null;

            try
            {
                // A new manager is built on every call, and ReleaseAllResources drops its opened
                // resource sets after the single read.
                ResourceManager resx = ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + "\\Images\\Images_logiciel", ".", null);
                imgResultat = (Icon)resx.GetObject("melredor");
                resx.ReleaseAllResources();
            }
            catch (Exception ex)
            {
                imgResultat = null;
            }


            return imgResultat;
        }
        /// <summary>
        /// Recupere l'icone dans les ressources du programme
        /// </summary>
        /// <param name="cCategorie">Categorie de l'icone</param>
        /// <param name="cCodeImage">Code de l'icone</param>
        /// <returns></returns>
        public static Image RecupImage(string cCategorie, string cCodeImage)
        {
            Image imgResultat = null;

            try
            {
                ResourceManager resx = ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + "\\Images\\Images_" + cCategorie, ".", null);
                // A missing entry gives null from GetObject, and casting null keeps null; an entry
                // that is not an Image throws here and the catch returns null.
                imgResultat = (Image)resx.GetObject(cCodeImage);
                resx.ReleaseAllResources();
            }
            catch (Exception ex)
            {
                imgResultat = null;
            }


            return imgResultat;
        }

        /// <summary>
        /// Recupere le curseur dans les ressources du programme
        /// </summary>
        /// <param name="cCodeCurseur">Code du curseur</param>
        /// <returns></returns>
        public static Cursor RecupCurseur(string cCodeCurseur)
        {
            Cursor cResultat = null;

            try
            {
                // Cursors are stored as byte arrays and wrapped in a MemoryStream for the
                // Cursor(Stream) constructor; a missing entry gives a null array, MemoryStream
                // throws, and null is returned.
                ResourceManager resx = ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + "\\Images\\Images_curseurs", ".", null);
                CursorConverter cursorConverter = new CursorConverter();
                cResultat = new Cursor(new MemoryStream((byte[])resx.GetObject(cCodeCurseur)));
                resx.ReleaseAllResources();
            }
            catch (Exception ex)
            {
                cResultat = null;
            }


            return cResultat;
        }
        /// <summary>
        /// Recupere la couleur dans les ressources du programme
        /// </summary>
        /// <param name="cCodeCouleur">Code de la couleur</param>
        /// <returns></returns>
        public static Color RecupCouleur(string cCodeCouleur)
        {
            Color cResultat = Color.Empty;

            try
            {
                ResourceManager resx = ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + "\\Images\\Theme", ".", null);
                CursorConverter cursorConverter = new CursorConverter();
                // A theme color entry is decimal text "R;G;B", e.g. "222;222;222" gives
                // Color.FromArgb(222, 222, 222) with alpha 255. Parts after the third are ignored;
                // fewer than three parts, a missing key (Split on null), non-numeric text or a
                // value outside 0–255 all throw and yield Color.Empty.
                string[] cCouleurs = resx.GetString(cCodeCouleur).Split(';');
                cResultat = Color.FromArgb(Convert.ToInt32(cCouleurs[0]), Convert.ToInt32(cCouleurs[1]), Convert.ToInt32(cCouleurs[2]));
                resx.ReleaseAllResources();
            }
            catch (Exception ex)
            {
                cResultat = Color.Empty;
            }


            return cResultat;
        }


        /// <summary>
        /// Recupère un texte dans les ressources du programme
        /// </summary>
        /// <param name="cCodeTexte">Code du texte</param>
        /// <returns></returns>
        public static string RecupTexte(string cCodeTexte)
        {
            string cResultat = "";

            try
            {
                ResourceManager resx = ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + "\\Images\\Theme", ".", null);
                CursorConverter cursorConverter = new CursorConverter();
                // GetString returns null for a missing key without throwing, so the result can be
                // null rather than the empty string set on failure.
                cResultat = resx.GetString(cCodeTexte);
                resx.ReleaseAllResources();
            }
            catch (Exception ex)
            {
                cResultat = "";
            }


            return cResultat;
        }

        /// <summary>
        /// Affiche la fenetre de chargement en mode boucle
        /// </summary>
        /// <param name="tTitre">Action encours</param>
        /// <param name="mMessage">Message d'information</param>
        public static void AfficherFenetreChargement(string tTitre, string mMessage)
        {
            // Any progress window is closed and any running loading thread is stopped first. Since
            // MasquerFenetreChargement sets _threadEnCours to false, the check below normally
            // passes and a fresh thread starts.
            MasquerFenetreChargement();
            // ParameterizedThreadStart takes one object, so title and message are packed into an
            // array: index 0 becomes the window title, index 1 its text.
            string[] pTableauParametres = new string[2];
            pTableauParametres[0] = tTitre;
            pTableauParametres[1] = mMessage;

            if (!_threadEnCours)
            {
                // The window is created and pumped on this new thread, so it keeps repainting
                // while the calling thread is busy.
                _thread = new Thread(threadChargement);
                _thread.Start(pTableauParametres);
            }
        }

        /// <summary>
        /// The single progress window shared by AfficherFenetreProgression, ChangerProgression and
        /// MasquerFenetreChargement; unlike the loading window it runs on the caller's thread.
        /// </summary>
        static FRM_chargement _fenetreProgression = null;
        public static void AfficherFenetreProgression(string tTitre, string mMessage, int vValeur, int mMaximum)
        {
            // A previous progress window is closed and disposed before the new one replaces it.
            if (_fenetreProgression != null)
            {
                _fenetreProgression.Close();
                _fenetreProgression.Dispose();
            }

            _fenetreProgression = new FRM_chargement();
            // ModeBoucle is false here and true in threadChargement, which separates the
            // value/maximum display from the looping loading window.
            _fenetreProgression.ModeBoucle = false;
            _fenetreProgression.Text = tTitre;
            _fenetreProgression.Texte = mMessage;
            _fenetreProgression.Valeur = vValeur;
            _fenetreProgression.Maximum = mMaximum;

            // Show is non-modal and returns at once; the window stays until ChangerProgression
            // reaches Maximum or MasquerFenetreChargement runs.
            _fenetreProgression.Show();
        }

        public static void ChangerProgression(int vValeur)
        {
            if (_fenetreProgression != null)
            {
                // Refresh and DoEvents repaint right away, since the caller keeps this thread busy
                // between updates.
                _fenetreProgression.Valeur = vValeur;
                _fenetreProgression.Refresh();
                Application.DoEvents();

                // Closing needs exact equality: with Maximum 100, values 99 then 101 never close
                // it, and only MasquerFenetreChargement or a new AfficherFenetreProgression will.
                if (vValeur == _fenetreProgression.Maximum)
                {
                    _fenetreProgression.Close();
                    _fenetreProgression.Dispose();
                    _fenetreProgression = null;
                }
            }
        }

        public static void MasquerFenetreChargement()
        {
            // on masque la fenetre de progression si elle existe
            if (_fenetreProgression != null)
            {
                _fenetreProgression.Close();
                _fenetreProgression.Dispose();
                _fenetreProgression = null;
            }


            // Clearing the flag ends the loop in threadChargement, whose finally closes its
            // window; the 100 ms sleep gives that 10 ms polling loop time to exit before Abort is
            // used.
            _threadEnCours = false;
            if (_thread != null)
            {
                Thread.Sleep(100);
                if (_thread.IsAlive)
                {
                    _thread.Abort();
                }
            }
            // Lets the calling thread process pending messages, such as repainting areas the
            // closed windows covered.
            Application.DoEvents();
        }



        /// <summary>
        /// Affichage d'un message d'erreur
        /// </summary>
        /// <param name="mMessage">Message d'erreur</param>
        /// <returns></returns>
        public static DialogResult AfficherMessageErreur(string mMessage)
        {
            // Every message box in this class uses OptionsGenerales.NomApplication as caption.
            return MessageBox.Show(mMessage, OptionsGenerales.NomApplication, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        /// <summary>
        /// Affichage d'un message d'erreur
        /// </summary>
        /// <param name="mMessage">Message d'erreur</param>
        /// <returns></returns>
        public static DialogResult AfficherMessageErreur(string mMessage, Exception eException)
        {
            // on enregistre l'erreur dans les evenements
            try
            {
                // The logging block swallows every exception, so a missing or unreadable database
                // never stops the message box below; ExecuterRequetteEcriture itself reports SQL
                // errors as false rather than throwing.
                string cRequette = "";
                cRequette = "INSERT INTO Evenements\r\n                        ( Evenement_Date\r\n                        , Evenement_Utilisateur\r\n                        , Evenement_Type\r\n                        , Evenement_Source\r\n                        , Evenement_Produit\r\n                        , Evenement_Description\r\n                        , Evenement_Details)\r\n                        VALUES\r\n                        ( @Date\r\n                        , @Utilisateur\r\n                        , @Type\r\n                        , @Source\r\n                        , @Produit\r\n                        , @Description\r\n                        , @Detail );";


                // ExecuterRequetteEcriture opens and closes the connection itself; the using block
                // disposes it afterwards.
                using (BaseSQLCE baseMelredor = new BaseSQLCE(OptionsGenerales.CheminBaseUtilisateurs, "<DATABASE_PASSWORD>"))
                {
                    SqlCeParameter[] cParametres = new SqlCeParameter[7];

                    // The seven parameters match the @ placeholders of the INSERT by name; the
                    // user is recorded as "---" and the type as the integer value of the Erreur
                    // event type.
                    cParametres[0] = new SqlCeParameter("@Date", DateTime.Now);
                    cParametres[1] = new SqlCeParameter("@Utilisateur", "---");
                    cParametres[2] = new SqlCeParameter("@Type", (int)(Utilisateurs.Evenement.TypesEvenements.Erreur));
                    cParametres[3] = new SqlCeParameter("@Source", SqlDbType.BigInt);
                    cParametres[4] = new SqlCeParameter("@Produit", "");
                    cParametres[5] = new SqlCeParameter("@Description", mMessage);
                    // Details hold the exception message, a blank line, then the stack trace;
                    // without an exception they are an empty string.
                    if (eException != null)
                    {
                        cParametres[6] = new SqlCeParameter("@Detail", eException.Message + Environment.NewLine + Environment.NewLine + eException.StackTrace);
                    }
                    else
                    {
                        cParametres[6] = new SqlCeParameter("@Detail", "");
                    }
                    baseMelredor.ExecuterRequetteEcriture(cRequette, cParametres);

                }
            }
            catch (Exception ex)
            { }


            // Shown whether or not the event row was written.
            return MessageBox.Show(mMessage, OptionsGenerales.NomApplication, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        /// <summary>
        /// Affichage d'un message d'avertissement
        /// </summary>
        /// <param name="mMessage">Message d'avertissement</param>
        /// <returns></returns>
        public static DialogResult AfficherMessageAvertissement(string mMessage)
        {
            return MessageBox.Show(mMessage, OptionsGenerales.NomApplication, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Affichage d'un message d'information
        /// </summary>
        /// <param name="mMessage">Message d'information</param>
        /// <returns></returns>
        public static DialogResult AfficherMessageInformation(string mMessage)
        {
            return MessageBox.Show(mMessage, OptionsGenerales.NomApplication, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Affichage d'un message Question [Oui Non]
        /// </summary>
        /// <param name="mMessage">Message de question</param>
        /// <returns></returns>
        public static DialogResult AfficherMessageChoixOuiNon(string mMessage)
        {
            return MessageBox.Show(mMessage, OptionsGenerales.NomApplication, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }


        /// <summary>
        /// Closing this box with the window's close button returns Cancel.
        /// </summary>
        public static DialogResult AfficherMessageChoixOuiNonAnnuler(string mMessage)
        {
            return MessageBox.Show(mMessage, OptionsGenerales.NomApplication, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        #endregion

        #region Thread de Chargement

        /// <summary>
        /// The field starts with an unstarted thread; IsAlive is false for it, so
        /// MasquerFenetreChargement only sleeps before the first real start.
        /// </summary>
        private static Thread _thread = new Thread(threadChargement);
        /// <summary>
        /// Shared between the caller and the loading thread: set to true inside threadChargement,
        /// cleared by MasquerFenetreChargement.
        /// </summary>
        private static bool _threadEnCours = false;


        /// <summary>
        /// Thread d'affichage de la fenetre de chargement
        /// </summary>
        /// <param name="pParametres">paramettres du thread</param>
        private static void threadChargement(object pParametres)
        {
            // A parameter that is not a string array gives null here, the indexing below throws,
            // and the catch and finally close the window.
            string[] cParametres = pParametres as string[];

            // The window is created on the loading thread, so it belongs to this thread's message
            // loop, driven by DoEvents below.
            FRM_chargement fenetreChargement = new FRM_chargement();
            try
            {
                // The flag is raised here, inside the thread, and not by
                // AfficherFenetreChargement.
                _threadEnCours = true;
                fenetreChargement.TopMost = true;
                fenetreChargement.ModeBoucle = true;
                fenetreChargement.Text = cParametres[0];
                fenetreChargement.Texte = cParametres[1];
                fenetreChargement.Show();
                // Polls every 10 ms; an Abort from MasquerFenetreChargement also leaves this loop
                // through the catch and finally.
                while (_threadEnCours)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Runs whether the loop ended by the cleared flag, an exception or an abort, so
                // the window is closed and disposed on its own thread.
                if (fenetreChargement != null)
                {
                    fenetreChargement.Close();
                    fenetreChargement.Dispose();
                }
            }
        }

        #endregion
    }
}
