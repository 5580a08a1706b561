using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;

namespace Global
{
    ///
    /// 
    ///  BASE DE DONNEE SQL COMPACT EDITION
    /// 
    public class BaseSQLCE : IDisposable
    {
        #region Variables locales

        private SqlCeConnection _connection = null;

        #endregion

        #region Propriétés

        /// <summary>
        /// Recupere le chemin de la base de données
        /// </summary>
        public string Chemin
        {
            get
            {
                return _connection.DataSource;
            }
        }

        #endregion


        #region Constructeur

        /// <summary>
        /// Permet d'acceder à une base de données
        /// </summary>
        public BaseSQLCE(string cChemin,
                         string mMotDePasse)
        {
            // The path and password are concatenated into the connection string unescaped, so a
            // password containing a single quote or semicolon breaks the string. Max Database Size
            // is in megabytes, so 4000 allows a file of about 4 GB.
            string connectionString = "Data Source ="
                                    + cChemin
                                    + "; Max Database Size = 4000; Password = '"
                                    + mMotDePasse
                                    + "'; Persist Security Info = False;";
            _connection = new SqlCeConnection(connectionString);
        }

        #endregion

        #region Méthodes SQL


        /// <summary>
        /// Permet d'executer une requette de lecture de base
        /// </summary>
        /// <param name="rRequette">Requette à executer</param>
        /// <param name="pParametres">Paramettres de la requette</param>
        /// <returns></returns>
        public DataTable ExecuterRequetteLecture(string rRequette, SqlCeParameter[] pParametres = null)
        {
            DataTable tableResultat = null;
            SqlCeCommand command = null;
            try
            {
                // The connection is opened per call and always closed in finally, so each read or
                // write is a full open and close cycle and no transaction spans two calls.
                if (_connection.State == ConnectionState.Closed || _connection.State == ConnectionState.Broken)
                {
                    _connection.Open();
                }
                if (_connection.State == ConnectionState.Open)
                {
                    command = new SqlCeCommand(rRequette, _connection);
                    if (pParametres != null)
                    {
                        command.Parameters.AddRange(pParametres);
                    }

                    SqlCeDataAdapter sqlAdapter = new SqlCeDataAdapter(command);
                    tableResultat = new DataTable();
                    sqlAdapter.Fill(tableResultat);

                }
            }
            catch (Exception ex)
            {
                // Any failure, including a bad query or a failed open, comes back as null rather
                // than an empty table, so callers must test for null before reading rows.
                tableResultat = null;
            }
            finally
            {
                _connection.Close();
            }
            return tableResultat;
        }


        /// <summary>
        /// Permet d'executer une requette d'ecriture de base
        /// </summary>
        /// <param name="rRequette">Requette à executer</param>
        /// <param name="pParametres">Paramettres de la requette</param>
        /// <returns></returns>
        public bool ExecuterRequetteEcriture(string rRequette, SqlCeParameter[] pParametres = null)
        {
            SqlCeCommand command = null;
            bool bInsertRealise = false;
            try
            {
                if (_connection.State == ConnectionState.Closed || _connection.State == ConnectionState.Broken)
                {
                    _connection.Open();
                }
                if (_connection.State == ConnectionState.Open)
                {
                    command = new SqlCeCommand(rRequette, _connection);
                    if (pParametres != null)
                    {
                        command.Parameters.AddRange(pParametres);
                    }
                    // ExecuteNonQuery returns -1 for statements such as DDL; any statement that
                    // runs without an exception counts as success, including 0 rows affected.
                    command.ExecuteNonQuery();
                    bInsertRealise = true;

                }
            }
            catch (Exception ex)
            {
                // Errors are swallowed; false is the only signal that the statement failed.
                bInsertRealise = false;

            }
            finally
            {
                _connection.Close();
            }

            return bInsertRealise;
        }

