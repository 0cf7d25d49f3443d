using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.DBF;

namespace EvreTix.Spr.Persons.ExportPers
{
    /// <summary>
    /// Exports the current firm's persons to DBF, one kind at a time: the persons (PERSONS.DBF, their additional rows
    /// IPersonSpr.GetPersonsExp in PERSEXP.DBF), the shareholders (SHAREHLD.DBF) and the other persons (OTHPERS.DBF).
    /// With ExportWithOutShowDialog, Dir and UseFoxFormat are to be set beforehand; else the DBF export dialog asks for
    /// them. Written from its caller, FormTransferToBratavex.
    /// </summary>
    public class ExportPersons : DBFExportBase
    {
        private IPersonSpr iPersonSpr
        {
            get
            {
                return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr;
            }
        }

        public string Dir { get; set; }

        public bool ExportWithOutShowDialog { get; set; }

        /// <summary>The DOS (866) code page was chosen; DBFExportBase writes code page 1251 only.</summary>
        public bool IsOEMencoding { get; set; }

        public bool UseFoxFormat { get; set; }

        public void ExportToDBF(PersonsType type)
        {
            long firm = Client.Globals.CurrentFirm;
            DataTable dt;
            string tableName;
            switch (type)
            {
                case PersonsType.Shareholders:
                    dt = iPersonSpr.GetShareholders(firm);
                    tableName = "SHAREHLD";
                    break;
                case PersonsType.Others:
                case PersonsType.Other:
                case PersonsType.OtherPersons:
                    dt = iPersonSpr.GetOtherPersons(firm);
                    tableName = "OTHPERS";
                    break;
                default:
                    dt = iPersonSpr.GetPersons(firm);
                    tableName = "PERSONS";
                    break;
            }
            if (dt == null || dt.Rows.Count == 0)
                return;

            if (!ExportWithOutShowDialog)
            {
                using (Utl.FormDBFExport dlg = new Utl.FormDBFExport(false, true))
                {
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return;
                    Dir = dlg.Path;
                    UseFoxFormat = dlg.UseFoxFormat;
                }
            }

            StringBuilder sb = new StringBuilder();
            base.ExportTable(Dir, tableName, null, dt, sb, false, UseFoxFormat);

            if (tableName == "PERSONS" && dt.Columns.Contains("CODE"))
            {
                PersonDS.PHYSPERSONSEXPDataTable exp = new PersonDS.PHYSPERSONSEXPDataTable();
                foreach (DataRow row in dt.Rows)
                    exp.Merge(iPersonSpr.GetPersonsExp(Convert.ToInt64(row["CODE"])));
                if (exp.Rows.Count > 0)
                    base.ExportTable(Dir, "PERSEXP", null, exp, sb, false, UseFoxFormat);
            }
        }
    }
}
