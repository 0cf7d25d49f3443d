// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An on/off switch shown as a check box captioned with the state's text; the EditValue is true or false.</summary>
    public class ToggleSwitch : BaseEdit
    {
        /// <summary>
        /// A check box captioned with the state's text stands in for the sliding switch that
        /// DevExpress draws.
        /// </summary>
        private readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill };
        private bool showing;

        public ToggleSwitch()
        {
            base.EditValue = false;
            box.CheckedChanged += OnBoxChanged;
            Controls.Add(box);
            Size = new Size(120, 24);
            ShowState();
        }

        public new RepositoryItemToggleSwitch Properties
        {
            get { return (RepositoryItemToggleSwitch)base.Properties; }
        }

        /// <summary>
        /// Only stored; nothing here reads it.
        /// </summary>
        public bool AutoSizeInLayoutControl { get; set; }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemToggleSwitch();
        }

        private void OnBoxChanged(object sender, EventArgs e)
        {
            if (!showing && !SetEditValue(box.Checked))
                ShowState();
            box.Text = box.Checked ? Properties.OnText : Properties.OffText;
        }

        protected override void OnEditValueChanged()
        {
            ShowState();
            base.OnEditValueChanged();
        }

        protected override void OnPropertiesChanged()
        {
            ShowState();
        }

        private void ShowState()
        {
            showing = true;
            try
            {
                bool on = EditValue is bool && (bool)EditValue;
                box.Checked = on;
                box.Text = on ? Properties.OnText : Properties.OffText;
                box.Enabled = !Properties.ReadOnly;
            }
            finally
            {
                showing = false;
            }
        }
    }
}
