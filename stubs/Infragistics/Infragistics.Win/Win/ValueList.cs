// Stand-in for the Infragistics control suite (Infragistics.Win.ValueList): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>A list of values with display texts, shown as a drop down by editors and grid cells.</summary>
    public class ValueList : KeyedSubObjectBase, IValueList
    {
        private readonly ValueListItemsCollection items;
        private Appearance appearance;

        public ValueList()
        {
            items = new ValueListItemsCollection(this);
        }

        public ValueList(int hashCode) : this() { }

        public ValueListItemsCollection ValueListItems { get { return items; } }
        public ValueListDisplayStyle DisplayStyle { get; set; }
        public ValueListSortStyle SortStyle { get; set; }
        public int MaxDropDownItems { get; set; }
        public int SelectedIndex { get; set; } = -1;
        public string Name { get { return Key; } set { Key = value; } }
        public DropDownListAlignment DropDownListAlignment { get; set; }
        public ScaleImage ScaleItemImage { get; set; }
        public CheckStyle CheckStyle { get; set; }

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }

        public ValueListItem SelectedItem
        {
            get { return SelectedIndex >= 0 && SelectedIndex < items.Count ? items[SelectedIndex] : null; }
        }

        /// <summary>The entry whose value equals the given one, or null.</summary>
        public ValueListItem FindByDataValue(object dataValue)
        {
            foreach (ValueListItem item in items)
                if (SameValue(item.DataValue, dataValue))
                    return item;
            return null;
        }

        public ValueListItem FindByDisplayText(string text)
        {
            foreach (ValueListItem item in items)
                if (string.Equals(item.DisplayText, text, StringComparison.CurrentCultureIgnoreCase))
                    return item;
            return null;
        }

        /// <summary>The index of the first entry whose text starts with the given one, or -1.</summary>
        public int FindString(string text)
        {
            for (int i = 0; i < items.Count; i++)
                if (items[i].ToString().StartsWith(text ?? string.Empty, StringComparison.CurrentCultureIgnoreCase))
                    return i;
            return -1;
        }

        public int FindStringExact(string text)
        {
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(items[i].ToString(), text, StringComparison.CurrentCultureIgnoreCase))
                    return i;
            return -1;
        }

        /// <summary>The text shown for a value: its entry's text, or the value itself.</summary>
        public string GetText(object dataValue)
        {
            ValueListItem item = FindByDataValue(dataValue);
            return item != null ? item.ToString() : (dataValue == null ? string.Empty : dataValue.ToString());
        }

        /// <summary>The value of the entry at the index, none when there is no such entry.</summary>
        public object GetValue(int index)
        {
            return index >= 0 && index < items.Count ? items[index].DataValue : null;
        }

        /// <summary>The value that a text stands for, or the text itself when no entry shows it.</summary>
        public object GetValue(string text)
        {
            ValueListItem item = FindByDisplayText(text);
            return item != null ? item.DataValue : text;
        }

        public ValueListItem[] CheckedItems
        {
            get
            {
                List<ValueListItem> result = new List<ValueListItem>();
                foreach (ValueListItem item in items)
                    if (item.CheckState == CheckState.Checked) result.Add(item);
                return result.ToArray();
            }
        }

        public ValueList Clone()
        {
            ValueList copy = new ValueList();
            copy.Key = Key;
            copy.DisplayStyle = DisplayStyle;
            copy.SortStyle = SortStyle;
            foreach (ValueListItem item in items)
                copy.ValueListItems.Add(item.DataValue, item.DisplayText);
            return copy;
        }

        internal static bool SameValue(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            if (a.Equals(b)) return true;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); }
                catch (Exception) { return false; }
            }
            return string.Equals(a.ToString(), b.ToString());
        }

        IList IValueList.Items { get { return items; } }

        int IValueList.SelectedItemIndex { get { return SelectedIndex; } set { SelectedIndex = value; } }
    }
}
