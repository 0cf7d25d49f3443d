// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.BeforeSelectChangeEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class BeforeSelectChangeEventArgs : CancelEventArgs
    {
        public BeforeSelectChangeEventArgs(Type type, Selected newSelections)
        {
            Type = type;
            NewSelections = newSelections;
        }

        public Type Type { get; private set; }
        public Selected NewSelections { get; private set; }
    }
}
