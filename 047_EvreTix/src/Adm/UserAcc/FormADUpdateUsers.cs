/*
 * Reads the work group's users from the server, keyed by login. It then walks every entry the
 * directory searcher finds and keeps those that belong to the group and match one of those users
 * but hold different data. For each one it fetches the user's record, overwrites the four fields
 * with the directory's values and lists the user ticked. Save runs on the OK button's click before
 * the form closes and sends the ticked records back by their rcd. List items and _Updates are
 * appended together, so an item's index is also its record's index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZvitData;
using ZvitInterface;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// The update of a work group's users from Active Directory (UCAdminUsers, when the group is imported again): the
    /// directory's members of the group (memberOf naming it) whose name, job, phones or e-mail differ from what the
    /// group's user of that login holds, read as the group's import reads them (cn, title, telephonenumber/mobile,
    /// mail), listed to tick; OK writes the ticked ones. With none to update, the form is made with DialogResult Ignore.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormADUpdateUsers : Form
    {
        private readonly CheckedListBox _List = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly List<ManageUsersDS.IUserDataTable> _Updates = new List<ManageUsersDS.IUserDataTable>();

        public FormADUpdateUsers(string groupName, long groupId, DirectorySearcher ds)
        {
            Text = "Оновлення користувачів групи \"" + groupName + "\"";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 320);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "Оновити", DialogResult = DialogResult.OK };
            ok.Click += (s, e) => Save();
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_List);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;

            ManageUsersDS.IUserDataTable users = ObjHelper.GetManageUsersData.GetUserListByWorkgroupId(groupId);
            // Logins compare without case, and a later user with the same name replaces an earlier
            // one.
            Dictionary<string, ManageUsersDS.IUserRow> byLogin = new Dictionary<string, ManageUsersDS.IUserRow>(StringComparer.OrdinalIgnoreCase);
            if (users != null)
                foreach (ManageUsersDS.IUserRow user in users)
                    if (!user.IsnameNull())
                        byLogin[user.name] = user;
            foreach (SearchResult result in ds.FindAll())
            {
                // Membership means a memberOf value containing "=<group name>,"; group Sales
                // matches "CN=Sales,OU=Groups,DC=x".
                if (!result.Properties.Contains("memberof") ||
                    !result.Properties["memberof"].Cast<object>().Any(group => group.ToString().Contains("=" + groupName + ",")))
                    continue;
                string login = Value(result, "samaccountname");
                ManageUsersDS.IUserRow user;
                // Entries without a login, or whose login isn't a user of this group, are skipped;
                // no user is created here.
                if (string.IsNullOrEmpty(login) || !byLogin.TryGetValue(login, out user))
                    continue;
                string fio = Value(result, "cn");
                string job = Value(result, "title");
                string email = Value(result, "mail");
                // Mobile comes first, then the phone, with empty ones dropped: both give
                // "mobile;phone", one gives only that one, and neither gives "".
                string phones = string.Join(";", new[] { Value(result, "mobile"), Value(result, "telephonenumber") }.Where(p => p.Length > 0));
                // Cut to 50 characters before the comparison below, so the compared value is the
                // one that would be stored.
                if (job.Length > 50)
                    job = job.Substring(0, 50);
                // A null stored value equals an empty directory value, and a user whose four
                // fields are all equal is left out.
                if (Same(user.IsfioNull() ? null : user.fio, fio) && Same(user.IsjobNull() ? null : user.job, job) &&
                    Same(user.IsphonesNull() ? null : user.phones, phones) && Same(user.IsemailNull() ? null : user.email, email))
                    continue;
                // The user's own record is fetched and edited, not the group list's row; with no
                // record the user is skipped.
                ManageUsersDS.IUserDataTable update = ObjHelper.GetManageUsersData.GetUserData(user.rcd);
                if (update == null || update.Count == 0)
                    continue;
                update[0].fio = fio;
                update[0].job = job;
                update[0].phones = phones;
                update[0].email = email;
                _Updates.Add(update);
                _List.Items.Add(login + " — " + fio, true);
            }
            // With nothing to update, the form is marked with Ignore.
            if (_Updates.Count == 0)
                DialogResult = DialogResult.Ignore;
        }

        private static string Value(SearchResult result, string property)
        {
            // Takes only the first value of the property, trimmed; an absent or empty property
            // gives "".
            return result.Properties.Contains(property) && result.Properties[property].Count > 0
                ? result.Properties[property][0].ToString().Trim()
                : string.Empty;
        }

        private static bool Same(string stored, string read)
        {
            return (stored ?? string.Empty) == read;
        }

        private void Save()
        {
            for (int i = 0; i < _Updates.Count; i++)
                if (_List.GetItemChecked(i))
                    ObjHelper.GetManageUsersData.UpdateUser(_Updates[i], _Updates[i][0].rcd);
        }
    }
}
