using System;
using System.Collections.Generic;
using System.Data;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface;
using EvreTix.Doc;

namespace ZvitCorpGUI.GalsaRix
{
    /// <summary>
    /// The export of an organisation's budget reports for the treasury (the incoming register's "Експорт ДКСУ"): the
    /// organisation's documents of the period, as the register reads them (ICorpGalsaRix.GetDocsRstDS, all folders and
    /// statuses but the trash), exported as the register exports documents (DocManager's export, its folder dialog).
    /// Thin: no file names the treasury's own format, so the documents go out in the program's export format.
    /// </summary>
    public class ExpBudget
    {
        /// <summary>The period's documents; withChildReps: with the documents of the packets (the child reports) too;
        /// checkLicense: the export checks the organisation's licence for each document's date; budgetOnly: only
        /// the documents with a budget classification (IDCLASSIF).</summary>
        public void ShowExpFrm(DateTime perDate, EPeriodType perType, long idOrg, bool budgetOnly, bool checkLicense, bool withChildReps)
        {
            Export(perDate, perType, idOrg, budgetOnly, checkLicense, withChildReps);
        }

        /// <summary>As ShowExpFrm, over the quarter of perDate (or, with isYear, its year).</summary>
        public void ShowExpFrm_QuartedYearForms(DateTime perDate, EPeriodType perType, long idOrg, bool isYear, bool budgetOnly, bool checkLicense, bool withChildReps)
        {
            DateTime date = isYear ? new DateTime(perDate.Year, 1, 1) : new DateTime(perDate.Year, (perDate.Month - 1) / 3 * 3 + 1, 1);
            Export(date, isYear ? EPeriodType.Year : EPeriodType.Quarter, idOrg, budgetOnly, checkLicense, withChildReps);
        }

        private static void Export(DateTime perDate, EPeriodType perType, long idOrg, bool budgetOnly, bool checkLicense, bool withChildReps)
        {
            CorpGalsaRixFilters filters = new CorpGalsaRixFilters();
            CorpGalsaRixDSParams pars = new CorpGalsaRixDSParams
            {
                userId = Client.Globals.UserID,
                currentorg = Client.Globals.CurrentFirm,
                isAdm = ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID),
                perType = perType,
                perDate = perDate,
                isFolder = false,
                code = idOrg,
                showchildinpacks = withChildReps,
                subSys = ZFormPartSubSys.ZForm
            };
            DataSet data = MELVILIAEnvironment.GetObject<ICorpGalsaRix>().GetDocsRstDS(pars, filters.PartItems[0], filters.StatusItems[0]);
            List<DataRow> rows = new List<DataRow>();
            if (data != null)
            {
                foreach (DataTable table in data.Tables)
                {
                    if (!withChildReps && rows.Count > 0)
                        break;
                    foreach (DataRow row in table.Rows)
                    {
                        if (budgetOnly && (!table.Columns.Contains("IDCLASSIF") || row["IDCLASSIF"] == DBNull.Value))
                            continue;
                        rows.Add(UCIncRst.ExportRow(row));
                    }
                }
            }
            if (rows.Count == 0)
            {
                MsgBox.Show("Немає документів для експорту за період.", Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            DocManager.ExportDocumentList(rows, SubSystems.SubSysIncRst, checkLicense);
        }
    }
}
