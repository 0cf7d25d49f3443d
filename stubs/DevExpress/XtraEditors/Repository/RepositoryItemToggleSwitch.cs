// A stand-in for the DevExpress library (DevExpress.XtraEditors.Repository): only what the suite calls.
namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an on/off switch: the captions of its two states.</summary>
    public class RepositoryItemToggleSwitch : RepositoryItem
    {
        private string onText = "On";
        private string offText = "Off";

        public string OnText
        {
            get { return onText; }
            set { onText = value; OnPropertiesChanged(); }
        }

        public string OffText
        {
            get { return offText; }
            set { offText = value; OnPropertiesChanged(); }
        }
    }
}
