// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.ComboBoxTool): only the members the project calls.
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
    /// <summary>A drop-down list on a toolbar; choosing raises ToolValueChanged.</summary>
    public class ComboBoxTool : ToolBase
    {
        private ValueList valueList = new ValueList();
        private int selectedIndex = -1;

        public ComboBoxTool(string key) : base(key) { }

        public ValueList ValueList
        {
            get { return RootTool == this ? valueList : ((ComboBoxTool)RootTool).ValueList; }
            set { valueList = value; if (Manager != null) Manager.UpdateItems(Key); }
        }

        public DropDownStyle DropDownStyle { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public int MaxDropDownItems { get; set; }

        public int SelectedIndex
        {
            get { return RootTool == this ? selectedIndex : ((ComboBoxTool)RootTool).SelectedIndex; }
            set
            {
                ComboBoxTool root = (ComboBoxTool)RootTool;
                if (root != this) { root.SelectedIndex = value; return; }
                if (selectedIndex == value) return;
                selectedIndex = value;
                if (Manager != null)
                {
                    Manager.UpdateItems(Key);
                    Manager.RaiseToolValueChanged(this);
                }
            }
        }

        public ValueListItem SelectedItem
        {
            get { int index = SelectedIndex; return index >= 0 && index < ValueList.ValueListItems.Count ? ValueList.ValueListItems[index] : null; }
            set { SelectedIndex = value == null ? -1 : ValueList.ValueListItems.IndexOf(value); }
        }

        public object Value
        {
            get { ValueListItem item = SelectedItem; return item == null ? null : item.DataValue; }
            set { ValueListItem item = ValueList.FindByDataValue(value); SelectedIndex = item == null ? -1 : item.Index; }
        }

        public string Text
        {
            get { ValueListItem item = SelectedItem; return item == null ? string.Empty : item.ToString(); }
            set { SelectedIndex = ValueList.FindStringExact(value); }
        }

        public override ToolBase Clone(bool cloneNewInstance)
        {
            return new ComboBoxTool(Key);
        }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            // The combo is always a fixed drop-down list, so DropDownStyle, AutoCompleteMode and
            // MaxDropDownItems have no effect in this stub; in Infragistics an editable
            // DropDownStyle lets the user type text into the tool.
            ToolStripComboBox combo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.SelectedIndexChanged += delegate { SelectedIndex = combo.SelectedIndex; };
            return combo;
        }
    }
}
