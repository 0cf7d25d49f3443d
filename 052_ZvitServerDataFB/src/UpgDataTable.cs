/*
 * A DataTable that also holds two Firebird commands, exposed as GenCmd and InsCmd. The commands
 * are owned by the table and are disposed along with it.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace ZvitServerDataFB
{
  [Serializable]
  class UpgDataTable : DataTable 
  {
    private FbCommand _GenCmd = null;
    private FbCommand _InsCmd = null;

    public UpgDataTable() : base () { }

    public UpgDataTable(string tableName) : base(tableName) { }

    /// <summary>
    /// Each command is released once and its field is then set to null.
    /// </summary>
    protected override void Dispose(bool disposing) 
    {
      base.Dispose (disposing);

      if (_GenCmd != null) 
      {
        _GenCmd.Dispose();
        _GenCmd = null;
      }

      if (_InsCmd != null) 
      {
        _InsCmd.Dispose();
        _InsCmd = null;
      }
    }

    public FbCommand GenCmd
    {
      get{return _GenCmd;}
      set{ _GenCmd = value; }
    }
  
    public FbCommand InsCmd
    {
      get{return _InsCmd;}
      set{ _InsCmd = value; }
    }
  }
}
