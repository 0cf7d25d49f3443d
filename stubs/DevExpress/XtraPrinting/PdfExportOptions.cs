// A stand-in for the DevExpress library (DevExpress.XtraPrinting): only what the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public class PdfExportOptions
    {
    }
}
