/*
 * Checks FormLogin.TryLogin against a fake IUser whose GetAllUsers returns one row and whose other
 * calls are treated as CheckLogin, accepting only admin with secret and setting the out user ID to
 * 7. Globals.UserID is static, so it is reset first; the asserts then show it stays 0 after a
 * refusal and becomes 7, with UserLogin admin, after success.
 */
using ezvit;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;

namespace Tests.Station
{
    /// <summary>
    /// The client's log-in: the server's users are offered, a wrong password is refused and the
    /// right one makes the user the session's.
    /// </summary>
    public class FormLoginTests
    {
        [Fact]
        public void AWrongPasswordIsRefusedAndTheRightOneLogsIn()
        {
            using (var services = new FakeServices())
            {
                services.Add<IUser>((method, args) =>
                {
                    if (method == "GetAllUsers")
                    {
                        var users = new UsersDS.UserDataTable();
                        users.AddUserRow(0, 7, "Admin", 0, "admin", "", "", "", 0, 0, "", "", 0, "", "7", "", "");
                        return users;
                    }
                    // CheckLogin(user, password, out userID)
                    bool right = (string)args[0] == "admin" && (string)args[1] == "secret";
                    // The out user ID is written as a long into the argument array, which the
                    // proxy returns as the out arguments.
                    args[2] = right ? 7L : 0L;
                    return right;
                });
                Globals.UserID = 0;

                using (var form = new FormLogin())
                {
                    Assert.False(form.TryLogin("admin", "wrong"));
                    Assert.Equal(0, Globals.UserID);
                    // The password is passed with spaces around it and still succeeds, so TryLogin
                    // is expected to trim it before checking.
                    Assert.True(form.TryLogin("admin", " secret "));
                    Assert.Equal(7, Globals.UserID);
                    Assert.Equal("admin", Globals.UserLogin);
                }
            }
        }
    }
}
