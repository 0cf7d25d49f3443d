// A stand-in for the DevExpress library (DevExpress.XtraRichEdit.API.Native): only what the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit.API.Native
{
    public class DocumentImageSource
    {
    }
}
