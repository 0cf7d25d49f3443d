/*
 * Lets the user pick one reference book from a list and export its rows to a DBF file in a chosen
 * folder. On load the list is filled from the IRefBook service with DRZVIT entries, each keyed by
 * its table name plus "_" plus its list key. OK or a double-click then asks for a folder, cuts the
 * key back to the table name and calls ExportToDBF. ExportToDBF reads the table, has
 * Client.DBFHelper create the file, then inserts rows one at a time through a parameterized OLE DB
 * INSERT, counting successes and failures. sprName must be set before the form loads so the
 * matching entry can be preselected.
 */
using Common;
using MELVILIA.Config;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using EvreTix.Properties;
using Common.UI;
using ZvitClientInterface;
using ZvitInterface;
using DevExpress.Utils;
using ZvitShared;
using ZvitOleDb;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;



namespace EvreTix.Spr.Export
{
    public partial class FormExportSpr : FormZBase
    {
        /// <summary>
        /// List key of the entry to preselect on load; CallFormExportSpr sets it before the dialog
        /// is shown.
        /// </summary>
        private string sprName;

        public FormExportSpr()
        {
            InitializeComponent();
            // Only the Cancel button gets the custom style, and only when the program is not
            // running in External interop mode.
            if (Client.Globals.InteropMode != PrgInteropMode.External)
            {
                CustomControls.SetButtonsStyle(ubtnCancel);
            }
        }

        /// <summary>
        /// Resolved from the environment's provider on every access, not cached; the as cast yields
        /// null if the provider returns something that is not an IRefBook.
        /// </summary>
        private static IRefBook refBook
        {
            get
            {
                return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as
                    IRefBook;
            }
        }

        /// <summary>
        /// Shows the form modally and disposes it when it closes; sprName is assigned in the
        /// initializer, so it is already set when the Load handler runs.
        /// </summary>
        public static void CallFormExportSpr(string sprName)
        {
            FormExportSpr f = new FormExportSpr() { sprName = sprName };
            f.ShowDialog();
            f.Dispose();
        }

        private void ubtnOK_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                int notExportedRows;
                int exportedRows;
                object wait = null;
                try
                {
                    // The form is hidden while the wait indicator runs and is shown again in
                    // finally, whether the export succeeds or throws.
                    this.Hide();
                    wait = Client.Globals.MainWindow.ShowWait(Properties.Resources.WaitExport);
                    (wait as System.Windows.Forms.UserControl).Refresh();

                    // Undoes the key built on load by cutting at the last underscore, so a table
                    // name that itself has underscores survives: key SPR_BANK_17 gives SPR_BANK.
                    string tableName = this.ulvSpr.ActiveItem.Key.Remove(this.ulvSpr.ActiveItem.Key.LastIndexOf('_'));
                    // currOrgOnly is false here, so filtering depends only on whether the table's
                    // config names an organisation field.
                    ExportToDBF(dlg.SelectedPath, tableName, false, out exportedRows, out notExportedRows);

                    // The second placeholder is empty when every row went in; otherwise it adds a
                    // new line with the failed count.
                    MsgBox.Show(string.Format("Експортовано - {0} записів {1}",
                        exportedRows, notExportedRows > 0 ? Environment.NewLine +
                        "Не вдалося експортувати - " + notExportedRows.ToString() + " записів" : string.Empty),
                        Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }//end try
                catch (Exception ex)
                {
                    // Any exception that escapes ExportToDBF, for example from reading the table,
                    // ends the export with an error box; row-level DbExceptions never reach here
                    // because ExportToDBF counts them.
                    MsgBox.Show("Не вдалося виконати експорт довідника." + Environment.NewLine + ex.Message,
                        Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }//end catch
                finally
                {
                    if (wait != null)
                    {
                        Client.Globals.MainWindow.HideWait(wait);
                    }

                    this.Show();
                }
            }
        }
        
        private void ImportSpr_Load(object sender, EventArgs e)
        {
           
            // Keeps only entries with a non-empty group whose apptype parses to SubSysType.DRZVIT;
            // each value dictionary must contain the group, apptype, tablename and name keys.
            foreach (KeyValuePair<string, Dictionary<string,string>> item in refBook.GetZvitSprList())
            {
                if (!string.IsNullOrEmpty(item.Value["group"]) && (SubSysType)Enum.Parse(typeof(SubSysType), item.Value["apptype"]) == SubSysType.DRZVIT )
                {
                    UltraListViewItem ttt = ulvSpr.Items.Add(item.Value["tablename"] + "_" + item.Key, item.Value["name"]);

                    // The entry whose key equals sprName becomes both the active item and the only
                    // selected one, so OK works without a click.
                    if (item.Key.Equals(sprName))
                    {
                        ulvSpr.ActiveItem = ttt;
                        ulvSpr.SelectedItems.Clear();
                        ulvSpr.SelectedItems.Add(ttt);
                    }
                }
            }

            if(ulvSpr.ActiveItem != null)
            {
                ulvSpr.ActiveItem.BringIntoView();
            }
        }

