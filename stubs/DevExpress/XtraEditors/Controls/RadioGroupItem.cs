// A stand-in for the DevExpress library (DevExpress.XtraEditors.Controls): only what the suite calls.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An item of a radio group: the value it stands for and its caption.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; }
    }
}
