// A stand-in for the DevExpress library (DevExpress.Pdf): only what the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Pdf
{
    public class PdfRectangle
    {
    }
}
