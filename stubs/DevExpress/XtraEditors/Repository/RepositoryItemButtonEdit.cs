// A stand-in for the DevExpress library (DevExpress.XtraEditors.Repository): only what the suite calls.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor with buttons beside its text.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }
}
