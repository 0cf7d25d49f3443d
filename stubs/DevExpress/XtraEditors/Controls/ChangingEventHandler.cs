// A stand-in for the DevExpress library (DevExpress.XtraEditors.Controls): only what the suite calls.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}
