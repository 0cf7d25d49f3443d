/*
 * Tests the certificate choice form end to end. A remembered choice is saved for a test user and
 * two organisations' proposed certificates are built, then the form's grid is checked and its one
 * checked certificate unchecked. The form is then closed with OK, and the form's results and the
 * saved choice are asserted. The user's config folder is deleted afterwards whatever the outcome.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.APMonitor
{
    /// <summary>
    /// The monitor's choice of certificates before a start: the certificates the service proposes are listed under
    /// their organisations (a serial once an organisation), those chosen last time come checked, and OK with none
    /// chosen (where that is allowed) leaves every organisation out of the start and remembers the empty choice.
    /// </summary>
    public class CertChoiceTests
    {
        [Fact]
        public void ProposedCertificatesAreListedAndAnEmptyChoiceSkipsTheOrganisations()
        {
            // UserConfig is kept per user, so this ID also names the folder the finally block
            // deletes.
            Globals.UserID = 900000411;
            // Serial S2 stands as chosen last time, which is why certificate 3 (serial S2) is
            // expected checked and certificate 1 unchecked.
            UserConfig.SaveConfig("FormSelectCert", new Dictionary<string, string> { { "selectedCerts", "S2|" } });
            var proposed = new Dictionary<BasicOrgInfo, ProposedCertList>
            {
                { new BasicOrgInfo { Code = 11, Name = "Перша", EDRPOU = "12345678", DEPT = "" }, new ProposedCertList
                    {
                        new CertData { Code = 1, Serial = "S1", Owner = "Іваненко" },
                        new CertData { Code = 2, Serial = "S1", Owner = "Іваненко" },
                        new CertData { Code = 3, Serial = "S2", Owner = "Петренко" }
                    } },
                { new BasicOrgInfo { Code = 12, Name = "Друга", EDRPOU = "87654321", DEPT = "2" }, new ProposedCertList
                    {
                        new CertData { Code = 4, Serial = "S3", Owner = "Сидоренко" }
                    } }
            };
            try
            {
                using (var form = new global::APMonitor.FormSelectCert(proposed, true))
                {
                    // Find with true also searches nested controls, and [0] throws if the grid is
                    // absent.
                    var grid = (UltraGrid)form.Controls.Find("grid", true)[0];
                    Assert.Equal(2, grid.Rows.Count);
                    var first = grid.Rows.Cast<UltraGridRow>().Single(row => (long)row.Cells["FCODE"].Value == 11);
                    var certs = first.ChildBands[0].Rows.Cast<UltraGridRow>().ToList();
                    // Codes 1 and 3 but not 2: certificate 2 repeats serial S1 of certificate 1,
                    // so the organisation lists that serial once.
                    Assert.Equal(new[] { 1L, 3L }, certs.Select(row => (long)row.Cells["CODE"].Value).ToArray());
                    Assert.Equal(new[] { false, true }, certs.Select(row => (bool)row.Cells["CHECK"].Value).ToArray());

                    // Unchecking certificate 3 leaves no certificate checked anywhere, since
                    // organisation 12's S3 never came checked.
                    certs[1].Cells["CHECK"].Value = false;
                    // The form is shown first, so Close goes through the closing of a live form
                    // with the OK result already set.
                    form.Show();
                    form.DialogResult = DialogResult.OK;
                    form.Close();

                    Assert.Empty(form.Keys);
                    // Both organisations are skipped, 12 as well as 11, because none of their
                    // certificates is chosen.
                    Assert.Equal(new[] { 11L, 12L }, form.orgToSkipStart.OrderBy(code => code).ToArray());
                }
                // The empty choice is saved as an empty string, replacing "S2|".
                Assert.Equal("", UserConfig.GetConfig("FormSelectCert")["selectedCerts"]);
            }
            finally
            {
                // The deletion runs even when an assert fails, so the saved choice does not carry
                // into other tests.
                Directory.Delete(Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", "900000411"), true);
            }
        }
    }
}
