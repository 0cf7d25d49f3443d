/*
 * Shows a small fixed-size log-in dialog and accepts a user name and password only if the
 * program's database opens with them. ConnectionBuilder rereads the connection type and string
 * from the global configuration on each call. The nested builder renames the user key for
 * PostgreSQL. The constructor prefills the user from the stored string. On OK, CheckLogin puts the
 * typed user and password into a fresh copy and tries a Firebird or PostgreSQL connection. Only on
 * success is GlobalCfg.UserName set and DialogResult made OK; a failure shows the driver's message
 * and leaves the dialog open.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using MELVILIA.Config;
using Npgsql;

namespace BackupManager
{
    /// <summary>
    /// The log-in of the archive program: the user and password of the program's database (config\global.xml),
    /// which must open it. The user's name goes to GlobalCfg.UserName.
    /// </summary>
    public class FormAuthorization : BackupFormBase
    {
        private TextBox tbUser;
        private TextBox tbPassword;
        private Button btOk;
        private Button btCancel;

        public FormAuthorization()
        {
            Text = "Вхід до архіву програми";
            ClientSize = new Size(320, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Controls.Add(new Label { Text = "Користувач", Location = new Point(12, 18), AutoSize = true });
            Controls.Add(new Label { Text = "Пароль", Location = new Point(12, 52), AutoSize = true });
            // The user shown comes from the stored connection string; the password field always
            // starts empty.
            tbUser = new TextBox { Location = new Point(110, 14), Width = 196, Text = ConnectionBuilder().Get("User") };
            tbPassword = new TextBox { Location = new Point(110, 48), Width = 196, UseSystemPasswordChar = true };
            btOk = new Button { Text = Properties.Resources.MsgBoxOK, Location = new Point(130, 90), Size = new Size(84, 28) };
            // Cancel ends the dialog through its DialogResult, while OK has none, so it stays open
            // until btOk_Click sets DialogResult after a passing check.
            btCancel = new Button { Text = Properties.Resources.MsgBoxCancel, Location = new Point(222, 90), Size = new Size(84, 28), DialogResult = DialogResult.Cancel };
            btOk.Click += btOk_Click;
            Controls.AddRange(new Control[] { tbUser, tbPassword, btOk, btCancel });
            AcceptButton = btOk;
            CancelButton = btCancel;
        }

        /// <summary>
        /// True when the database of the program opens with this user and password.
        /// </summary>
        public static bool CheckLogin(string user, string password, out string error)
        {
            error = null;
            ConnectionStringParts parts = ConnectionBuilder();
            parts.Set("User", user);
            parts.Set("Password", password);
            try
            {
                // Any connection type other than "FB" (case-insensitive), including a missing one,
                // selects PostgreSQL; the connection is only opened and then disposed.
                using (DbConnection connection = parts.IsFirebird ? (DbConnection)new FbConnection(parts.ToString()) : new NpgsqlConnection(parts.ToString()))
                    connection.Open();
                return true;
            }
            catch (Exception ex)
            {
                // Every failure ends here with false and the driver's message, whether a wrong
                // password, an unreachable server or a malformed string.
                error = ex.Message;
                return false;
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            string error;
            if (!CheckLogin(tbUser.Text, tbPassword.Text, out error))
            {
                MsgBox.Show("Невірний користувач або пароль.\n" + error, "Помилка BackupManager", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Set only after a passing check, and before DialogResult, so the name is in place
            // when the dialog's result becomes OK.
            GlobalCfg.UserName = tbUser.Text;
            DialogResult = DialogResult.OK;
        }

        private static ConnectionStringParts ConnectionBuilder()
        {
            var doc = ZvitConfig.GetGblConfig(BackupManagerProgram.lPath);
            return new ConnectionStringParts(ZvitConfig.GetGblValue(doc, "ConnectionType"), ZvitConfig.GetGblValue(doc, "ConnectionString"));
        }

        /// <summary>
        /// The connection string of the program, with its user and password under the names its type uses
        /// (Username for PostgreSQL, User for Firebird).
        /// </summary>
        private class ConnectionStringParts
        {
            private readonly DbConnectionStringBuilder _Builder = new DbConnectionStringBuilder();

            public ConnectionStringParts(string type, string connectionString)
            {
                IsFirebird = String.Equals(type, "FB", StringComparison.OrdinalIgnoreCase);
                // A null string is treated as empty, so Get then returns "" for every key.
                _Builder.ConnectionString = connectionString ?? String.Empty;
            }

            public bool IsFirebird { get; private set; }

            private string Key(string name)
            {
                // Example: on PostgreSQL, Set("User", "bob") writes Username=bob, and on Firebird
                // it writes User=bob; Password keeps its name in both.
                return name == "User" && !IsFirebird ? "Username" : name;
            }

            public string Get(string name)
            {
                object value;
                // A key that is absent yields an empty string rather than null.
                return _Builder.TryGetValue(Key(name), out value) ? value.ToString() : String.Empty;
            }

            public void Set(string name, string value)
            {
                _Builder[Key(name)] = value;
            }

            public override string ToString()
            {
                return _Builder.ConnectionString;
            }
        }
    }
}
