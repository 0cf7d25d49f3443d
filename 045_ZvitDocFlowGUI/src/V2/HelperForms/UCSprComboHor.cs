/*
 * Horizontal filter control with a caption label and a combo box offering three fixed choices
 * keyed -15, 1 and 2, where -15 means no filter. DataBind fills the combo, and
 * PrepareOwnConditions turns the selected key into a single Equal condition, or into no condition
 * for -15. The selected index, not the key, is saved and restored through the base dictionary
 * helpers. Pressing Enter in the combo runs the query.
 */
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Document;
using ZvitData;
using ZvitInterface.RstCommon;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public class UCSprComboHor : UCSettingsBase
    {
        private const string SETK_PDVSTT = "PDVSTT"; // Признак плательщика НДС по контрагенту

        public string SprName
        {
            get; set;
        }

        public string SprField
        {
            get; set;
        }

        public UCSprComboHor()
        {
            InitializeComponent();
            uceSprSelect.ValueChanged += new EventHandler(uceSprSelect_ValueChanged);
            uceSprSelect.KeyDown += new KeyEventHandler(udte_KeyDown);
        }

        private void uceSprSelect_ValueChanged(object sender, EventArgs e)
        {
            ViewUpdated();
        }

        public override void SaveOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            // Stores the index, which stays valid only while DataBind adds the same items in the
            // same order. With no selection the index is saved as "-1".
            AddParam(cfg, SETK_PDVSTT, uceSprSelect.SelectedIndex.ToString());
        }

        public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            // A missing or empty value selects the first item, and a non-numeric value makes
            // int.Parse throw.
            string val = GetParam(cfg, SETK_PDVSTT);
            if (String.IsNullOrEmpty(val))
            {
                uceSprSelect.SelectedIndex = 0;
            }
            else
            {
                uceSprSelect.SelectedIndex = int.Parse(val);
            }
        }

        protected override List<Condition> PrepareOwnConditions()
        {
            // No condition is produced when nothing is selected or the -15 item is chosen. The
            // name is filled in later from ConditionName by AddOwnConditions.
            if (GetValue() == null) { return null; }
            return new List<Condition>()
            {
                new Condition()
                {
                    DataType = typeof(System.Int16),
                    Type = ConditionType.Equal,
                    Value = GetValue()
                }
            };
        }

        /// <summary>
        /// Attached in the constructor; pressing Enter runs the provider's query.
        /// </summary>
        private void udte_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Execute();
            }
        }

        /// <summary>
        /// Clears and rebuilds the items on each call, then selects the first item, whose key is
        /// -15.
        /// </summary>
        public override void DataBind()
        {
            Dictionary<int, string> stsPDVSTT = new Dictionary<int, string>();
            stsPDVSTT.Add(-15, "Всі");
            stsPDVSTT.Add(1, "Платники ПДВ");
            stsPDVSTT.Add(2, "Не платники ПДВ");
            uceSprSelect.Items.Clear();
            foreach (KeyValuePair<int, string> kvp in stsPDVSTT)
            {
                ValueListItem item = new ValueListItem(kvp.Key, kvp.Value);
                uceSprSelect.Items.Add(item);
            }
            uceSprSelect.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the selected item's key. It returns null when no item is selected, when the key
        /// is -15, or when the key cannot be converted to int.
        /// </summary>
        public object GetValue()
        {
            if (uceSprSelect.SelectedItem != null)
            {
                try
                {
                    if (Convert.ToInt32(uceSprSelect.SelectedItem.DataValue) == -15) { return null; }
                }
                catch { return null; }
                return uceSprSelect.SelectedItem.DataValue;
            }
            return null;
        }

        /// <summary>
        /// Attached in InitializeComponent, alongside udte_KeyDown from the constructor; Delete or
        /// Backspace clears the combo's value.
        /// </summary>
        private void uceSprSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                this.uceSprSelect.Value = null;
            }
        }

        /// <summary>
        /// The caption text is stored in the label rather than in the base property.
        /// </summary>
        public override string Caption
        {
            get
            {
                return lblCpt.Text;
            }
            set
            {
                lblCpt.Text = value;
            }
        }

        /// <summary>
        /// Selects the first item, which after DataBind is the -15 one. It does nothing before any
        /// items exist.
        /// </summary>
        public override void Clear()
        {
            if (uceSprSelect.Items.Count > 0)
            {
                uceSprSelect.SelectedIndex = 0;
            }
        }

        //// Required designer variable.
        private System.ComponentModel.IContainer components = null;

        //// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.lblCpt = new Infragistics.Win.Misc.UltraLabel();
            this.uceSprSelect = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uceSprSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCpt
            // 
            appearance1.TextVAlignAsString = "Top";
            this.lblCpt.Appearance = appearance1;
            this.lblCpt.Location = new System.Drawing.Point(0, 3);
            this.lblCpt.Name = "lblCpt";
            this.lblCpt.Size = new System.Drawing.Size(86, 35);
            this.lblCpt.TabIndex = 0;
            this.lblCpt.Text = "Cpt";
            // 
            // uceSprSelect
            // 
            this.uceSprSelect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.uceSprSelect.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uceSprSelect.Location = new System.Drawing.Point(115, 3);
            this.uceSprSelect.Name = "uceSprSelect";
            this.uceSprSelect.Size = new System.Drawing.Size(135, 21);
            this.uceSprSelect.TabIndex = 1;
            this.uceSprSelect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uceSprSelect_KeyDown);
            // 
            // UCSprComboHor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblCpt);
            this.Controls.Add(this.uceSprSelect);
            this.Name = "UCSprComboHor";
            this.Size = new System.Drawing.Size(252, 35);
            ((System.ComponentModel.ISupportInitialize)(this.uceSprSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lblCpt;
        private UltraComboEditor uceSprSelect;
    }
}
