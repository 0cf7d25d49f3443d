// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.StateButtonTool): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>A button that stays down; within an option set one stays checked.</summary>
    public class StateButtonTool : ButtonTool
    {
        private bool isChecked;

        public StateButtonTool(string key) : base(key) { }

        public StateButtonTool(string key, string optionSetKey) : base(key)
        {
            OptionSetKey = optionSetKey;
        }

        public string OptionSetKey { get; set; }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
        public StateButtonToolbarDisplayStyle ToolbarDisplayStyle { get; set; }

        /// <summary>Checked, shared by all instances; checking one of an option set unchecks the rest.</summary>
        public bool Checked
        {
            get { return RootTool == this ? isChecked : ((StateButtonTool)RootTool).Checked; }
            set
            {
                StateButtonTool root = RootTool as StateButtonTool;
                if (root != null && root != this)
                {
                    root.Checked = value;
                    return;
                }
                if (isChecked == value) return;
                isChecked = value;
                UltraToolbarsManager owner = Manager;
                if (owner == null) return;
                if (value && !string.IsNullOrEmpty(OptionSetKey))
                    foreach (ToolBase tool in owner.Tools)
                    {
                        StateButtonTool other = tool as StateButtonTool;
                        if (other != null && other != this && other.OptionSetKey == OptionSetKey) other.Checked = false;
                    }
                owner.UpdateItems(Key);
                owner.RaiseToolValueChanged(this);
            }
        }

        public override void PerformClick()
        {
            if (!SharedProps.Enabled) return;
            Checked = string.IsNullOrEmpty(OptionSetKey) ? !Checked : true;
            base.PerformClick();
        }

        public void InitializeChecked(bool value)
        {
            isChecked = value;
        }

        /// <summary>
        /// Only the key and option set key carry over to the copy here, so MenuDisplayStyle and
        /// ToolbarDisplayStyle fall back to their defaults. Infragistics copies the tool's settings
        /// into the clone.
        /// </summary>
        public override ToolBase Clone(bool cloneNewInstance)
        {
            return new StateButtonTool(Key, OptionSetKey);
        }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            return inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
        }
    }
}
