using System.Windows.Forms;

using ZvitInterface;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// The history ("Історія") of a contract in its view: the journal of the card (what was done with the document
    /// and its operations, by whom and when), read-only. Written from its caller (UCHistoryAdapter): made with the
    /// document and its read-only flag, refreshed when the operations' events change; it keeps nothing of its own.
    /// </summary>
    public class UCHistory : UserControl
    {
        private readonly ZDocumentImplData _DocImplData;
        private readonly DataGridView _Grid;

        public UCHistory(ZDocumentImplData docImplData, bool readOnly)
        {
            _DocImplData = docImplData;
            _Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                Parent = this,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                RowHeadersVisible = false
            };
            ReadOnly = readOnly;
            RefreshData();
        }

        public bool ReadOnly { get; set; }

        /// <summary>The history is never edited here.</summary>
        public bool Modified
        {
            get { return false; }
        }

        /// <summary>Reads the card's journal again.</summary>
        public void RefreshData()
        {
            if (_DocImplData == null || _DocImplData.FCardCode <= 0)
                return;
            _Grid.DataSource = ObjHelper.GetReps.GetCardJournalWithoutDataLite(_DocImplData.FCardCode);
        }
    }
}
