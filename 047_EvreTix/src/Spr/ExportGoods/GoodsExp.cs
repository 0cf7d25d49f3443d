/*
 * Exports the current firm's goods to a DBF file through DBFExportBase.ExportTable, either
 * interactively or, when ExportWithOutShowDialog is set, silently into the preset Dir with the
 * preset UseFoxFormat. The goods table is first stripped of its constraints, its primary key and
 * the GRP and CODE columns. In interactive mode the user picks the folder and format, a free GOODS
 * file name is found, and the text collected in a StringBuilder is shown afterwards.
 */
using MELVILIA.Config;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using System.Data;
using ZvitInterface.DBF;
using System.IO;

namespace EvreTix.Spr.ExportGoods
{
    class GoodsExp : DBFExportBase
    {
        private IGoods iGoods
        {
            get
            {
                return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IGoods)) as IGoods;
            }
        }

        public string Dir { get; set; }

        public bool ExportWithOutShowDialog { get; set; }

        public bool UseFoxFormat { get; set; }

        public void ExportToDBF()
        {
            DataTable dt = iGoods.GetGoodsByIdOrg(Client.Globals.CurrentFirm);
            try
            {
                // Failures while clearing constraints are ignored, so the column removals are
                // still attempted.
                dt.Constraints.Clear();
            }
            catch { }
            dt.Columns.Remove("GRP");
            // ADO.NET refuses to remove a column that belongs to the primary key, so the key is
            // cleared before CODE is removed.
            dt.PrimaryKey = null;
            dt.Columns.Remove("CODE");
            StringBuilder sb = new StringBuilder();
            if (dt.Rows.Count > 0)
            {
                string tableName = "GOODS";
                if (!ExportWithOutShowDialog)
                {
                    // Preset values are discarded; in interactive mode only the dialog's answers
                    // are used.
                    this.Dir = string.Empty;
                    this.UseFoxFormat = false;
                    using (Utl.FormDBFExport dlg = new Utl.FormDBFExport(false, true))
                    {
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            this.Dir = dlg.Path;
                            this.UseFoxFormat = dlg.UseFoxFormat;
                            sb.Append("Експортовано в каталог\n");
                            sb.Append(Dir);
                            // Avoids overwriting an existing file: if GOODS.DBF exists, GOODS1 to
                            // GOODS999 are tried in turn and the first free one is used; if all
                            // exist, the name stays GOODS. Silent mode does no such check.
                            if (File.Exists(Path.Combine(Dir, tableName + ".DBF")))
                            {
                                for (int i = 1; i < 1000; i++)
                                {
                                    string newName = tableName + i.ToString();
                                    if (!File.Exists(Path.Combine(Dir, newName + ".DBF")))
                                    {
                                        tableName = newName;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Cancelling the dialog ends the method without exporting.
                            return;
                        }
                    }
                }
                base.ExportTable(Dir, tableName, null, dt, sb, false, UseFoxFormat);
                dt.Dispose();
                dt = null;
                if (!ExportWithOutShowDialog)
                {
                    // This branch is reached only with rows present; the no-rows case is reported below.
                    if (Directory.Exists(Dir))
                    {
                        FormTextPrm.CallFormTextPrm((int)TextPrm.TextView, sb.ToString(), "Результат експорту");
                    }
                }
            }
            else if (!ExportWithOutShowDialog)
            {
                MsgBox.Show("Відсутні дані для експорту.");
            }
        }
    }
}
