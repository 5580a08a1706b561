/*
 * Represents an application user stored in a SQL Server Compact database, and holds the one
 * connected user shared by the whole application. Static loaders build instances from joined
 * Utilisateurs and Groupes rows, and instance methods write changes back or delete the row, each
 * logging an Evenement. Callers use ActionAutorisee before a protected action: under a CFR licence
 * it may open the login dialog, call Connecter, enforce password expiry and then check the group's
 * rights, while any other licence allows everything. Connecter starts a one-shot timer whose
 * callback measures idle time and either calls Deconnecter or re-arms itself for the time left.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Global;

namespace Utilisateurs
{
	/// <summary>
	/// Instances are created only through the static loaders or CreerUtilisateur, since the
	/// constructor is internal; Dispose only releases the idle timer and neither disconnects the
	/// user nor raises events.
	/// </summary>
	public class Utilisateur : IDisposable
	{
		#region Variables locales		
		/// <summary>
		/// Backing store for UtilisateurConnecte; it is static, so every caller sees the same
		/// connected user, and null means nobody is connected.
		/// </summary>
		internal static Utilisateur _utilisateurConnecte;
		internal int _code;
		internal string _identifiant = "";
		internal string _nom = "";
		internal string _prenom = "";
		internal string _motDePasse = "";
		internal Groupe _groupe;
		/// <summary>
		/// Kept as the password date when the list loaders read a NULL Utilisateur_DatePassword, so
		/// a password with no date looks very old to the expiry check.
		/// </summary>
		internal DateTime _dateMotDePasse = new DateTime(2000, 1, 1);
		internal DateTime _dateConnexion = new DateTime(2000, 1, 1);
		internal System.Threading.Timer _deconnexionAuto;
		internal bool _estConnecte;
		/// <summary>
		/// Idle delay in minutes, converted to milliseconds (times 60000) by both the timer start
		/// and the tick.
		/// </summary>
		internal int _delaiDeconnexion;
		#endregion

		#region Evènements
		public static event EventHandler DeconnexionUtilisateur;
		public static event EventHandler ConnexionUtilisateur;
		#endregion

		#region Propriétés

		public int Code
		{
			get { return _code; }
			set { _code = value; }
		}
		public Groupe Groupe
		{
			get { return _groupe; }
			set { _groupe = value; }
		}
		public string Identifiant
		{
			get { return _identifiant; }
			set { _identifiant = value; }
		}
		public string Nom
		{
			get { return _nom; }
			set { _nom = value; }
		}
		public string Prenom
		{
			get { return _prenom; }
			set { _prenom = value; }
		}

		/// <summary>
		/// Puts the last name first: Nom, a single space, then Prenom.
		/// </summary>
		public string NomComplet { get { return _nom + " " + _prenom; } }
		public string MotDePasse
		{
			get { return _motDePasse; }
			set { _motDePasse = value; }
		}
		public DateTime DateMotDePasse
		{
			get { return _dateMotDePasse; }
			set { _dateMotDePasse = value; }
		}
		public DateTime DateConnexion
		{
			get { return _dateConnexion; }
		}
		public bool EstConnecte { get { return _estConnecte; } }
		#endregion

		#region Constructeurs
		internal Utilisateur(){}
		#endregion

		#region Méthodes statiques

		/// <summary>
		/// Two 4-byte fields in declaration order, matching the layout that GetLastInputInfo fills;
		/// dwTime receives the tick count of the last input.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct LASTINPUTINFO 
		{ 
			[MarshalAs(UnmanagedType.U4)] 
			public int cbSize;
			[MarshalAs(UnmanagedType.U4)] 
			public int dwTime;
		}
		[DllImport("user32.dll")] 
		private static extern int GetLastInputInfo(ref LASTINPUTINFO plii);

		// Sans user32 (Mono), l'heure de la dernière saisie clavier/souris est relevée par un filtre de messages
		private static int _derniereSaisie = Environment.TickCount;
		private static FiltreSaisie _filtreSaisie;
		/// <summary>
		/// Registered once, in Connecter, and never removed, so it keeps updating _derniereSaisie
		/// for the rest of the process.
		/// </summary>
		private class FiltreSaisie : IMessageFilter
		{
			public bool PreFilterMessage(ref Message m)
			{
				if ((m.Msg >= 0x100 && m.Msg <= 0x108) || (m.Msg >= 0x200 && m.Msg <= 0x20E)) _derniereSaisie = Environment.TickCount;
				// Returning false lets every message continue to its normal destination; the
				// filter only records when input happened.
				return false;
			}
		}

		public static Utilisateur UtilisateurConnecte
		{
			get { return _utilisateurConnecte; }
			set { _utilisateurConnecte = value; }
		}
		#endregion

		#region Méthodes publiques
		/// <summary>
		/// Writes every field back to the row whose Utilisateur_Code equals _code, so _code must
		/// come from a loaded or created user. _groupe must be non-null because its Code is read.
		/// The modification event is logged whether or not the write succeeded.
		/// </summary>
		public bool Enregistrer()
		{
#pragma warning disable CA1062 // CA1062:Valider les arguments des méthodes publiques
				bool resultat = false;
			string sql = "UPDATE Utilisateurs SET Utilisateur_Login = @Login, Utilisateur_Nom = @Nom, Utilisateur_Prenom = @Prenom, Utilisateur_Password = @Password, Utilisateur_DatePassword = @DatePassword, Utilisateur_Groupe_Code = @Groupe ";
			sql += "WHERE Utilisateur_Code = @Code;";
			using (BaseSQLCE bdd = new BaseSQLCE(Global.OptionsGenerales.CheminBaseUtilisateurs, "MOT_DE_PASSE_BASE"))                    // creation de la classe SQLCE
			{
				SqlCeParameter[] p = new SqlCeParameter[7];
				p[0] = new SqlCeParameter("@Login", _identifiant);
				p[1] = new SqlCeParameter("@Nom", _nom);
				p[2] = new SqlCeParameter("@Prenom", _prenom);
				p[3] = new SqlCeParameter("@Password", _motDePasse);
				p[4] = new SqlCeParameter("@DatePassword", _dateMotDePasse);
				p[5] = new SqlCeParameter("@Groupe", _groupe.Code);
				p[6] = new SqlCeParameter("@Code", _code);

				bool executed = bdd.ExecuterRequetteEcriture(sql, p);
				// Enregistrement d'un évènement
				Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.UtilisateurModifie, this.Nom);

				resultat = executed;
			}
			return resultat;
#pragma warning restore CA1062 // CA1062:Valider les arguments des méthodes publiques
		}
		public bool Supprimer()
		{
			bool resultat = false;
			// _code is an int, so only a number can appear in the statement; if no row has this
			// code, the result is whatever ExecuterRequetteEcriture reports for zero affected
			// rows.
			string sql = "DELETE FROM Utilisateurs WHERE Utilisateur_Code = " + _code + ";";
			using (BaseSQLCE bdd = new BaseSQLCE(Global.OptionsGenerales.CheminBaseUtilisateurs, "MOT_DE_PASSE_BASE"))
			{
				bool executed = bdd.ExecuterRequetteEcriture(sql, null);
				// Enregistrement d'un évènement
				Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.UtilisateurSupprime, this.Nom);

				resultat = executed;
			}
			return resultat;
		}
		/// <summary>
		/// On a password match it marks the user connected, starts the idle timer and raises
		/// ConnexionUtilisateur. On a mismatch nothing changes except the stored delay, so the
		/// return value is the previous _estConnecte and not a plain false.
		/// </summary>
		public bool Connecter(string mMotDePasse, int dDelaiDeconnexion)
		{
#pragma warning disable CA1062 // CA1062:Valider les arguments des méthodes publiques
			_delaiDeconnexion = dDelaiDeconnexion;
			if (mMotDePasse == _motDePasse)
			{
				_estConnecte = true;
				_dateConnexion = DateTime.Now;
				// The filter is static and installed only on the first successful connection, so
				// later connections reuse it.
				if (_filtreSaisie == null) Application.AddMessageFilter(_filtreSaisie = new FiltreSaisie());
				// The due time is the delay in milliseconds and the period is Infinite, so the
				// callback runs once; DeconnexionAuto_Tick re-arms it itself. For example, a delay
				// of 10 gives a first check after 600000 ms.
				_deconnexionAuto = new System.Threading.Timer(new TimerCallback(DeconnexionAuto_Tick), null, _delaiDeconnexion * 60000, Timeout.Infinite);
				if (ConnexionUtilisateur != null) { ConnexionUtilisateur(this, new System.EventArgs()); }
				
				// Enregistrement d'un évènement
				Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.UtilisateurConnecte, this.Identifiant);
				
			}
			return _estConnecte;
#pragma warning restore CA1062 // CA1062:Valider les arguments des méthodes publiques
		}
		/// <summary>
		/// When reached from DeconnexionAuto_Tick, this runs on the timer's thread-pool thread, so
		/// DeconnexionUtilisateur handlers are called on that thread and not on the UI thread.
		/// </summary>
		public void Deconnecter()
		{
			// Enregistrement d'un évènement
			Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.UtilisateurDeconnecte, this.Identifiant);

			_estConnecte = false;
			if (_deconnexionAuto != null)
			{
				_deconnexionAuto.Dispose();
			}

			if (DeconnexionUtilisateur != null) { DeconnexionUtilisateur(this, new System.EventArgs()); }
		}
		/// <summary>
		/// Groupe must be set with its Droits loaded; RecupUtilisateur fills them from the
		/// Autorisations table.
		/// </summary>
		public bool EstAutorise(Droit dDroit)
		{
			return Groupe.Droits.Contains(dDroit);
		}
		#endregion

		#region Implémentation IDisposable

		public void Dispose()
		{
			if (_deconnexionAuto != null)
			{
				_deconnexionAuto.Dispose();
			}
		}

		#endregion

		#region Méthodes statiques generales
		/// <summary>
		/// Under a CFR licence, a user who is already connected is only checked for rights. With
		/// nobody connected, the login dialog runs if pProposerConnexion is true, and a successful,
		/// unexpired login becomes the connected user. Every other outcome leaves
		/// UtilisateurConnecte null and the result false. Any other licence always returns true.
		/// The refusal message is shown whenever the result is false and
		/// aAfficherMessagePasAutorise is true.
		/// </summary>
		public static bool ActionAutorisee(Droit dDroit, bool pProposerConnexion = true, bool aAfficherMessagePasAutorise = true)
		{
			bool resultat = false;
			// Stays true unless a login fully succeeds or a user was already connected; it decides
			// whether UtilisateurConnecte is cleared at the end.
			bool aSortirSansAffecterUtilisateurConnecte = true;

			if (Global.OptionsGenerales.TypeLicence == Global.Licence.TypesLicence.CFR)
			{
				if (UtilisateurConnecte == null)
				{
					bool aAfficherFormulairePresentation = false;
					string sMotDePasse = "";
					string sIdentifiant = "";

					if (pProposerConnexion)
					{
						using (FRM_identification fIdentification = new FRM_identification())
						{
							if (fIdentification.ShowDialog() == DialogResult.OK)
							{
								Utilisateur.UtilisateurConnecte = RecupUtilisateur(fIdentification.Identifiant);
								if (Utilisateur.UtilisateurConnecte != null)
								{
									// A user whose group name equals the "Cat_0" translation is
									// handled as an unknown login and gets the unknown-identifier
									// message.
									if (Utilisateur.UtilisateurConnecte.Groupe.Nom == OptionsRegionales.RecupTraduction("Cat_0"))
									{
										Utilisateur.UtilisateurConnecte = null;
									}
								}
								sIdentifiant = fIdentification.Identifiant;
								sMotDePasse = fIdentification.MotDePasse;
								aAfficherFormulairePresentation = true;
							}
						}
					}
					if (aAfficherFormulairePresentation)
					{
						if (Utilisateur.UtilisateurConnecte != null)
						{
							if (Utilisateur.UtilisateurConnecte.Connecter(sMotDePasse, Global.Parametres.LireParametre<int>("DelaiDeconnexion")))
							{
								int aValiditeMotDePasse = Global.Parametres.LireParametre<int>("ValiditeMotDePasse");
								// A validity of 0 turns expiry off. Otherwise, with a validity of
								// 90 and a password set 100 days ago, 100 < 90 is false, so the
								// change-password dialog opens.
								if (aValiditeMotDePasse == 0 || (DateTime.Now - UtilisateurConnecte.DateMotDePasse).TotalDays < aValiditeMotDePasse)
								{
									aSortirSansAffecterUtilisateurConnecte = false;
								}
								else
								{
									Global.OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_motDePasseExpire"));
									using (FRM_changerMotDePasse fCMDP = new FRM_changerMotDePasse())
									{
										if (fCMDP.ShowDialog() == DialogResult.OK)
										{
											Utilisateur.UtilisateurConnecte.MotDePasse = fCMDP.NouveauMotDePasse;
											Utilisateur.UtilisateurConnecte.DateMotDePasse = DateTime.Now;
											// The new password and today's date are saved at once,
											// so the next login starts a fresh validity period.
											Utilisateur.UtilisateurConnecte.Enregistrer();
											aSortirSansAffecterUtilisateurConnecte = false;
										}
										else
										{
											// Cancelling the change logs the user out through
											// Deconnecter, which stops the timer and raises the
											// event, before clearing the reference.
											Utilisateur.UtilisateurConnecte.Deconnecter();
											Utilisateur.UtilisateurConnecte = null;
										}
									}
								}
							}
							else
							{
								// Mot de passe incorrect
								Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.Erreur, OptionsRegionales.RecupTraduction("Trad_motDePasseIncorrect"));
								Global.OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_motDePasseIncorrect"));
							}
						}
						else
						{
							// Identifiant non reconnu
							Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.Erreur, OptionsRegionales.RecupTraduction("Trad_identifiantInconnue") + " : " + sIdentifiant);
							Global.OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_identifiantInconnue"));
						}
					}
				}
				else
				{
					aSortirSansAffecterUtilisateurConnecte = false;
				}
			
			if (aSortirSansAffecterUtilisateurConnecte)
			{
				// Also needed after a wrong password: UtilisateurConnecte was already set to the
				// loaded but unconnected user, and without this line that user would pass the
				// rights check.
				Utilisateur.UtilisateurConnecte = null;
			}
			if (UtilisateurConnecte != null)
			{
				resultat = UtilisateurConnecte.EstAutorise(dDroit);
			}
			else
			{
				resultat = false;
			}
			}
			else
			{
				resultat = true;
			}
			if (!resultat && aAfficherMessagePasAutorise)
			{
				// The second line is looked up as "Droit_" plus the numeric right, for example
				// "Droit_1002" for AjouterFichier.
				Global.OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_pasAutorise") + "\n\n" + OptionsRegionales.RecupTraduction("Droit_" + ((int)dDroit).ToString()));
			}
			return resultat;
		}
		/// <summary>
		/// The password date is set to the current time. After the insert the user is reloaded by
		/// login, which supplies the generated Utilisateur_Code and the group's rights. It returns
		/// null, and logs nothing, if the insert fails or the reload finds no row. gGroupe must be
		/// non-null.
		/// </summary>
		public static Utilisateur CreerUtilisateur(string iIdentifiant, string pPrenom, string nNom, string mMotDePasse, Groupe gGroupe)
		{
			Utilisateur resultat = null;
			string sql = "INSERT INTO Utilisateurs (Utilisateur_Login, Utilisateur_Nom, Utilisateur_Prenom, Utilisateur_Password, Utilisateur_DatePassword, Utilisateur_Groupe_Code) ";
			sql += "VALUES (@Login, @Nom, @Prenom, @Password, @DatePassword, @Groupe);";
			using (BaseSQLCE bdd = new BaseSQLCE(Global.OptionsGenerales.CheminBaseUtilisateurs, "MOT_DE_PASSE_BASE"))
			{
				SqlCeParameter[] p = new SqlCeParameter[6];
				p[0] = new SqlCeParameter("@Login", iIdentifiant);
				p[1] = new SqlCeParameter("@Nom", nNom);
				p[2] = new SqlCeParameter("@Prenom", pPrenom);
				p[3] = new SqlCeParameter("@Password", mMotDePasse);
				p[4] = new SqlCeParameter("@DatePassword", DateTime.Now);
				p[5] = new SqlCeParameter("@Groupe", gGroupe.Code);

				if (bdd.ExecuterRequetteEcriture(sql, p))
				{
					resultat = RecupUtilisateur(iIdentifiant);
				}
				// Enregistrement d'un évènement
				if (resultat != null)
				{
					Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.UtilisateurAjoute, resultat.NomComplet);
				}
			}
			return resultat;
		}
		public static Utilisateur RecupUtilisateur(string iIdentifiant)
		{
			Utilisateur resultat = null;
			System.Data.DataTable table = null;
			string sql = "SELECT * ";
			sql += "FROM Utilisateurs ";
			sql += "INNER JOIN Groupes ";
			sql += "ON Utilisateur_Groupe_Code = Groupe_Code ";
			sql += "WHERE Utilisateur_Login = @Login;";
			using (BaseSQLCE bdd = new BaseSQLCE(Global.OptionsGenerales.CheminBaseUtilisateurs, "MOT_DE_PASSE_BASE"))
			{
				SqlCeParameter[] p = new SqlCeParameter[1];
				// A null login is sent as an empty string instead.
				p[0] = new SqlCeParameter("@Login", (object)iIdentifiant ?? "");
				table = bdd.ExecuterRequetteLecture(sql, p);
				if (table != null)
				{
					// If several rows share the login, each row overwrites resultat, so the last
					// row read is returned.
					foreach (System.Data.DataRow ligne in table.Rows)
					{
#pragma warning disable CA1062 // CA1062:Valider les arguments des méthodes publiques
						Groupe aGroupe = new Groupe();
#pragma warning restore CA1062 // CA1062:Valider les arguments des méthodes publiques
						resultat = new Utilisateur();
						resultat._code = Convert.ToInt32(ligne["Utilisateur_Code"]);
						resultat._identifiant = (ligne["Utilisateur_Login"]).ToString();
						resultat._motDePasse = ligne["Utilisateur_Password"].ToString();
						resultat._prenom = ligne["Utilisateur_Prenom"].ToString();
						resultat._nom = ligne["Utilisateur_Nom"].ToString();
						resultat._groupe = aGroupe;
						resultat._groupe._code = Convert.ToInt32(ligne["Groupe_Code"]);
						resultat._groupe._nom = ligne["Groupe_Nom"].ToString();
						resultat._groupe._description = ligne["Groupe_Description"].ToString();
						if (!(ligne["Utilisateur_DatePassword"] is System.DBNull))
						{
							resultat._dateMotDePasse = Convert.ToDateTime(ligne["Utilisateur_DatePassword"]);
						}
						else
						{
							// Unlike the list loaders, a NULL date is treated as set just now, so
							// this user never counts as expired on this login.
							resultat._dateMotDePasse = DateTime.Now;
						}
						// Reassigning table does not disturb the enumeration of the first result
						// set, which already holds its Rows collection.
						sql = "SELECT * FROM Autorisations WHERE Autorisation_Groupe_Code = " + aGroupe.Code + ";";
						table = bdd.ExecuterRequetteLecture(sql, null);
						if (table != null)
						{
							foreach (System.Data.DataRow ligneAutorisation in table.Rows)
							{
								int iDroit = Convert.ToInt32(ligneAutorisation["Autorisation_Action_Code"]);
								// Codes with no matching Droit member are skipped, so unknown rows
								// in Autorisations grant nothing.
								if (Enum.IsDefined(typeof(Droit), iDroit))
								{
									aGroupe.Droits.Add((Droit)iDroit);
								}
							}
						}
					}
				}
			}
			return resultat;
		}
		public static Utilisateur[] RecupListeUtilisateurs()
		{
			List<Utilisateur> resultat = new List<Utilisateur>();
			System.Data.DataTable table = null;
			// Groups are loaded once and matched by code in memory; a user whose Groupe_Code has
			// no match in that list gets a null _groupe.
			Groupe[] groupes = Groupe.RecupListeGroupes();
			string sql = "SELECT * FROM Utilisateurs INNER JOIN Groupes ON Utilisateur_Groupe_Code = Groupe_Code";
			using (BaseSQLCE bdd = new BaseSQLCE(Global.OptionsGenerales.CheminBaseUtilisateurs, "MOT_DE_PASSE_BASE"))
			{
				table = bdd.ExecuterRequetteLecture(sql, null);
				if (table != null)
				{
					foreach (System.Data.DataRow ligne in table.Rows)
					{
						Utilisateur utilisateur = new Utilisateur();
						utilisateur._code = Convert.ToInt32(ligne["Utilisateur_Code"]);
						utilisateur._identifiant = ligne["Utilisateur_Login"].ToString();
						utilisateur._motDePasse = ligne["Utilisateur_Password"].ToString();
						utilisateur._nom = ligne["Utilisateur_Nom"].ToString();
						utilisateur._prenom = ligne["Utilisateur_Prenom"].ToString();
						utilisateur._groupe = groupes.Cast<Groupe>().Where(groupe => groupe.Code == Convert.ToInt32(ligne["Groupe_Code"])).FirstOrDefault();
						if (!(ligne["Utilisateur_DatePassword"] is System.DBNull))
						{
							utilisateur._dateMotDePasse = Convert.ToDateTime(ligne["Utilisateur_DatePassword"]);
						}
						resultat.Add(utilisateur);
					}
				}
			}
			return resultat.ToArray();
		}
		/// <summary>
		/// Every returned user shares the same gGroupe instance rather than a copy, so changing it
		/// affects all of them. The group is not re-read from the database.
		/// </summary>
		public static Utilisateur[] RecupListeUtilisateurs(Groupe gGroupe)
		{
			List<Utilisateur> resultat = new List<Utilisateur>();
			System.Data.DataTable table = null;
			string sql = "SELECT * FROM Utilisateurs WHERE Utilisateur_Groupe_Code = " + gGroupe.Code + ";";
			using (BaseSQLCE bdd = new BaseSQLCE(Global.OptionsGenerales.CheminBaseUtilisateurs, "MOT_DE_PASSE_BASE"))
			{
				table = bdd.ExecuterRequetteLecture(sql, null);
				if (table != null)
				{
					foreach (System.Data.DataRow ligne in table.Rows)
					{
						Utilisateur utilisateur = new Utilisateur();
						utilisateur._code = Convert.ToInt32(ligne["Utilisateur_Code"]);
						utilisateur._identifiant = ligne["Utilisateur_Login"].ToString();
						utilisateur._prenom = ligne["Utilisateur_Prenom"].ToString();
						utilisateur._nom = ligne["Utilisateur_Nom"].ToString();
						utilisateur._motDePasse = ligne["Utilisateur_Password"].ToString();
						if (!(ligne["Utilisateur_DatePassword"] is System.DBNull))
						{
							utilisateur._dateMotDePasse = Convert.ToDateTime(ligne["Utilisateur_DatePassword"]);
						}
						utilisateur._groupe = gGroupe;
						resultat.Add(utilisateur);
					}
				}
			}
			return resultat.ToArray();
		}
		#endregion

		#region	Méthodes privées locales
		public override string ToString()
		{
			return _identifiant;
		}
		/// <summary>
		/// Idle time is the current tick count minus the last input time. For example, with a
		/// 10-minute delay and the last input 240000 ms ago, 240000 &lt; 600000, so the timer is
		/// re-armed for 360000 ms. Once idle time reaches 600000, the user is disconnected and no
		/// new due time is set.
		/// </summary>
		private void DeconnexionAuto_Tick(object pParam)
		{
			LASTINPUTINFO ds = new LASTINPUTINFO();
			ds.cbSize = Marshal.SizeOf(ds);
			ds.dwTime = 0;
			// DllNotFoundException and EntryPointNotFoundException both derive from
			// TypeLoadException, so a missing library or function falls back to the time recorded
			// by FiltreSaisie.
			try { GetLastInputInfo(ref ds); }
			catch (TypeLoadException) { ds.dwTime = _derniereSaisie; }
			if ((Environment.TickCount - ds.dwTime) >= _delaiDeconnexion * 60000)
			{
				Deconnecter();
			}
			else
			{
				// A period of 0 keeps the timer one-shot, so each tick schedules at most one more
				// check.
				_deconnexionAuto.Change((_delaiDeconnexion * 60000) - (Environment.TickCount - ds.dwTime), 0);
			}
		}
		#endregion

	}


	#region Enum Droit
	/// <summary>
	/// The numbers are stored in Autorisations.Autorisation_Action_Code and used in the
	/// "Droit_&lt;number&gt;" translation keys, so changing a value breaks existing rights and
	/// messages. Values fall into three ranges: 1 to 6, 101 to 105, and 1001 to 1012.
	/// </summary>
	public enum Droit
	{
#pragma warning disable CA1008 // CA1008:Les énumérations doivent avoir la valeur zéro
		ConfigurationApplication = 1,
		GestionUtilisateurs = 2,
		GestionClientsOperateurs = 3,
		BaseProduits = 4,
		JournalEvenements = 5,
		FermerApplication = 6,
#pragma warning restore CA1008 // CA1008:Les énumérations doivent avoir la valeur zéro

		AjusterAppareil = 101,
		ConfigurerAppareil = 102,
		DechargerAppareil = 103,
		DemarrerArreterCampagne = 104,
		ModeOnline = 105,

		OuvrirFichier = 1001,
		AjouterFichier = 1002,
		SauvegarderFichier = 1003,
		EcraserFichier = 1004,
		SauvegarderPeriode = 1005,
		ReinitialiserFichier = 1006,
		Exporter = 1007,
		Imprimer = 1008,
		ModificationInfosCampagnes = 1009,
		GestionVoiesCalculees = 1010,
		GestionAnnotations = 1011,
		SignerFichier = 1012,
	}
	#endregion

}
