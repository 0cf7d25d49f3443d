using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZvitData;
using ZvitInterface.Adm;

namespace EvreTix.Adm.Sections
{
    /// <summary>
    /// Секція для роботи з налаштуваннями AI ліцензій (таблиця FIRMPARAMPS)
    /// </summary>
    public class AISettingsSection : IDataSection
    {
        private readonly AdmConsoleDS _ds;
        private readonly IAdmConsole _admConsole;
        private readonly SimpleButton _saveButton;
        private readonly System.Collections.Generic.Dictionary<string, BindingSource> _bindingSources;

        public AISettingsSection(AdmConsoleDS ds, IAdmConsole admConsole, SimpleButton saveButton,
            System.Collections.Generic.Dictionary<string, BindingSource> bindingSources)
        {
            _ds = ds;
            _admConsole = admConsole;
            _saveButton = saveButton;
            _bindingSources = bindingSources;
        }

        public string SectionName => "Налаштування AI";

        /// <summary>
        /// Reports true if a row was added or deleted, or if some changed row has a column whose current value differs from its
        /// original, so an edit that restores the original value does not count.
        /// </summary>
        public bool HasChanges()
        {
            // Закриваємо редагування (зберігаємо зміни в DataSource)
            foreach (BindingSource bs in _bindingSources.Values)
            {
                // Pending binding edits must be committed first, or values still being edited
                // would not appear in the table's changes.
                bs.EndEdit();
            }
            
            var tableChanges = _ds.FIRMPARAMPS.GetChanges();
            if (tableChanges == null)
                return false;
            
            foreach (System.Data.DataRow row in tableChanges.Rows)
            {
                if (row.RowState == System.Data.DataRowState.Added || row.RowState == System.Data.DataRowState.Deleted)
                    return true;
                foreach (System.Data.DataColumn col in tableChanges.Columns)
                {
                    // Added and deleted rows returned above, so both versions exist here.
                    if (row.RowState != System.Data.DataRowState.Unchanged &&
                        !Equals(row[col, System.Data.DataRowVersion.Original], row[col, System.Data.DataRowVersion.Current]))
                    {
                        return true;
                    }
                }
            }
            
            return false;
        }

        public void SaveChanges()
        {
            // FIRMPARAMPS changes are accepted only after the save call returns. If it throws, the
            // changes stay pending and the save button keeps its state.
            _admConsole.SaveChanges(_ds, new[] { "FIRMPARAMPS" });
            _ds.FIRMPARAMPS.AcceptChanges();
            _saveButton.Enabled = false;
        }
    }
}
