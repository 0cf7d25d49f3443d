// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinStatusBar.StatusPanelsCollection): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinStatusBar
{
    /// <summary>
    /// Each added panel's Label is also added to the owning strip's Items; the key and range adds
    /// both go through Add(panel).
    /// </summary>
    public class StatusPanelsCollection : KeyedSubObjectsCollection<UltraStatusPanel>
    {
        private readonly UltraStatusBar owner;

        internal StatusPanelsCollection(UltraStatusBar owner)
        {
            this.owner = owner;
        }

        public override int Add(UltraStatusPanel panel)
        {
            owner.Items.Add(panel.Label);
            return base.Add(panel);
        }

        public UltraStatusPanel Add(string key)
        {
            UltraStatusPanel panel = new UltraStatusPanel { Key = key };
            Add(panel);
            return panel;
        }

        public void AddRange(UltraStatusPanel[] panels)
        {
            foreach (UltraStatusPanel panel in panels) Add(panel);
        }
    }
}
