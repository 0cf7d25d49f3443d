// A stand-in for the DevExpress library (DevExpress.XtraEditors.Controls): only what the suite calls.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items of an image combo box.</summary>
    public class ImageComboBoxItemCollection : ItemCollection<ImageComboBoxItem>
    {
    }
}
