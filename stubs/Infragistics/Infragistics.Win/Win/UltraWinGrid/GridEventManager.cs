// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.GridEventManager): only the members the project calls.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The groups of a grid's events switched off (all are on at first).</summary>
    public class GridEventManager
    {
        private readonly HashSet<EventGroups> disabled = new HashSet<EventGroups>();

        public void SetEnabled(EventGroups group, bool enabled)
        {
            if (enabled) disabled.Remove(group); else disabled.Add(group);
        }

        public bool IsEnabled(EventGroups group)
        {
            return !disabled.Contains(group);
        }
    }
}
