// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.ITabItem): only the members the project calls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabs
{
    /// <summary>A tab of a tab control or tabbed window.</summary>
    public interface ITabItem
    {
        string Key { get; }

        int Index { get; }
        string Text { get; }
    }
}
