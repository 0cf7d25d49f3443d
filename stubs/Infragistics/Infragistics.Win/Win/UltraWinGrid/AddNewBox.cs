// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AddNewBox): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The box of buttons that add rows to bands.</summary>
    public class AddNewBox
    {
        public bool Hidden { get; set; } = true;
        public string Prompt { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
