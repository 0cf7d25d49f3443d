// A stand-in for the DevExpress library (DevExpress.XtraEditors.Repository): only what the suite calls.
namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of a text editor.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;

        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; OnPropertiesChanged(); }
        }
    }
}
