// Stand-in for System.Data.SqlServerCe (SQL Server Compact, not available here): the members the
// program calls, handing on to SQLite through Mono.Data.Sqlite. The password of the connection
// string is ignored; "\" in the path is read as the folder separator; the SQL CE dialect of
// IDENTITY columns is translated to its SQLite form.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public enum RepairOption
    {
        DeleteCorruptedRows,
        RecoverCorruptedRows
    }

    public class SqlCeConnection : IDisposable
    {
        private readonly SqliteConnection _sqlite;

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
            DataSource = LireChemin(connectionString);
            _sqlite = new SqliteConnection("Data Source=" + CheminFichier(DataSource) + ";FailIfMissing=True");
        }

        public string ConnectionString { get; }
        public string DataSource { get; }
        public ConnectionState State { get { return _sqlite.State; } }
        internal SqliteConnection Sqlite { get { return _sqlite; } }

        public void Open() { _sqlite.Open(); }
        public void Close() { _sqlite.Close(); }
        public void Dispose() { _sqlite.Dispose(); }

        internal static string LireChemin(string connectionString)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = connectionString };
            return Convert.ToString(b["Data Source"]).Trim();
        }

        internal static string CheminFichier(string chemin)
        {
            return Path.DirectorySeparatorChar == '/' ? chemin.Replace('\\', '/') : chemin;
        }
    }

    public class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        /// <summary>
        /// The SqlDbType argument is ignored in this stub, so the parameter keeps no type and its
        /// Value stays null until set, and CreerCommande throws for it then; the real
        /// SqlCeParameter records the type given.
        /// </summary>
        public SqlCeParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class SqlCeCommand
    {
        private static readonly Regex _identite = new Regex(@"\b(?:BIG)?INT(?:EGER)?\s+IDENTITY\s*(?:\(\s*\d+\s*,\s*\d+\s*\))?\s*(?:NOT\s+NULL\s+)?PRIMARY\s+KEY", RegexOptions.IgnoreCase);

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public SqlCeConnection Connection { get; set; }
        public List<SqlCeParameter> Parameters { get; } = new List<SqlCeParameter>();

        public int ExecuteNonQuery()
        {
            using (SqliteCommand c = CreerCommande())
                return c.ExecuteNonQuery();
        }

        public SqlCeDataReader ExecuteReader()
        {
            return new SqlCeDataReader(CreerCommande());
        }

        internal SqliteCommand CreerCommande()
        {
            SqliteCommand c = new SqliteCommand(_identite.Replace(CommandText, "INTEGER PRIMARY KEY AUTOINCREMENT"), Connection.Sqlite);
            foreach (SqlCeParameter p in Parameters)
            {
                // Comme SQL Server Compact, un paramètre sans valeur (null, et non DBNull) est refusé
                if (p.Value == null) throw new InvalidOperationException("A parameter is missing: " + p.ParameterName);
                object v = p.Value is Enum ? Convert.ChangeType(p.Value, Enum.GetUnderlyingType(p.Value.GetType())) : p.Value;
                c.Parameters.Add(new SqliteParameter(p.ParameterName, v));
            }
            return c;
        }
    }

    public class SqlCeDataReader : IDisposable
    {
        private readonly SqliteCommand _commande;
        private readonly SqliteDataReader _lecteur;

        internal SqlCeDataReader(SqliteCommand commande)
        {
            _commande = commande;
            _lecteur = commande.ExecuteReader();
        }

        public int FieldCount { get { return _lecteur.FieldCount; } }
        public object this[int i] { get { return _lecteur[i]; } }
        public string GetName(int i) { return _lecteur.GetName(i); }
        public Type GetFieldType(int i) { return _lecteur.GetFieldType(i); }
        public bool Read() { return _lecteur.Read(); }

        public void Dispose()
        {
            _lecteur.Dispose();
            _commande.Dispose();
        }
    }

    public class SqlCeDataAdapter
    {
        private readonly SqlCeCommand _commande;

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            _commande = selectCommand;
        }

        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand c = _commande.CreerCommande())
            using (SqliteDataAdapter a = new SqliteDataAdapter(c))
                return a.Fill(dataTable);
        }
    }

    public class SqlCeEngine : IDisposable
    {
        private readonly string _chemin;

        public SqlCeEngine(string connectionString)
        {
            _chemin = SqlCeConnection.CheminFichier(SqlCeConnection.LireChemin(connectionString));
        }

        public void CreateDatabase()
        {
            // An existing file raises IOException in this stub, where SQL Server Compact throws
            // SqlCeException.
            if (File.Exists(_chemin))
                throw new IOException("The database file already exists: " + _chemin);
            SqliteConnection.CreateFile(_chemin);
        }

        /// <summary>False when SQLite finds the file damaged or not a database.</summary>
        public bool Verify()
        {
            try
            {
                return Convert.ToString(Executer("PRAGMA integrity_check;")) == "ok";
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        /// <summary>SQLite has no row recovery: both options rebuild the indexes.</summary>
        public void Repair(string connectionString, RepairOption options)
        {
            Executer("REINDEX;");
        }

        public void Shrink()
        {
            Executer("VACUUM;");
        }

        /// <summary>Compacts in place (the callers pass their own connection string).</summary>
        public void Compact(string connectionString)
        {
            Executer("VACUUM;");
        }

        private object Executer(string sql)
        {
            using (SqliteConnection c = new SqliteConnection("Data Source=" + _chemin + ";FailIfMissing=True"))
            {
                c.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, c))
                    return cmd.ExecuteScalar();
            }
        }

        public void Dispose()
        {
        }
    }
}
