/*
 * Carries the outcome of one BaseSQLCE call: the SELECT rows in a DataTable, the caught exception
 * and a success flag, all set through internal fields and read through getters. Indexing and
 * enumeration go straight to the table's rows, so a write result has Count 0.
 */
using System;
using System.Data;
using System.Collections;

namespace Bases;

public class ResultatRequette : IEnumerable
{
  // Jeu des résultats du SELECT
  internal DataTable _resultatSELECT = new DataTable("RESULT");
  // Erreurs générées lors de la requette
  internal Exception _erreur;
  /// <summary>
  /// False by default, so any path that stops before the success point reads as not executed.
  /// </summary>
  internal Boolean _executionOK;

  public DataRow this[int indexLigne]
  {
      get { return _resultatSELECT.Rows[indexLigne]; }
  }

  #region Accesseurs

  public Exception Erreur{ get { return _erreur; } }

  public Boolean ExecutionOK { get { return _executionOK; } }

  public int Count{ get { return _resultatSELECT.Rows.Count; } }
  #endregion

  public System.Collections.IEnumerator GetEnumerator()
  {

    return this._resultatSELECT.Rows.GetEnumerator();

  }

  #region IEnumerable Members

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
  {
    return GetEnumerator();
  }

  #endregion
}
