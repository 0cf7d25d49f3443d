// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.UltraComboEditor): only the members the project calls.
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
    /// <summary>A drop-down list of value list items (or of a bound data source's rows).</summary>
    public class UltraComboEditor : EditorButtonControlBase
    {
        private readonly ValueList valueList = new ValueList();
        private bool syncing;

        public UltraComboEditor() : base(new ComboBox { FormattingEnabled = true })
        {
            valueList.ValueListItems.Changed += delegate { Reload(); };
            Combo.SelectedIndexChanged += delegate
            {
                if (syncing) return;
                givenValue = null;
                SelectionChanged?.Invoke(this, EventArgs.Empty);
                OnValueChanged(EventArgs.Empty);
            };
            Combo.DropDown += delegate { BeforeDropDown?.Invoke(this, new CancelEventArgs()); };
            Combo.DropDownClosed += delegate { AfterCloseUp?.Invoke(this, EventArgs.Empty); };
        }

        protected ComboBox Combo { get { return (ComboBox)Inner; } }

        public ValueListItemsCollection Items { get { return valueList.ValueListItems; } }
        public ValueList ValueList { get { return valueList; } }
        public bool FormattingEnabled { get; set; }
        /// <summary>
        /// AutoCompleteMode is only stored: typed text is not completed from the items here.
        /// </summary>
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
        /// <summary>
        /// SortStyle is only stored: items keep the order they were added in, while the library
        /// sorts them by this style.
        /// </summary>
        public ValueListSortStyle SortStyle { get; set; }
        public int MaxDropDownItems { get { return Combo.MaxDropDownItems; } set { if (value > 0) Combo.MaxDropDownItems = value; } }
        public int MaxLength { get { return Combo.MaxLength; } set { Combo.MaxLength = value; } }
        /// <summary>
        /// LimitToList is only stored: text that matches no item is accepted here, unlike the
        /// library, which refuses it.
        /// </summary>
        public bool LimitToList { get; set; }
        /// <summary>
        /// These settings are never read: the drop-down shows no check boxes, unlike the library
        /// when a check box style is set.
        /// </summary>
        public CheckedListSettings CheckedListSettings { get; } = new CheckedListSettings();
        private string displayMember, valueMember;
        /// <summary>The rows' text; set after the data source, the items are made again.</summary>
        public string DisplayMember { get { return displayMember; } set { displayMember = value; if (dataSource != null) DataSource = dataSource; } }
        /// <summary>The rows' value; set after the data source, the items are made again.</summary>
        public string ValueMember { get { return valueMember; } set { valueMember = value; if (dataSource != null) DataSource = dataSource; } }
        public int DropDownListWidth { get { return Combo.DropDownWidth; } set { if (value > 0) Combo.DropDownWidth = value; } }

        public DropDownStyle DropDownStyle
        {
            get { return Combo.DropDownStyle == ComboBoxStyle.DropDownList ? DropDownStyle.DropDownList : DropDownStyle.DropDown; }
            set { Combo.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        private object dataSource;

        /// <summary>A list whose rows become the items: ValueMember gives each value, DisplayMember its text.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Items.Clear();
                IList list = value is IListSource ? ((IListSource)value).GetList() : value as IList;
                if (list == null) return;
                PropertyDescriptorCollection props = BindingHelper.GetItemProperties(list);
                PropertyDescriptor valueProp = string.IsNullOrEmpty(ValueMember) ? null : props.Find(ValueMember, true);
                PropertyDescriptor textProp = string.IsNullOrEmpty(DisplayMember) ? null : props.Find(DisplayMember, true);
                foreach (object row in list)
                {
                    object dataValue = valueProp != null ? valueProp.GetValue(row) : row;
                    object text = textProp != null ? textProp.GetValue(row) : dataValue;
                    ValueListItem item = new ValueListItem(dataValue, text == null ? string.Empty : text.ToString());
                    item.ListObject = row;
                    Items.Add(item);
                }
            }
        }

        public int SelectedIndex
        {
            get { return Combo.SelectedIndex; }
            // an index past the items (the first of an empty list) selects none
            set { Combo.SelectedIndex = value < Combo.Items.Count ? value : -1; }
        }

        public ValueListItem SelectedItem
        {
            get { return Combo.SelectedItem as ValueListItem; }
            set { Combo.SelectedItem = value; }
        }

        // A value given to a list-only combo that no item holds: kept as the value until an item is chosen.
        private object givenValue;

        /// <summary>The selected item's value; a value without an item shows as text, and a list-only combo keeps it unshown.</summary>
        public override object Value
        {
            get
            {
                ValueListItem item = SelectedItem;
                if (item != null) return item.DataValue;
                if (DropDownStyle == DropDownStyle.DropDownList) return givenValue;
                return Combo.Text.Length == 0 ? null : (object)Combo.Text;
            }
            set
            {
                ValueListItem item = valueList.FindByDataValue(value);
                if (item != null) Combo.SelectedItem = item;
                else
                {
                    Combo.SelectedIndex = -1;
                    if (Combo.DropDownStyle != ComboBoxStyle.DropDownList) Combo.Text = value == null ? string.Empty : value.ToString();
                    else givenValue = value;
                }
            }
        }

        public bool IsDroppedDown
        {
            get { return Combo.DroppedDown; }
        }

        public void ToggleDropdown()
        {
            Combo.DroppedDown = !Combo.DroppedDown;
        }

        public void CloseUp()
        {
            Combo.DroppedDown = false;
        }

        public int FindString(string text)
        {
            return valueList.FindString(text);
        }

        public int FindStringExact(string text)
        {
            return valueList.FindStringExact(text);
        }

        public void SelectAll()
        {
            Combo.SelectAll();
        }

        public event EventHandler SelectionChanged;
        public event CancelEventHandler BeforeDropDown;
        public event EventHandler AfterCloseUp;

        private void Reload()
        {
            object current = Combo.SelectedItem;
            syncing = true;
            try
            {
                Combo.BeginUpdate();
                Combo.Items.Clear();
                foreach (ValueListItem item in valueList.ValueListItems)
                    Combo.Items.Add(item);
                Combo.EndUpdate();
                if (current != null && Combo.Items.Contains(current)) Combo.SelectedItem = current;
            }
            finally
            {
                syncing = false;
            }
        }

        public bool ShowOverflowIndicator { get; set; }
        public Appearance ItemAppearance { get; set; } = new Appearance();
        /// <summary>
        /// MaxMRUItems is only stored here, so no list of recently used items is kept.
        /// </summary>
        public int MaxMRUItems { get; set; }
        public string DataMember { get; set; }
        public bool HideSelection { get; set; }
        public DropDownListAlignment DropDownListAlignment { get; set; }
        public string SelectedText { get { return Combo.SelectedText; } set { Combo.SelectedText = value; } }
        public event EventHandler SelectionChangeCommitted { add { Combo.SelectionChangeCommitted += value; } remove { Combo.SelectionChangeCommitted -= value; } }
        public event EventHandler AfterDropDown { add { Combo.DropDown += value; } remove { Combo.DropDown -= value; } }
        /// <summary>Removes every item.</summary>
        public void Clear() { Items.Clear(); }
    }
}
