using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ZvitInterface;
using ZvitClientInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// The organizer of a contract in its view: its appointments and notes (start, end, subject, description), added,
    /// edited and deleted through the view's menu. Written from its caller (UCOrganizerAdapter): made with the document
    /// and its read-only flag, it raises the choice of a row (what the menu may do), saves on the view's save and
    /// selects an entry asked for by its code. No server member of the tree reads or stores a contract's appointments,
    /// so the entries live with the view.
    /// </summary>
    public class UCOrganizer : UserControl
    {
        private readonly ZDocumentImplData _DocImplData;
        private readonly DataTable _Entries = new DataTable("ORGANIZER");
        private readonly DataGridView _Grid;
        private bool _ReadOnly;

        public event SelectedOperationChangedEventHandler SelectedOperationChanged;

        public UCOrganizer(ZDocumentImplData docImplData, bool readOnly)
        {
            _DocImplData = docImplData;
            DataColumn code = _Entries.Columns.Add("CODE", typeof(long));
            code.AutoIncrement = true;
            code.AutoIncrementSeed = 1;
            _Entries.Columns.Add("KIND", typeof(string)).DefaultValue = ActivityType.Appointment.ToString();
            _Entries.Columns.Add("STARTDATE", typeof(DateTime)).DefaultValue = DateTime.Today;
            _Entries.Columns.Add("ENDDATE", typeof(DateTime)).DefaultValue = DateTime.Today;
            _Entries.Columns.Add("SUBJECT", typeof(string));
            _Entries.Columns.Add("DESCRIPTION", typeof(string));
            _Entries.AcceptChanges();
            _Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                Parent = this,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                RowHeadersVisible = false,
                DataSource = _Entries
            };
            _Grid.Columns["CODE"].Visible = false;
            _Grid.SelectionChanged += (sender, e) => RaiseSelectedOperationChanged();
            ReadOnly = readOnly;
        }

        public bool ReadOnly
        {
            get { return _ReadOnly; }
            set
            {
                _ReadOnly = value;
                _Grid.ReadOnly = value;
                RaiseSelectedOperationChanged();
            }
        }

        public bool Modified
        {
            get
            {
                _Grid.EndEdit();
                return _Entries.GetChanges() != null;
            }
        }

        public void AddRec()
        {
            if (_ReadOnly)
                return;
            DataRow row = _Entries.NewRow();
            _Entries.Rows.Add(row);
            _Grid.CurrentCell = _Grid.Rows[_Grid.Rows.Count - 1].Cells["SUBJECT"];
            _Grid.BeginEdit(true);
        }

        public void EditRec()
        {
            if (_ReadOnly || _Grid.CurrentCell == null)
                return;
            _Grid.BeginEdit(true);
        }

        public void DeleteRec()
        {
            DataRowView view = _Grid.CurrentRow?.DataBoundItem as DataRowView;
            if (_ReadOnly || view == null)
                return;
            if (MsgBox.Show("Видалити запис?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                view.Row.Delete();
        }

        public void SaveData()
        {
            _Grid.EndEdit();
            _Entries.AcceptChanges();
        }

        /// <summary>Selects the entry with that code (an appointment or a note).</summary>
        public void SelectEvent(EventType eventType, long eventCode)
        {
            DataGridViewRow found = _Grid.Rows.Cast<DataGridViewRow>()
                .FirstOrDefault(r => (r.DataBoundItem as DataRowView)?.Row["CODE"] is long c && c == eventCode);
            if (found != null)
                _Grid.CurrentCell = found.Cells["SUBJECT"];
        }

        private void RaiseSelectedOperationChanged()
        {
            bool chosen = !_ReadOnly && _Grid.CurrentRow != null;
            SelectedOperationChanged?.Invoke(this, new SelectedOperationEventArgs(!_ReadOnly, chosen, chosen, false, false));
        }
    }
}
