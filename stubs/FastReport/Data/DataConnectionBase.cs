// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using FastReport.Data.ConnectionEditors;

namespace FastReport.Data
{
    /// <summary>A connection of the report's dictionary: it fills its table data sources by their select commands.
    /// A connection of the program derives from it and fetches the data its own way.</summary>
    public abstract class DataConnectionBase : Base
    {
        public List<TableDataSource> Tables { get; } = new List<TableDataSource>();

        public virtual string ConnectionString { get; set; } = "";

        public virtual string QuoteIdentifier(string value, DbConnection connection) { return "\"" + value + "\""; }

        protected virtual string GetConnectionStringWithLoginInfo(string userName, string password) { return ConnectionString; }

        public virtual ConnectionEditorBase GetEditor() { return null; }

        public virtual Type GetParameterType() { return typeof(DbType); }

        public virtual string GetConnectionId() { return GetType().Name; }

        public virtual string[] GetTableNames() { return new string[0]; }

        public virtual void TestConnection() { }

        public virtual void FillTableSchema(DataTable table, string selectCommand, CommandParameterCollection parameters) { }

        public virtual void FillTableData(DataTable table, string selectCommand, CommandParameterCollection parameters) { }

        public override void Delete() { }
    }
}
