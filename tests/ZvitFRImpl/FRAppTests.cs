/*
 * Checks that choosing organisations in the directory dialog returns their rows and leaves their
 * codes for FRApp.GetSelectOrgCode to read. The directory's list comes from the served
 * GetFolderOrgsList answer, and a timer presses the dialog's accept button once the dialog is
 * visible.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitCorpGUI.Org;
using ZvitData;
using ZvitFRImpl;
using ZvitInterface;

namespace Tests.ZvitFRImpl
{
    /// <summary>Report code reads the organisations last chosen in the organisations directory.</summary>
    public class FRAppTests
    {
        [Fact]
        public void ReportsGetTheCodesOfTheOrganisationsChosenInTheDirectory()
        {
            var orgs = new OrgDS();
            orgs.OrgShortList.Rows.Add(0, 1L, "", "12345678", "ТОВ Альфа", "Альфа");
            orgs.OrgShortList.Rows.Add(0, 2L, "1", "87654321", "ПП Бета", "Бета");

            // GetRecords returns only once the dialog closes, so a timer on the same thread polls
            // every 200 ms and answers it.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<FormOrgSpr>().FirstOrDefault();
                if (form == null || !form.Visible) return;
                timer.Stop();
                form.AcceptButton.PerformClick();
            };
            timer.Start();
            List<Dictionary<string, object>> chosen;
            using (new ServedObjects().Serve<IOrg>("GetFolderOrgsList", args => orgs))
            {
                // Code "2" is passed in as already chosen, so accepting returns Бета; finally
                // disposes of the timer even if GetRecords throws.
                try { chosen = FormOrgSpr.GetRecords(new List<string> { "2" }); }
                finally { timer.Dispose(); }
            }

            Assert.Equal(new[] { "Бета" }, chosen.Select(r => (string)r["SHORTNAME"]));
            Assert.Equal("1", chosen[0]["DEPT"]);
            Assert.Equal(new List<string> { "2" }, FRApp.GetSelectOrgCode());
        }
    }
}
