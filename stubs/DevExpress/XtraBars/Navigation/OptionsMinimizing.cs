// A stand-in for the DevExpress library (DevExpress.XtraBars.Navigation): only what the suite calls.
namespace DevExpress.XtraBars.Navigation
{
    /// <summary>The width of an accordion when not minimized.</summary>
    public class OptionsMinimizing
    {
        public int NormalWidth { get; set; }
    }
}
