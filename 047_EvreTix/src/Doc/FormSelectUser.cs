/*
 * Loads all users from the server once, into a read-only, single-row grid that shows only a few
 * columns. OK, or a double-click on a data row, closes with OK. The FIO, Email, Phone and Job
 * properties then read the chosen field from whatever row is current.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;

namespace EvreTix.Doc
{
    /// <summary>
    /// The choice of one of the program's users as the sender of a signing link (FormSelectSignHrefRecepients): the
    /// users (IUser.GetAllUsers) in a grid; the picked user's name, e-mail, phone and position come back.
    /// </summary>
    public class FormSelectUser : FormZBase
    {
        private readonly DataGridView gridUsers = new DataGridView();

        public FormSelectUser()
        {
            Text = "Вибір користувача";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 360);

            // The server call runs in the constructor, so creating the form already fetches the
            // users.
            UsersDS.UserDataTable users = ObjHelper.GetUser.GetAllUsers();
            DataView view = new DataView(users);
            gridUsers.Dock = DockStyle.Fill;
            gridUsers.ReadOnly = true;
            gridUsers.AllowUserToAddRows = false;
            gridUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridUsers.MultiSelect = false;
            gridUsers.DataSource = view;
            gridUsers.DataBindingComplete += (s, e) =>
            {
                // Only these five columns are visible. The others stay bound, so Selected can
                // still read any column of the row.
                foreach (DataGridViewColumn column in gridUsers.Columns)
                    column.Visible = column.Name == "NAME" || column.Name == "FIO" || column.Name == "JOB" || column.Name == "EMAIL" || column.Name == "PHONES";
            };
            // The header row has index -1 and does not close the dialog.
            gridUsers.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) DialogResult = DialogResult.OK; };
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(gridUsers);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Returns an empty string when there is no current row or the column is DBNull; otherwise
        /// the value's ToString, so a null PHONES gives "".
        /// </summary>
        private string Selected(string column)
        {
            DataRowView row = gridUsers.CurrentRow?.DataBoundItem as DataRowView;
            return row == null || row.Row.IsNull(column) ? string.Empty : row.Row[column].ToString();
        }

        public string FIO { get { return Selected("FIO"); } }
        public string Email { get { return Selected("EMAIL"); } }
        public string Phone { get { return Selected("PHONES"); } }
        public string Job { get { return Selected("JOB"); } }
    }
}
