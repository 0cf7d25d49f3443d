// Stand-in for the Infragistics control suite (Infragistics.Shared.ISelectableItem): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    /// <summary>An item the user can select (a cell, row, node or list item).</summary>
    public interface ISelectableItem
    {
        bool IsSelected { get; }
    }
}
