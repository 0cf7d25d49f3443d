// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
namespace DevExpress.XtraEditors
{
    /// <summary>A control that lends its look to the editors placed on it.</summary>
    public interface IStyleController
    {
    }
}