        /// <summary>
        /// Permet d'executer un script SQL
        /// </summary>
        /// <param name="sStream">Stream du fichier de script SQL</param>
        /// <returns></returns>
        public bool ExecuterScript(Stream sStream)
        {
            bool bResultat = false;
            bool bEchec = false;
            string cContenuScript = "";

            using (StreamReader srReader = new StreamReader(sStream))
            {
                cContenuScript = srReader.ReadToEnd();
            }

            // On sépare le fichier de script en plusieurs parties (1 par requette)
            string[] cListeRequettes = cContenuScript.Split(';');

            foreach (string cRequette in cListeRequettes)
            {
                if (!string.IsNullOrEmpty(cRequette.Trim()))
                {
                    // Every statement runs; one failure makes the whole script fail.
                    bResultat = ExecuterRequetteEcriture(cRequette);
                    bEchec |= !bResultat;
                }
            }


            return bResultat && !bEchec;
        }

        /// <summary>
        /// Permet d'executer un script SQL
        /// </summary>
        /// <param name="fFichier">Chemin du fichier de script SQL</param>
        /// <returns></returns>
        public bool ExecuterScript(string fFichier)
        {
            bool bResultat = false;

            using (FileStream fFileste = new FileStream(fFichier, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                bResultat = ExecuterScript(fFileste);
            }

            return bResultat;
        }

        /// <summary>
        /// Permet de reparer la base de données
        /// </summary>
        /// <returns></returns>
        public bool ReparerBase()
        {
            bool bResultat = false;

            // The engine needs exclusive access to the file, so the connection must be closed
            // before Repair, Shrink and Compact.
            _connection.Close();

            try
            {
                // on verifit que la base n'est pas corrompu
                using (SqlCeEngine mMoteur = new SqlCeEngine(_connection.ConnectionString))
                {
                    // DeleteCorruptedRows discards unreadable rows rather than failing, so a
                    // successful repair can still lose data.
                    mMoteur.Repair(_connection.ConnectionString, RepairOption.DeleteCorruptedRows);
                    mMoteur.Shrink();
                    mMoteur.Compact(_connection.ConnectionString);

                    // Success is judged by a fresh Verify, not by Repair returning without an
                    // exception.
                    bResultat = VerifierBase();
                }
                // After a repair the connection is left open on return, unlike the query methods
                // which leave it closed; a file that cannot be opened leaves it closed.
                if (_connection.State != ConnectionState.Open)
                {
                    _connection.Open();
                }
            }
            catch (Exception ex)
            {
                bResultat = false;
            }
            return bResultat;
        }

        /// <summary>
        /// Permet de verifier qu'une base n'est pas corrompue
        /// </summary>
        /// <returns></returns>
        public bool VerifierBase()
        {
            bool bResultat = false;
            try
            {
                // Verify cannot run while this connection holds the file open.
                _connection.Close();

                // on verifit que la base n'est pas corrompu
                using (SqlCeEngine mMoteur = new SqlCeEngine(_connection.ConnectionString))
                {
                    bResultat = mMoteur.Verify();
                }
                // If Verify throws, this reopen is skipped and the connection stays closed; the
                // result is then false.
                _connection.Open();
            }
            catch (Exception ex)
            {

            }
            return bResultat;
        }

        /// <summary>
        /// Permet de creer une base vide
        /// </summary>
        /// <returns></returns>
        public static BaseSQLCE CreerBaseVide(string cChemin,
                                              string mMotDePasse)
        {
            BaseSQLCE mResultat = null;

            string connectionString = "Data Source ="
                                      + cChemin
                                      + "; Max Database Size = 4000; Password = '"
                                      + mMotDePasse
                                      + "'; Persist Security Info = False;";
            try
            {
                // on vide le fichier si il existe deja
                if (File.Exists(cChemin))
                {
                    File.Delete(cChemin);
                }


                // on execute les requettes de création de la base
                using (SqlCeEngine engineSql = new SqlCeEngine(connectionString))
                {
                    engineSql.CreateDatabase();
                }

                // The returned object holds a connection that is not yet open; the first query
                // opens it.
                mResultat = new BaseSQLCE(cChemin, mMotDePasse);
            }
            catch (Exception ex)
            {
                // Null means the database could not be created; the old file may already have been
                // deleted by then.
                mResultat = null;
            }

            return mResultat;
        }

        #endregion

        #region Méthodes IDisposable

        public void Dispose()
        {
            // Close before Dispose so a connection left open by ReparerBase or VerifierBase is
            // released.
            if (_connection != null)
            {
                _connection.Close();
                _connection.Dispose();
            }
        }
        #endregion
    }
}
