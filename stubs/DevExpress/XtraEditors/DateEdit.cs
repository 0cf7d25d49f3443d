// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A date editor; an empty EditValue (null) shows as an unticked date.</summary>
    public class DateEdit : TextEdit
    {
        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        private DateTimePicker Picker
        {
            get { return (DateTimePicker)Editor; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        protected override Control CreateEditor()
        {
            // Shown as a Windows Forms DateTimePicker whose check box stands for a set value,
            // unlike DevExpress, which uses a text box with a drop-down calendar.
            DateTimePicker picker = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };
            picker.ValueChanged += OnEditorChanged;
            return picker;
        }

        protected override object ValueFromEditor()
        {
            return Picker.Checked ? (object)Picker.Value.Date : null;
        }

        protected override void ShowValue(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                Picker.Checked = false;
                return;
            }
            Picker.Value = Convert.ToDateTime(value);
            Picker.Checked = true;
        }
    }
}
