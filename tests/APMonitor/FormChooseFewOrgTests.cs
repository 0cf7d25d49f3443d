/*
 * Tests the organisation choice form over fake services. Every IUser call answers true, and every
 * IOrg call returns two organisations, 11 and 12. A first form gets only 12 checked, its OK and
 * Cancel buttons are checked to lie inside it, and OK is clicked. A second form must then come
 * with 12 checked again.
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;

namespace Tests.APMonitor
{
    /// <summary>
    /// The monitor's choice of organisations: the server's organisations are listed, OK gives the
    /// checked ones, and the choice is checked again at the next opening.
    /// </summary>
    public class FormChooseFewOrgTests
    {
        [Fact]
        public void TheCheckedOrganisationsAreChosenAndOfferedAgain()
        {
            using (var services = new FakeServices())
            {
                // Each IUser call gets true, whatever the method, and each IOrg call gets the same
                // two rows.
                services.Add<IUser>((method, args) => true);
                services.Add<IOrg>((method, args) =>
                {
                    var orgs = new OrgDS();
                    orgs.OrgShortList.AddOrgShortListRow(0, 11, "0", "12345678", "Перша", "Перша");
                    orgs.OrgShortList.AddOrgShortListRow(0, 12, "2", "87654321", "Друга", "Друга");
                    return orgs;
                });
                Globals.UserID = 7;

                using (var form = new global::APMonitor.FormChooseFewOrg())
                {
                    var grid = (UltraGrid)form.Controls.Find("ugOrgs", true)[0];
                    Assert.Equal(2, grid.Rows.Count);
                    foreach (UltraGridRow row in grid.Rows)
                        row.Cells["CHECK"].Value = (long)row.Cells["CODE"].Value == 12;
                    // The form is shown so that its layout is applied before the buttons' bounds
                    // are measured.
                    form.Show();
                    // OK and Cancel lie within the form (anchored to its lower right corner)
                    foreach (string name in new[] { "ubOK", "ubCancel" })
                    {
                        Control button = form.Controls.Find(name, true)[0];
                        // The button's client rectangle is mapped to screen coordinates and back
                        // into the form's client coordinates, and it must fit inside the form's
                        // client area.
                        Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(button.RectangleToScreen(button.ClientRectangle))), name);
                    }
                    ((Button)form.Controls.Find("ubOK", true)[0]).PerformClick();

                    // OK yields only 12, the single checked code.
                    Assert.Equal(new[] { 12L }, form.SelectedOrgs.ToArray());
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                // A fresh form has no state of its own, so its checked row must come from the
                // choice the first form saved.
                using (var form = new global::APMonitor.FormChooseFewOrg())
                {
                    var grid = (UltraGrid)form.Controls.Find("ugOrgs", true)[0];
                    // Convert.ToBoolean accepts the cell's value whether it holds a bool or
                    // another convertible value.
                    var checkedCodes = grid.Rows.Cast<UltraGridRow>()
                        .Where(row => System.Convert.ToBoolean(row.Cells["CHECK"].Value))
                        .Select(row => (long)row.Cells["CODE"].Value);
                    Assert.Equal(new[] { 12L }, checkedCodes.ToArray());
                }
            }
        }
    }
}
