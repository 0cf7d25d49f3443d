/*
 * A date-range filter control with a start editor (udte1) and an end editor (udte2). Leaving an
 * editor or pressing Enter keeps start no later than end, then raises ViewUpdated. Pressing Enter
 * also runs Execute. Each filled bound becomes one condition for the query. Both bounds are saved
 * as DATE_FORMAT text, or as null when empty, and parsed back on restore.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitDocFlowInterface.Rst;
using ZvitInterface.RstCommon;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCDTE2 : UCSettingsBase
    {
        /// <summary>
        /// These keys are fixed and do not include ConditionName.
        /// </summary>
        private const string SETK_START = "START";
        private const string SETK_END = "END";

        public UCDTE2()
        {
            this.InitializeComponent();
            this.udte1.Leave += this.udte_Leave;
            this.udte2.Leave += this.udte_Leave;
            this.udte1.KeyDown += this.udte_KeyDown;
            this.udte2.KeyDown += this.udte_KeyDown;
        }

        void udte_Leave(object sender, EventArgs e)
        {
            var udte = sender as UltraDateTimeEditor;
            // Text that still holds '_' means the date is only partly typed, so correction and
            // ViewUpdated are skipped.
            if (udte != null && udte.Text.Contains("_"))
            {
                return;
            }
            // The editor just left is the one whose date wins when the range is reversed.
            this.CorrectValues(sender == this.udte1);
        }

        private void CorrectValues(bool lBound)
        {
            // For example, start 10.05 and end 03.05: leaving the start editor moves the end to
            // 10.05, and leaving the end editor moves the start to 03.05. If the preferred bound
            // is empty, the else branch copies the end onto the start.
            if (this.udte1.DateTime > this.udte2.DateTime)
            {
                if (lBound && this.udte1.Value != null)
                {
                    this.udte2.DateTime = this.udte1.DateTime;
                }
                else if (this.udte2.Value != null)
                {
                    this.udte1.DateTime = this.udte2.DateTime;
                }
            }
            this.ViewUpdated();
        }

        protected override List<Condition> PrepareOwnConditions()
        {
            var rst = new List<Condition>();
            if (this.udte1.Value != null)
            {
                rst.Add(new Condition
                {
                    DataType = typeof(DateTime),
                    Type = ConditionType.GreaterThanEqual,
                    Value = this.udte1.DateTime
                });
            }
            if (this.udte2.Value != null)
            {
                rst.Add(new Condition
                {
                    DataType = typeof(DateTime),
                    Type = ConditionType.LessThan,
                    Value = this.udte2.DateTime.AddDays(1)
                });
            }
            return rst;
        }

        public override void SaveOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            // An empty editor, or one at DateTime.MinValue, is saved as null, and restore treats
            // that as empty through IsNullOrEmpty.
            this.AddParam(cfg, SETK_START, this.udte1.Value == null || this.udte1.DateTime == DateTime.MinValue ? null : this.udte1.DateTime.ToString(DATE_FORMAT));
            this.AddParam(cfg, SETK_END, this.udte2.Value == null || this.udte2.DateTime == DateTime.MinValue ? null : this.udte2.DateTime.ToString(DATE_FORMAT));
        }

        public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            var v = this.GetParam(cfg, SETK_START);
            if (string.IsNullOrEmpty(v))
            {
                this.udte1.Value = null;
            }
            else
            {
                this.udte1.Value = ParseDate(v); 
            }

            v = this.GetParam(cfg, SETK_END);
            if (string.IsNullOrEmpty(v))
            {
                this.udte2.Value = null;
            }
            else
            {
                this.udte2.Value = ParseDate(v);
            }
        }

        private void udte_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Correction runs before Execute so the query sees the fixed range.
                this.CorrectValues(this.udte1.Focused);
                this.Execute();
            }
        }

        public override void Clear()
        {
            this.udte1.Value = null;
            this.udte2.Value = null;
            // Runs the same path as leaving each editor, so the view update fires unless the
            // editor text holds '_'.
            this.udte_Leave(this.udte1, null);
            this.udte_Leave(this.udte2, null);
        }


        /// <summary>
        /// Заголовок
        /// </summary>
        public override string Caption
        {
            get
            {
                return this.lblCpt.Text;
            }

            set
            {
                this.lblCpt.Text = value;
            }
        }

        public void SetFormat(DFCondFieldType filedType)
        {
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Layout can run before InitializeComponent has created the editors.
            if (this.udte1 == null)
            {
                return;
            }
            // Centres the dash label in the gap between the editors and vertically against udte1.
            // With the designer sizes, (134 + 201 − 15) / 2 = 160, and 32 + (24 − 30) / 2 = 29.
            var p = new System.Drawing.Point((this.udte1.Bounds.Right + this.udte2.Bounds.Left - this.ultraLabel1.Width) / 2, this.udte1.Location.Y + (this.udte1.Height - this.ultraLabel1.Height) / 2);
            this.ultraLabel1.Location = p;
            // Keeps the dash above the editors if they overlap it.
            this.ultraLabel1.BringToFront();
        }
    }
}
