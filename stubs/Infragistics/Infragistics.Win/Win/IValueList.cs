// Stand-in for the Infragistics control suite (Infragistics.Win.IValueList): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>Anything that gives a column or editor values and their display texts.</summary>
    public interface IValueList
    {
        string GetText(object dataValue);
        object GetValue(string text);
        /// <summary>The value of the entry at the index.</summary>
        object GetValue(int index);
        IList Items { get; }

        int SelectedItemIndex { get; set; }
    }
}
