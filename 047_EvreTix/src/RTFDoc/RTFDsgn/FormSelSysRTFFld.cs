using System.Data;
using System.Windows.Forms;

using ZvitClientInterface;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// The choice of a system field for the template: the columns of the system fields' table (the template's part's
    /// "MAIN" table), each by its caption. Written from its caller (FormRTFDsgn.AddSysFld, which adds the field named
    /// <see cref="Selected"/> with the description <see cref="SelectedName"/> and the column's type).
    /// </summary>
    public class FormSelSysRTFFld : FormZBase
    {
        private readonly ListBox _List = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Caption" };

        public FormSelSysRTFFld(DataTable sysFldTable)
        {
            Text = "Системні поля";
            Width = 380;
            Height = 460;
            StartPosition = FormStartPosition.CenterParent;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(_List);
            Controls.Add(ok);
            AcceptButton = ok;
            _List.DoubleClick += (sender, e) => { if (_List.SelectedItem != null) { DialogResult = DialogResult.OK; Close(); } };
            if (sysFldTable != null)
                foreach (DataColumn column in sysFldTable.Columns)
                    _List.Items.Add(column);
        }

        /// <summary>The chosen column's name (the field's name).</summary>
        public string Selected
        {
            get { return (_List.SelectedItem as DataColumn)?.ColumnName; }
        }

        /// <summary>The chosen column's caption (the field's description).</summary>
        public string SelectedName
        {
            get { return (_List.SelectedItem as DataColumn)?.Caption; }
        }
    }
}
