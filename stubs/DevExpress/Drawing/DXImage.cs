// A stand-in for the DevExpress library (DevExpress.Drawing): only what the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Drawing
{
    public class DXImage
    {
    }
}
