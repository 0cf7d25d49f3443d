// A stand-in for the DevExpress library (DevExpress.Utils): only what the suite calls.
namespace DevExpress.Utils
{
    /// <summary>The tooltip of one object: the object and the text shown for it.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; }

        public string Text { get; }
    }
}
