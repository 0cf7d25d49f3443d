// A stand-in for the DevExpress library (DevExpress.XtraTreeList.Columns): only what the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
    }
}
