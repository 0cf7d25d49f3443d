// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A drop-down list of described values: picking an item makes its value the EditValue.</summary>
    public class ImageComboBoxEdit : TextEdit
    {
        public new RepositoryItemImageComboBox Properties
        {
            get { return (RepositoryItemImageComboBox)base.Properties; }
        }

        private ComboBox List
        {
            get { return (ComboBox)Editor; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemImageComboBox();
        }

        protected override Control CreateEditor()
        {
            // This plain drop-down list draws no images, so each item's ImageIndex goes unused,
            // unlike DevExpress, which shows the indexed image beside the item's text.
            ComboBox list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            list.SelectedIndexChanged += OnEditorChanged;
            return list;
        }

        protected override object ValueFromEditor()
        {
            ImageComboBoxItem item = List.SelectedItem as ImageComboBoxItem;
            return item == null ? null : item.Value;
        }

        protected override void ShowValue(object value)
        {
            List.SelectedIndex = IndexOf(value);
        }

        private int IndexOf(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                object itemValue = Properties.Items[i].Value;
                if (Equals(itemValue, value) || (value != null && itemValue != null && Convert.ToString(itemValue) == Convert.ToString(value)))
                    return i;
            }
            return -1;
        }

        protected override void OnPropertiesChanged()
        {
            List.Items.Clear();
            foreach (ImageComboBoxItem item in Properties.Items)
                List.Items.Add(item);
            ShowEditValue();
        }
    }
}
