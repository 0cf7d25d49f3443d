/*
 * Tests the log-in form. A fake IUser service offers one user and records the login whose password
 * is checked. Entering " secret " and closing with OK must check "admin" and set the session's
 * user ID and login.
 */
using System.Windows.Forms;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;

namespace Tests.APMonitor
{
    /// <summary>
    /// The monitor's log-in: the server's users are offered, and OK with the right password (spaces
    /// around it trimmed) makes the user the session's.
    /// </summary>
    public class FormLoginTests
    {
        [Fact]
        public void OkWithTheRightPasswordLogsIn()
        {
            using (var services = new FakeServices())
            {
                string checkedUser = null;
                services.Add<IUser>((method, args) =>
                {
                    // Any method other than GetAllUsers is treated as CheckLogin.
                    if (method == "GetAllUsers")
                    {
                        var users = new UsersDS.UserDataTable();
                        users.AddUserRow(0, 7, "Admin", 0, "admin", "", "", "", 0, 0, "", "", 0, "", "7", "", "");
                        return users;
                    }
                    // CheckLogin(user, password, out userID)
                    checkedUser = (string)args[0];
                    // Only the exact "secret" matches, so the " secret " typed into the form
                    // passes only once it is trimmed.
                    bool right = (string)args[1] == "secret";
                    // The out parameter userID is set through the args array: 7 for the right
                    // password, else 0.
                    args[2] = right ? 7L : 0L;
                    return right;
                });
                // Starting from 0 shows that the 7 asserted later comes from this log-in.
                Globals.UserID = 0;

                using (var form = new global::APMonitor.FormLogin())
                {
                    form.Controls.Find("utePassword", true)[0].Text = " secret ";
                    form.Show();
                    form.DialogResult = DialogResult.OK;
                    form.Close();

                    Assert.Equal("admin", checkedUser);
                    Assert.Equal(7, Globals.UserID);
                    Assert.Equal("admin", Globals.UserLogin);
                }
            }
        }
    }
}
