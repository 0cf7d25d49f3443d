/*
 * Drives FormGalsaRixSelector with its IReps and IOrg calls answered by ServedObjects stubs. The
 * stubbed GetRepRst5 returns a hand-built REPRST2 table, the form's RowFilter event drops rows
 * from it, and the SELECTED cells decide which card codes come back. The second case gives a row
 * whose period type has no match in the GetPeriodList answer and checks that its period cell is
 * blank.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.Doc;
using Infragistics.Win.UltraWinGrid;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitData;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The report picker lists the approved reports of the period from the register (IReps.GetRepRst5), drops those its
    /// owner filters out, and hands back the card codes of the ticked reports.
    /// </summary>
    public class GalsaRixSelectorTests
    {
        [Fact]
        public void ListsTheRegistersReportsAndReturnsTheTickedOnes()
        {
            RepDS.REPRST2DataTable register = new RepDS.REPRST2DataTable();
            foreach (long code in new[] { 7L, 8L })
            {
                RepDS.REPRST2Row row = register.NewREPRST2Row();
                row.CODE = code;
                row.CHARCODE = "J0200119";
                row.PERDATE = new DateTime(2024, 3, 1);
                row.PERTYPE = (int)EPeriodType.Month;
                register.AddREPRST2Row(row);
            }
            // Captures the parameters the form passes to GetRepRst5, so the test can check that
            // approved reports are among the sign states asked for.
            RepListForSignRstParams5 asked = null;
            using (new ServedObjects()
                .Serve<IReps>("GetPeriodList", args => new List<PeriodInfo> { new PeriodInfo { PerDesc = "Березень", PerMonth = 3, PerType = EPeriodType.Month } })
                .Serve<IReps>("GetRepRst5", args => { asked = (RepListForSignRstParams5)args[0]; return register; })
                .Serve<IOrg>("GetOrgDateBeg", args => new DateTime(2020, 1, 1)))
            using (FormGalsaRixSelector form = new FormGalsaRixSelector(new DateTime(2024, 3, 1)))
            {
                // Filtering out code 8 leaves only row 7: the grid shows one row, and ticking it
                // gives the list { 7 }.
                form.RowFilter += (s, e) => e.RowFiltered = (long)e.DataRow["CODE"] == 8L;
                form.Show();
                // The grid is a private field, so it is read by reflection.
                UltraGrid grid = (UltraGrid)typeof(FormGalsaRixSelector).GetField("ugRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

                Assert.Single(grid.Rows);
                Assert.Contains(Convert.ToInt32(DocSendStt.Approved), asked.SignStates);
                grid.Rows[0].Cells["SELECTED"].Value = true;
                // The form is closed with OK, as the user's confirmation would leave it, before
                // CardCodes is read.
                form.DialogResult = DialogResult.OK;
                form.Close();

                Assert.Equal(new List<long> { 7L }, form.CardCodes);
            }
        }

        [Fact]
        public void AReportOfAnUnknownPeriodShowsNoPeriod()
        {
            RepDS.REPRST2DataTable register = new RepDS.REPRST2DataTable();
            RepDS.REPRST2Row row = register.NewREPRST2Row();
            row.CODE = 7L;
            row.CHARCODE = "J0200119";
            row.PERDATE = new DateTime(2024, 3, 1);
            // The row is a quarter, but GetPeriodList offers only a month, so no period
            // description matches and PERIOD is expected to stay empty.
            row.PERTYPE = (int)EPeriodType.Quarter;
            register.AddREPRST2Row(row);
            using (new ServedObjects()
                .Serve<IReps>("GetPeriodList", args => new List<PeriodInfo> { new PeriodInfo { PerDesc = "Березень", PerMonth = 3, PerType = EPeriodType.Month } })
                .Serve<IReps>("GetRepRst5", args => register)
                .Serve<IOrg>("GetOrgDateBeg", args => new DateTime(2020, 1, 1)))
            using (FormGalsaRixSelector form = new FormGalsaRixSelector(new DateTime(2024, 3, 1)))
            {
                form.Show();
                UltraGrid grid = (UltraGrid)typeof(FormGalsaRixSelector).GetField("ugRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

                Assert.Equal(string.Empty, grid.Rows[0].Cells["PERIOD"].Text);
                form.Close();
            }
        }
    }
}
