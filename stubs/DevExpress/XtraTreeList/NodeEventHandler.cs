// A stand-in for the DevExpress library (DevExpress.XtraTreeList): only what the suite calls.
namespace DevExpress.XtraTreeList
{
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
}
