/*
 * Wraps one password-protected SQL Server Compact database file behind a single shared connection
 * and runs reads, writes, scripts, repair and verification against it. Every query method opens
 * the connection if it is closed or broken, runs one command and closes it again in finally.
 * Results come back as a ResultatRequette holding the rows, any caught exception and a success
 * flag, instead of an exception being thrown. Scripts are split on semicolons and each piece goes
 * through the write path. Repair and verification use SqlCeEngine, which needs the connection
 * closed first, and they reopen it afterwards.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;

namespace Bases;

public class BaseSQLCE : IDisposable
{
  #region Champs

  /// <summary>
  /// Shared by every method; the query methods open it for the span of one call and close it again,
  /// so between queries it stays closed.
  /// </summary>
  private System.Data.SqlServerCe.SqlCeConnection _connection;
  #endregion

  #region Propriétés

  public string Chemin
  {
    get { return _connection.DataSource; }
  }

  #endregion

  #region Fonctions et procédures

  public BaseSQLCE(string cChemin, string mMotDePasse)
  {
    string s;

       // The same text is built in CreerBaseVide; keeping the two identical lets an instance open
       // the file that method creates.
       s = "Data Source ="+ cChemin +
           "; Max Database Size = 4000; Password = '"+ mMotDePasse +
           "'; Persist Security Info = False;";

    _connection =  new System.Data.SqlServerCe.SqlCeConnection(s);

  }

  public ResultatRequette ExecuterRequetteLecture(string rRequette)
  {

    ResultatRequette r = new ResultatRequette();
    System.Data.SqlServerCe.SqlCeCommand  c = null;

    try
    {
      // Any other state, such as Open or Connecting, is left as is. If the connection then isn't
      // Open, the command is skipped and the result has ExecutionOK false and Erreur null.
      if (_connection.State == System.Data.ConnectionState.Closed || _connection.State == System.Data.ConnectionState.Broken)
      {
        _connection.Open();
      }

      if (_connection.State == System.Data.ConnectionState.Open)
      {
        c = new System.Data.SqlServerCe.SqlCeCommand(rRequette, _connection);

        using (System.Data.SqlServerCe.SqlCeDataReader dr = c.ExecuteReader())
        {
          // Columns come from the reader's schema before any row is read, so a query matching no
          // rows still gives a table with the right columns and Count 0.
          for (int i = 0; i < dr.FieldCount; i++)
          {
            r._resultatSELECT.Columns.Add(dr.GetName(i), dr.GetFieldType(i));
          }

          while (dr.Read())
          {
            DataRow ligneData = r._resultatSELECT.NewRow();
            for (int i = 0; i < dr.FieldCount; i++)
            {
              ligneData[i] = dr[i];
            }
            r._resultatSELECT.Rows.Add(ligneData);
          }

          // Set only after every row has been copied; an exception mid-read leaves ExecutionOK
          // false, the rows read so far in the table and the exception in Erreur.
          r._executionOK = true;

        }

      }

    }
    catch (Exception e)
    {
       r._erreur = e;
    }
    finally
    {
      // Runs on success, failure and skipped execution alike, so each call ends with the
      // connection closed.
      _connection.Close();
    }

    return r;

  }



  public ResultatRequette ExecuterRequetteLecture(string cCommande, System.Data.SqlServerCe.SqlCeParameter[] pParametres)
  {
    ResultatRequette r = new ResultatRequette();
    System.Data.SqlServerCe.SqlCeCommand c = null;
    try
    {
        if (_connection.State == System.Data.ConnectionState.Closed || _connection.State == System.Data.ConnectionState.Broken)
      {
        _connection.Open();
      }

      if (_connection.State == System.Data.ConnectionState.Open)
      {
        c = new System.Data.SqlServerCe.SqlCeCommand(cCommande, _connection);
        c.Parameters.AddRange(pParametres);

        using (System.Data.SqlServerCe.SqlCeDataReader dr = c.ExecuteReader())
        {
          for (int i = 0; i < dr.FieldCount; i++)
          {
            r._resultatSELECT.Columns.Add(dr.GetName(i), dr.GetFieldType(i));
          }

          while (dr.Read())
          {
            DataRow ligneData = r._resultatSELECT.NewRow();
            for (int i = 0; i < dr.FieldCount; i++)
            {
              ligneData[i] = dr[i];
            }
            r._resultatSELECT.Rows.Add(ligneData);
          }

          r._executionOK = true;

        }
      }
    }
    catch (Exception e)
    {
      r._erreur = e;
    }
    finally
    {
      _connection.Close();
    }

    return r;

  }
  public ResultatRequette ExecuterRequetteEcriture(string rRequette)
  {
    System.Data.SqlServerCe.SqlCeCommand c = null;
    ResultatRequette r = new ResultatRequette();

    try
    {
        if (_connection.State == System.Data.ConnectionState.Closed || _connection.State == System.Data.ConnectionState.Broken)
      {
        _connection.Open();
      }

      if (_connection.State == System.Data.ConnectionState.Open)
      {
        c = new System.Data.SqlServerCe.SqlCeCommand(rRequette, _connection);
        // The affected-row count is ignored: ExecutionOK is true whenever the statement runs
        // without throwing, even if it touched no rows.
        c.ExecuteNonQuery();
        r._executionOK = true;
      }

    }
    catch (Exception e)
    {
      r._erreur = e;
    }
    finally
    {
      _connection.Close();
    }

    return r;

  }


  public ResultatRequette ExecuterRequetteEcriture(string cCommande, System.Data.SqlServerCe.SqlCeParameter[] pParametres)
  {
    System.Data.SqlServerCe.SqlCeCommand c = null;
    ResultatRequette r = new ResultatRequette();
    try
    {
      if (_connection.State == System.Data.ConnectionState.Closed || _connection.State == System.Data.ConnectionState.Broken)
      {
        _connection.Open();
      }

      if (_connection.State == System.Data.ConnectionState.Open)
      {
        c = new SqlCeCommand(cCommande, _connection);
        c.Parameters.AddRange(pParametres);
        // Unlike the overload above, success here depends on the count: Convert.ToBoolean(0) is
        // false, so an UPDATE matching no rows gives ExecutionOK false with Erreur null.
        r._executionOK = Convert.ToBoolean(c.ExecuteNonQuery());
      }
    }
    catch (Exception e)
    {
      r._erreur = e;
    }
    finally
    {
      _connection.Close();
    }

    return r;
  }

  /// <summary>
  /// Splits on every semicolon, including one inside a string literal. Every statement runs; the
  /// first failed statement's result is returned, else the last one's. An empty script returns a
  /// fresh result with ExecutionOK false.
  /// </summary>
  public ResultatRequette ExecuterScript(System.IO.Stream sStream)
  {
    ResultatRequette r = new ResultatRequette();
    string script = "";
    using (System.IO.StreamReader sr = new System.IO.StreamReader(sStream))
    {
      // Disposing the reader also disposes sStream, so the caller's stream is closed once the
      // script has been read.
      script = sr.ReadToEnd();
    }

    foreach (string SubRequete in script.Split(';'))
    {
      string t = SubRequete.Trim();
      if (!String.IsNullOrEmpty(t))
      {
        // The untrimmed piece is sent; the trim only decides whether it is blank. Each piece opens
        // and closes the connection on its own and no transaction spans them, so statements before
        // a failure stay applied.
        ResultatRequette resultatRequette = ExecuterRequetteEcriture(SubRequete);
        if (r.Erreur == null)
          r = resultatRequette;
      }
    }

    return r;
  }

  public ResultatRequette ExecuterScript(string fFichier)
  {
    ResultatRequette r = new ResultatRequette();

    using (System.IO.FileStream fs = new System.IO.FileStream(fFichier, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
    {
      // FileMode.Open throws for a missing file, and that exception is not caught here, unlike
      // query failures.
      r = this.ExecuterScript(fs);
    }

    return r;
  }



  public bool ReparerBase()
  {
      bool isOk = false;
      // SqlCeEngine works on the file directly, so the shared connection is closed before the
      // repair starts.
      _connection.Close();
    try
    {
        using (System.Data.SqlServerCe.SqlCeEngine mydb = new System.Data.SqlServerCe.SqlCeEngine(_connection.ConnectionString))
        {
        mydb.Repair(_connection.ConnectionString, System.Data.SqlServerCe.RepairOption.RecoverCorruptedRows);
        mydb.Shrink();
            mydb.Compact(_connection.ConnectionString);
            // VerifierBase closes and reopens the connection itself, and its answer becomes the
            // return value.
            isOk = VerifierBase();
        }
    }
    catch (Exception)
    {
        isOk = false;
    }

    // Reached whether or not the repair succeeded, so the connection is left open, unlike after
    // the query methods; an exception from Open here propagates.
    if (_connection.State != System.Data.ConnectionState.Open)
    {
      _connection.Open();
    }
    return isOk;
    }

    public bool VerifierBase()
    {
        bool isOk = false;
        try
        {
            // If Verify or the reopen throws, the exception is swallowed, false is returned and
            // the connection may stay closed.
            _connection.Close();
            using (var mydb = new SqlCeEngine(_connection.ConnectionString))
            {
                isOk = mydb.Verify();
            }
            _connection.Open();
        }
        catch (Exception)
        {
            
        }
        return isOk;
    }


  public static BaseSQLCE CreerBaseVide(System.String cChemin, System.String mMotDePasse)
  {
    BaseSQLCE db = null;

    string s = "Data Source ="+ cChemin +
                "; Max Database Size = 4000; Password = '" + mMotDePasse +
                "'; Persist Security Info = False;";

    try
    {
        // Any file already at cChemin is deleted first, so the new empty database replaces it.
        if (File.Exists(cChemin))
        {
            File.Delete(cChemin);
        }
        using (SqlCeEngine en = new SqlCeEngine(s))
        {
            en.CreateDatabase();
        }

        db = new BaseSQLCE(cChemin, mMotDePasse);
    }
    catch (Exception)
    {
      // Any failure, including one after the old file was deleted, gives null instead of an
      // exception.
      db = null;
    }

    return db;

  }
  #endregion

  #region IDisposable Members

  public void Dispose()
  {
    if (_connection != null)
    {
      // Closing first ends any open state left by ReparerBase or VerifierBase before the
      // connection is released.
      _connection.Close();
      _connection.Dispose();
    }
  }

  #endregion
}
