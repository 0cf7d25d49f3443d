// A stand-in for the DevExpress library (DevExpress.XtraTreeList): only what the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public class TreeList : TreeView
    {
    }
}
