// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A group of radio buttons, one an item, laid out in columns: the checked item's value is the EditValue.</summary>
    public class RadioGroup : BaseEdit
    {
        private bool showing;

        public RadioGroup()
        {
            Size = new Size(200, 24);
        }

        public new RepositoryItemRadioGroup Properties
        {
            get { return (RepositoryItemRadioGroup)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemRadioGroup();
        }

        protected override void OnPropertiesChanged()
        {
            // The settings' BorderStyle is never read here, so setting it changes nothing, unlike
            // DevExpress, where it sets the group's border.
            Controls.Clear();
            foreach (RadioGroupItem item in Properties.Items)
            {
                RadioButton button = new RadioButton { Text = item.Description, Tag = item, AutoSize = false };
                button.CheckedChanged += OnButtonChanged;
                Controls.Add(button);
            }
            ShowEditValue();
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int count = Controls.Count;
            if (count > 0)
            {
                int columns = Properties.Columns > 0 ? Math.Min(Properties.Columns, count) : count;
                int rows = (count + columns - 1) / columns;
                int width = ClientSize.Width / columns;
                int height = Math.Max(1, ClientSize.Height / rows);
                for (int i = 0; i < count; i++)
                    Controls[i].Bounds = new Rectangle(i % columns * width, i / columns * height, width, height);
            }
            base.OnLayout(levent);
        }

        private void OnButtonChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            if (showing || !button.Checked)
                return;
            if (!SetEditValue(((RadioGroupItem)button.Tag).Value))
                ShowEditValue();
        }

        protected override void OnEditValueChanged()
        {
            ShowEditValue();
            base.OnEditValueChanged();
        }

        private void ShowEditValue()
        {
            showing = true;
            try
            {
                foreach (RadioButton button in Controls)
                    button.Checked = Equals(((RadioGroupItem)button.Tag).Value, EditValue);
            }
            finally
            {
                showing = false;
            }
        }
    }
}
