// A stand-in for the DevExpress library (DevExpress.Spreadsheet): only what the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Spreadsheet
{
    public class Worksheet
    {
    }
}
