/*
 * Acts as a FastReport data connection that opens no database of its own: schema and data requests
 * go to an IFRTmpl service, with the select command text and the parameters as a name-to-value
 * dictionary. The returned tables are copied into the DataTable that FastReport supplies. The
 * connection-describing members return fixed values and ignore assignments, no table names are
 * listed, and the connection test does nothing. Failures from the service are unwrapped to the
 * innermost exception and shown in a message box instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Common;
using System.Windows.Forms;
using FastReport.Data;
using FastReport.Data.ConnectionEditors;
using ZvitInterface;
using ZvitClientInterface;
using MELVILIA.Config;

namespace ZvitFR
{
    class FRDBConnection : DataConnectionBase
    {
        /// <summary>
        /// Cached service instance, filled on the first read of FRTmpl.
        /// </summary>
        private IFRTmpl _FRTmpl;

        /// <summary>
        /// Resolves the service from the environment on first use only, so creating a connection
        /// does not touch the environment and later calls on this instance reuse the same object.
        /// </summary>
        private IFRTmpl FRTmpl
        {
            get
            {
                if (_FRTmpl == null)
                {
                    _FRTmpl = MELVILIAEnvironment.GetObject<IFRTmpl>();
                }
                return _FRTmpl;
            }
        }

        #region IDataConnection Members								

        /// <summary>
        /// Returns a new instance that shares no cached service with this one; it resolves its own
        /// on first use.
        /// </summary>
        public FRDBConnection GetConnection()
        {
            return new FRDBConnection();
        }

        /// <summary>
        /// Here and in the properties below, the setter discards the value, so the getter keeps
        /// returning its constant.
        /// </summary>
        public string ConnectionString
        {
            get 
            {
                return string.Empty;
            }
            set 
            {
 
            }
        }

        public string ConnectionStringExpression
        {
            get 
            {				
                return string.Empty;
            }
            set
            {

            }
        }

        public int CommandTimeout
        {
            get
            {                
                return 1000;
            }
            set
            {

            }
        }

        public bool LoginPrompt
        {
            get
            {                
                return false;
            }
            set
            {

            }
        }

        public string Alias
        {
            get
            {
                return "MIVENO";
            }
            set
            {
                
            }
        }

        public FastReport.Restrictions Restrictions
        {
            get 
            {                
                return FastReport.Restrictions.None;
            }
            set
            {

            }
        }

        /// <summary>
        /// Names pass through unchanged, so identifiers in the select command reach the service
        /// exactly as written.
        /// </summary>
        public override string QuoteIdentifier(string value, DbConnection connection)
        {            
            return value;
        }

        protected override string GetConnectionStringWithLoginInfo(string userName, string password)
        {
            return string.Empty;
        }

        public override ConnectionEditorBase GetEditor()
        {
            return new ConnectionEditorBase();
        }

        public override Type GetParameterType()
        {
            return typeof(DbType);
        }

        public override string GetConnectionId()
        {
            return "MIVENO";
        }

        /// <summary>
        /// Always an empty array, so tables come only from select commands and not from a list.
        /// </summary>
        public override string[] GetTableNames()
        {
            List<string> list = new List<string>();

            return list.ToArray();
        }

        public override void TestConnection()
        {
            
        }

        public override void FillTableSchema(DataTable table, string selectCommand, CommandParameterCollection parameters)
        {
            // A Variant is unwrapped to its inner value so the service receives plain objects. A
            // duplicate parameter name makes Add throw, and because this loop runs before the try,
            // that exception reaches the caller.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            foreach (FastReport.Data.CommandParameter p in parameters)
            {
                if (p.Value is FastReport.Variant)
                {
                    dictionary.Add(p.Name, ((FastReport.Variant)p.Value).Value);
                }
                else
                {
                    dictionary.Add(p.Name, p.Value);
                }
            }

            try
            {
                DataTable tab = this.FRTmpl.GetTableSchema(selectCommand, dictionary);

                // The table is cleared only after the service call has returned, so a failed call
                // leaves the previous schema in place.
                table.Rows.Clear();
                table.Columns.Clear();
                // Clone copies only the column structure. Merging it into the emptied table with
                // MissingSchemaAction.Add recreates those columns and adds no rows.
                table.Merge(tab.Clone(), true, MissingSchemaAction.Add);
            }
            catch (Exception ex)
            {
                // Walks to the innermost exception, so an error wrapped in one or more outer
                // exceptions shows the message of the inner one.
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }
                // The error is swallowed after display, and the caller continues with the table
                // unchanged.
                MsgBox.Show(ex.Message, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void FillTableData(DataTable table, string selectCommand, CommandParameterCollection parameters)
        {
            try
            {
                // The same conversion as in FillTableSchema, but it runs inside the try, so a
                // duplicate parameter name ends in the message box instead of propagating.
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                foreach (FastReport.Data.CommandParameter p in parameters)
                {
                    if (p.Value is FastReport.Variant)
                    {
                        dictionary.Add(p.Name, ((FastReport.Variant)p.Value).Value);
                    }
                    else
                    {
                        dictionary.Add(p.Name, p.Value);
                    }
                }

                DataTable tab = this.FRTmpl.GetTable(selectCommand, dictionary);
                
                // Only rows are reset and the existing columns stay. Merge then adds the service
                // rows, matching them by primary key if one is defined, and by default adds any
                // columns the table lacks.
                table.Rows.Clear();                
                table.Merge(tab);
            }
            catch (Exception ex)
            {
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }
                string errorMessage = string.Empty;
                // Out-of-memory gets a fixed localized text instead of the runtime message; every
                // other exception shows its own message.
                if (ex is OutOfMemoryException)
                {
                    errorMessage = "Недостатньо пам`яті для виконання операції";
                }
                else
                {
                    errorMessage = ex.Message;
                }

                MsgBox.Show(errorMessage, "Помилка",MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }
        #endregion
    }
}
