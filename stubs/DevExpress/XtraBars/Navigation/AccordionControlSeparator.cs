// A stand-in for the DevExpress library (DevExpress.XtraBars.Navigation): only what the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Navigation
{
    public class AccordionControlSeparator : AccordionControlElement
    {
    }
}
