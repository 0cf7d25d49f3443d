// A stand-in for the DevExpress library (DevExpress.XtraEditors.Repository): only what the suite calls.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of a drop-down list of described values.</summary>
    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemImageComboBox()
        {
            Items.Changed += (sender, e) => OnPropertiesChanged();
        }

        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
    }
}
