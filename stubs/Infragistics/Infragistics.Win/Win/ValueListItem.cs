// Stand-in for the Infragistics control suite (Infragistics.Win.ValueListItem): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>One entry of a value list: the stored value and the text shown for it.</summary>
    public class ValueListItem
    {
        private Appearance appearance;

        public ValueListItem() { }

        public ValueListItem(object dataValue) : this(dataValue, dataValue == null ? null : dataValue.ToString()) { }

        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public object Tag { get; set; }
        public CheckState CheckState { get; set; }
        public bool Visible { get; set; } = true;
        public object ListObject { get; set; }
        public ValueList ValueList { get; internal set; }

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }

        public int Index
        {
            get { return ValueList == null ? -1 : ValueList.ValueListItems.IndexOf(this); }
        }

        public override string ToString()
        {
            return DisplayText ?? (DataValue == null ? string.Empty : DataValue.ToString());
        }

        public string ForceApplyResources { get; set; }
    }
}
