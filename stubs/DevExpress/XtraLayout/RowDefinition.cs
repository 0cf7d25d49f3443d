// A stand-in for the DevExpress library (DevExpress.XtraLayout): only what the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public class RowDefinition
    {
    }
}