        /// <summary>
        /// Returns the DBF file name used for the inserts, or an empty string when CreateDBF
        /// reports failure; both row counters are zeroed first, so they are set on every return
        /// path.
        /// </summary>
        public static string ExportToDBF(string path, string tableName, bool currOrgOnly, out int exportedRows, out int notExportedRows)
        {
            string fileName = string.Empty;

            notExportedRows = 0;
            exportedRows = 0;
            DataTable dt = null;
            ZvitSprDesc desc = refBook.GetZvitSprConfigByName(tableName);
            // The row source has three cases: currOrgOnly filters on the IDORG column by the
            // current firm, otherwise the config's Field_ORG column is used when set, otherwise
            // the whole table is read.
            if (currOrgOnly)
            {
                dt = refBook.GetSprTable(tableName, "IDORG", Client.Globals.CurrentFirm);
            }
            else if (!string.IsNullOrEmpty(desc.Field_ORG))
            {
                dt = refBook.GetSprTable(tableName, desc.Field_ORG, Client.Globals.CurrentFirm);
            }
            else
            {
                dt = refBook.GetSprTable(tableName);
            }
            if (Client.DBFHelper.CreateDBF(dt, path, tableName))
            {
                ZOleDbConnection con = new ZOleDbConnection();
                con.ConnectionString = "Provider=VFPOLEDB.1;Data Source=" + path;

                ZOleDbCommand cmd = con.CreateCommand();
                // DBF files use 8.3 names, so the insert targets the table name cut to 8
                // characters: SPR_PARTNERS becomes SPR_PART.DBF.
                if (tableName.Length > 8)
                {
                    fileName = tableName.Remove(8) + ".DBF";
                }
                else
                {
                    fileName = tableName + ".DBF";
                }
                StringBuilder strSql = new StringBuilder();
                strSql.Append("INSERT INTO " + fileName.ToUpper());

                StringBuilder fieldsSql = new StringBuilder();
                StringBuilder valuesSql = new StringBuilder();

                if (dt.Columns.Count > 0)
                {
                    valuesSql.Append("VALUES ( ");
                    fieldsSql.Append("( ");

                    foreach (DataColumn c in dt.Columns)
                    {
                        string columnName = string.Empty;
                        // DBF field names hold at most 10 characters, so longer column names are
                        // truncated: DESCRIPTION1 becomes DESCRIPTIO. The parameter is still keyed
                        // by the full DataTable column name.
                        if (c.ColumnName.Length > 10)
                        {
                            columnName = c.ColumnName.Remove(10);
                        }
                        else
                        {
                            columnName = c.ColumnName;
                        }
                        fieldsSql.Append("\"" + columnName.ToUpper() + "\", ");
                        // The ? placeholders are positional, so parameters are added in the same
                        // column order as the field list.
                        valuesSql.Append(" ?, ");
                        cmd.AddParameter(c.ColumnName);
                    }
                    // Drops the trailing comma and space left by the loop: with columns A and B
                    // the field list ends as ( "A", "B") and the values as VALUES (  ?,  ?).
                    valuesSql.Remove(valuesSql.Length - 2, 2);
                    valuesSql.Append(")");
                    fieldsSql.Remove(fieldsSql.Length - 2, 2);
                    fieldsSql.Append(")");
                }

                strSql.Append(fieldsSql);
                strSql.Append(valuesSql);
                // The connection is opened once for all rows and closed in finally, even if a
                // non-DbException escapes the loop.
                con.Open();
                try
                {
                    cmd.CommandText = strSql.ToString();
                    // The same command and parameter set serve every row; each parameter value is
                    // overwritten before each execute.
                    foreach (DataRow dr in dt.Rows)
                    {
                        foreach (DataColumn dc in dt.Columns)
                        {
                            // DBF fields get non-null defaults for missing values: empty string, -1
                            // for numbers, 1900-01-01 for dates; a DBNull in any other type is passed
                            // on as DBNull.
                            if(dr[dc] != DBNull.Value)
                            {
                                cmd.Parameters[dc.ColumnName].Value = dr[dc];
                            }
                            else
                            {
                                if(dc.DataType == typeof(string))
                                {
                                    cmd.Parameters[dc.ColumnName].Value = "";
                                }
                                else if(dc.DataType == typeof(int) ||
                                        dc.DataType == typeof(short) ||
                                        dc.DataType == typeof(float) ||
                                        dc.DataType == typeof(decimal) ||
                                        dc.DataType == typeof(double) ||
                                        dc.DataType == typeof(long))
                                {
                                    cmd.Parameters[dc.ColumnName].Value = -1;
                                }
                                else if(dc.DataType == typeof(DateTime))
                                {
                                    cmd.Parameters[dc.ColumnName].Value = new DateTime(1900, 1, 1);
                                }
                                else if(dc.DataType == typeof(byte[])) // blob fox
                                {
                                    // Binary columns get null instead of DBNull.
                                    cmd.Parameters[dc.ColumnName].Value = null;
                                }
                                else
                                {
                                    cmd.Parameters[dc.ColumnName].Value = DBNull.Value;
                                }
                            }
                        }
                        // A DbException on one row is counted and the loop moves on to the next
                        // row; other exceptions leave the method.
                        try
                        {
                            cmd.ExecuteNonQuery();
                            exportedRows++;
                        }
                        catch (System.Data.Common.DbException)
                        {
                            notExportedRows++;
                        }
                    }
                }
                finally
                {
                    con.Close();
                }
            }
            return fileName;
        }

        /// <summary>
        /// Runs the OK flow directly; the null arguments do no harm because ubtnOK_Click does not
        /// read them.
        /// </summary>
        private void ulvSpr_ItemDoubleClick(object sender, Infragistics.Win.UltraWinListView.ItemDoubleClickEventArgs e)
        {
            ubtnOK_Click(null, null);
        }
    }
}
