// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.UltraOptionSet): only the members the project calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A set of radio buttons, one per item; the value is the checked item's value.</summary>
    public class UltraOptionSet : FlowLayoutPanel, ISupportInitialize
    {
        /// <summary>
        /// Keeps items in a ValueList whose Changed event rebuilds one RadioButton per item;
        /// CheckedIndex holds the checked state and pushes it to the list's SelectedIndex and to
        /// every radio, and Value goes through the checked item's DataValue.
        /// </summary>
        private readonly ValueList valueList = new ValueList();
        private int checkedIndex = -1;

        public UltraOptionSet()
        {
            valueList.ValueListItems.Changed += delegate { Reload(); };
        }

        public ValueListItemsCollection Items { get { return valueList.ValueListItems; } }
        /// <summary>
        /// Appearances, border, spacing and filters are only stored here, unlike Infragistics,
        /// where they style the items.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ItemAppearance { get; set; } = new Appearance();
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public int ItemSpacingVertical { get; set; }
        public int ItemSpacingHorizontal { get; set; }
        public IUIElementDrawFilter DrawFilter { get; set; }
        public Point ItemOrigin { get; set; }
        public bool ReadOnly { get; set; }
        public EditCheckStyle Style { get; set; }
        public GlyphInfo GlyphInfo { get; set; }

        public int CheckedIndex
        {
            get { return checkedIndex; }
            set
            {
                if (checkedIndex == value) return;
                checkedIndex = value;
                valueList.SelectedIndex = value;
                for (int i = 0; i < Controls.Count; i++)
                    ((RadioButton)Controls[i]).Checked = i == value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public ValueListItem CheckedItem
        {
            get { return checkedIndex >= 0 && checkedIndex < Items.Count ? Items[checkedIndex] : null; }
            set { CheckedIndex = value == null ? -1 : Items.IndexOf(value); }
        }

        public object Value
        {
            get { ValueListItem item = CheckedItem; return item == null ? null : item.DataValue; }
            set { CheckedItem = valueList.FindByDataValue(value); }
        }

        public event EventHandler ValueChanged;

        private void Reload()
        {
            Controls.Clear();
            foreach (ValueListItem item in Items)
            {
                int index = Controls.Count;
                // the designers set the checked index before they add the items: its radio is checked as it comes
                RadioButton radio = new RadioButton { Text = item.ToString(), AutoSize = true, Tag = item, Checked = index == checkedIndex };
                radio.CheckedChanged += delegate
                {
                    if (radio.Checked && !ReadOnly) CheckedIndex = index;
                };
                Controls.Add(radio);
            }
        }

        public IUIElementCreationFilter CreationFilter { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public ValueList ValueList { get { return valueList; } }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public int TextIndentation { get; set; }
        public int MaxColumnWidth { get; set; }
        public int MinColumnWidth { get; set; }
        public UIElement UIElement { get { return new UIElement(null) { Rect = ClientRectangle, Control = this, Context = this }; } }
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); }
    }
}
