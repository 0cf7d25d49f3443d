/*
 * Shows a modal dialog where the user picks three periods for a consolidation request: a start
 * period, an end period and the consolidated report's period. Each choice is written straight into
 * the shared ConsolidationProperty. Run builds the form, shows it and returns true only when the
 * dialog closes with OK. The property object is edited in place as the dialog runs, so the
 * caller's instance already holds any selections even after Cancel. Init builds one period-combo
 * helper per row, then the start-period handler forces the end and report rows onto the start
 * period's type. A re-entrancy counter keeps handlers quiet while combos are rebuilt in code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;
using Common.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace ZvitCorpGUI.Consolidate
{
    public class FormSelectPeriod : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Re-entrancy counter: any nonzero value makes all three ValueChanged handlers return at
        /// once, so combos refilled by code don't write into consProp or cascade into each other.
        /// </summary>
        private int _LockRefresh = 0;
        private EvreTix.PerComboInfragistics _PerComboBeg;
        private EvreTix.PerComboInfragistics _PerComboEnd;
        private EvreTix.PerComboInfragistics _PerCombo;
        /// <summary>
        /// Same instance the caller passed in; the handlers and Init write selected types and dates
        /// back into it.
        /// </summary>
        public ConsolidationProperty consProp;

        private IContainer components;
        private SimpleButton ubtnCancel;
        private SimpleButton ubtnSelect;
        private UltraComboEditor uCEdPer;
        private UltraLabel uLabelPeriod;
        private UltraComboEditor uCEdPerYear;
        private UltraComboEditor uCEdPerEnd;
        private UltraLabel uLabelPeriodEnd;
        private UltraComboEditor uCEdPerYearEnd;
        private UltraComboEditor uCEdPerBeg;
        private UltraLabel uLabelPeriodBeg;
        private UltraComboEditor uCEdPerYearBeg;

        public FormSelectPeriod(ConsolidationProperty cp)
        {
            InitializeComponent();

            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.Default)
            {
                CustomControls.SetButtonsStyle(ubtnCancel); 
            }

            // Handlers are attached before Init runs, so the lock counter, not subscription order,
            // is what keeps Init's combo filling from reaching them.
            uCEdPerBeg.ValueChanged += new EventHandler(uCEdPerBeg_ValueChanged);
            uCEdPerEnd.ValueChanged += new EventHandler(uCEdPerEnd_ValueChanged);
            uCEdPer.ValueChanged += new EventHandler(uCEdPer_ValueChanged);

            consProp = cp;

            Init();
        }

        /// <summary>
        /// The using block disposes the form on both outcomes; only the Select button's
        /// DialogResult.OK yields true.
        /// </summary>
        public static bool Run(ConsolidationProperty cp)
        {
            bool retVal = false;

            using (FormSelectPeriod frm = new FormSelectPeriod(cp))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    retVal = true;
                }
            }

            return retVal;
        }
        /// <summary>
        /// Выбрать - инициализация
        /// </summary>
        private void Init()
        {
            // If filling a combo raises ValueChanged, the start handler would otherwise read
            // _PerComboEnd and _PerCombo before they are created.
            _LockRefresh++;
            try
            {
                _PerComboBeg = new EvreTix.PerComboInfragistics();
                if (consProp.SrcBegPerDate != null)
                {
                    _PerComboBeg.InitCombos(consProp.SrcBegPerDate.Value,
                        consProp.SrcBegPerType.Value, uCEdPerBeg, uCEdPerYearBeg, false);
                }
                else
                {
                    // With no stored start period, the start row opens on the report period and
                    // type, and the result is copied back so consProp has a start value
                    // afterwards.
                    _PerComboBeg.InitCombos(consProp.PerDate.Value,
                        consProp.PerType.Value, uCEdPerBeg, uCEdPerYearBeg, false);
                    consProp.SrcBegPerType = _PerComboBeg.PerType;
                    consProp.SrcBegPerDate = _PerComboBeg.PerDate;
                }
                uCEdPerBeg.MaxDropDownItems = uCEdPerBeg.Items.Count;
                _PerComboBeg.ColorPerCombo(uCEdPerBeg);

                _PerComboEnd = new EvreTix.PerComboInfragistics();
                if (consProp.SrcEndPerDate != null)
                {
                    // The end row always takes the start row's type and is limited to that single
                    // type by the list argument.
                    _PerComboEnd.InitCombos(consProp.SrcEndPerDate.Value,
                        _PerComboBeg.PerType, uCEdPerEnd, uCEdPerYearEnd, new List<EPeriodType> { _PerComboBeg.PerType });
                }
                else
                {
                    _PerComboEnd.InitCombos(_PerComboBeg.PerDate,
                        _PerComboBeg.PerType, uCEdPerEnd, uCEdPerYearEnd, new List<EPeriodType> { _PerComboBeg.PerType });
                    consProp.SrcEndPerType = _PerComboEnd.PerType;
                    consProp.SrcEndPerDate = _PerComboEnd.PerDate;
                }
                uCEdPerEnd.MaxDropDownItems = uCEdPerEnd.Items.Count;
                _PerComboEnd.ColorPerCombo(uCEdPerEnd);

                _PerCombo = new EvreTix.PerComboInfragistics();
                if (consProp.PerDate != null)
                {
                    _PerCombo.InitCombos(consProp.PerDate.Value,
                        _PerComboBeg.PerType, uCEdPer, uCEdPerYear, new List<EPeriodType> { _PerComboBeg.PerType });
                }
                else
                {
                    _PerCombo.InitCombos(_PerComboBeg.PerDate,
                        _PerComboBeg.PerType, uCEdPer, uCEdPerYear, new List<EPeriodType> { _PerComboBeg.PerType });
                    consProp.PerType = _PerCombo.PerType;
                    consProp.PerDate = _PerCombo.PerDate;
                }
                uCEdPer.MaxDropDownItems = uCEdPer.Items.Count;
                _PerCombo.ColorPerCombo(uCEdPer);
            }
            finally
            {
                _LockRefresh--;
            }

            // Runs once the lock is released so the start selection reaches consProp; sender and e
            // are unused, so null is passed.
            uCEdPerBeg_ValueChanged(null, null);
        }

        private void uCEdPerBeg_ValueChanged(object sender, EventArgs e)
        {
            if (_LockRefresh != 0) return;
            try
            {
                _LockRefresh++;
                consProp.SrcBegPerType = _PerComboBeg.PerType;
                consProp.SrcBegPerDate = _PerComboBeg.PerDate;
                // The end row is rebuilt only on a type mismatch, so an end date the user picked
                // survives when the start type is unchanged. Example: start type changes from A to
                // B, end is still A, so the end row is rebuilt on the start date with B as its
                // only type, and consProp's end values are overwritten.
                if (_PerComboBeg.PerType != _PerComboEnd.PerType)
                {
                    _PerComboEnd.InitCombos(_PerComboBeg.PerDate,
                        _PerComboBeg.PerType, uCEdPerEnd, uCEdPerYearEnd, new List<EPeriodType> { _PerComboBeg.PerType });
                    _PerComboEnd.ColorPerCombo(uCEdPerEnd);
                    consProp.SrcEndPerType = _PerComboEnd.PerType;
                    consProp.SrcEndPerDate = _PerComboEnd.PerDate;
                }
                // Recomputed on every call because a rebuild can change the item count; the
                // drop-down then lists every item without scrolling.
                uCEdPerEnd.MaxDropDownItems = uCEdPerEnd.Items.Count;

                // Same type-alignment rule as for the end row, applied to the report-period row.
                if (_PerComboBeg.PerType != _PerCombo.PerType)
                {
                    _PerCombo.InitCombos(_PerComboBeg.PerDate,
                        _PerComboBeg.PerType, uCEdPer, uCEdPerYear, new List<EPeriodType> { _PerComboBeg.PerType });
                    _PerCombo.ColorPerCombo(uCEdPer);
                    consProp.PerType = _PerCombo.PerType;
                    consProp.PerDate = _PerCombo.PerDate;
                }
                uCEdPer.MaxDropDownItems = uCEdPer.Items.Count;
            }
            finally
            {
                _LockRefresh--;
            }
        }

        /// <summary>
        /// The end and report handlers only copy their helper's current type and date into
        /// consProp; they never rebuild the other rows.
        /// </summary>
        private void uCEdPerEnd_ValueChanged(object sender, EventArgs e)
        {
            if (_LockRefresh != 0) return;
            consProp.SrcEndPerType = _PerComboEnd.PerType;
            consProp.SrcEndPerDate = _PerComboEnd.PerDate;
        }

        private void uCEdPer_ValueChanged(object sender, EventArgs e)
        {
            if (_LockRefresh != 0) return;
            consProp.PerType = _PerCombo.PerType;
            consProp.PerDate = _PerCombo.PerDate;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three rows, each pairing a period combo with a year combo. Select carries
        /// DialogResult.OK and is the AcceptButton, Cancel carries DialogResult.Cancel and is the
        /// CancelButton, which is what Run tests.
        /// </summary>
        private void InitializeComponent()
        {
            this.ubtnCancel = new SimpleButton();
            this.ubtnSelect = new SimpleButton();
            this.uCEdPer = new UltraComboEditor();
            this.uLabelPeriod = new UltraLabel();
            this.uCEdPerYear = new UltraComboEditor();
            this.uCEdPerEnd = new UltraComboEditor();
            this.uLabelPeriodEnd = new UltraLabel();
            this.uCEdPerYearEnd = new UltraComboEditor();
            this.uCEdPerBeg = new UltraComboEditor();
            this.uLabelPeriodBeg = new UltraLabel();
            this.uCEdPerYearBeg = new UltraComboEditor();
            ((ISupportInitialize)(this.uCEdPer)).BeginInit();
            ((ISupportInitialize)(this.uCEdPerYear)).BeginInit();
            ((ISupportInitialize)(this.uCEdPerEnd)).BeginInit();
            ((ISupportInitialize)(this.uCEdPerYearEnd)).BeginInit();
            ((ISupportInitialize)(this.uCEdPerBeg)).BeginInit();
            ((ISupportInitialize)(this.uCEdPerYearBeg)).BeginInit();
            this.SuspendLayout();
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.ShowFocusRectangle = DefaultBoolean.False;
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new Point(291, 177);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new Size(75, 24);
            this.ubtnCancel.TabIndex = 5;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnSelect
            // 
            this.ubtnSelect.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ubtnSelect.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ubtnSelect.Appearance.Options.UseFont = true;
            this.ubtnSelect.ShowFocusRectangle = DefaultBoolean.False;
            this.ubtnSelect.DialogResult = DialogResult.OK;
            this.ubtnSelect.Location = new Point(210, 177);
            this.ubtnSelect.Name = "ubtnSelect";
            this.ubtnSelect.Size = new Size(75, 24);
            this.ubtnSelect.TabIndex = 4;
            this.ubtnSelect.Text = "Вибрати";
            // 
            // uCEdPer
            // 
            this.uCEdPer.DropDownStyle = DropDownStyle.DropDown;
            this.uCEdPer.Location = new Point(192, 62);
            this.uCEdPer.Name = "uCEdPer";
            this.uCEdPer.Size = new Size(105, 21);
            this.uCEdPer.TabIndex = 32;
            // 
            // uLabelPeriod
            // 
            this.uLabelPeriod.AutoSize = true;
            this.uLabelPeriod.Location = new Point(12, 66);
            this.uLabelPeriod.Name = "uLabelPeriod";
            this.uLabelPeriod.Size = new Size(168, 14);
            this.uLabelPeriod.TabIndex = 31;
            this.uLabelPeriod.Text = "Період консолідованого звіту  :";
            // 
            // uCEdPerYear
            // 
            this.uCEdPerYear.DropDownStyle = DropDownStyle.DropDown;
            this.uCEdPerYear.Location = new Point(303, 62);
            this.uCEdPerYear.Name = "uCEdPerYear";
            this.uCEdPerYear.Size = new Size(65, 21);
            this.uCEdPerYear.TabIndex = 30;
            // 
            // uCEdPerEnd
            // 
            this.uCEdPerEnd.DropDownStyle = DropDownStyle.DropDown;
            this.uCEdPerEnd.Location = new Point(192, 35);
            this.uCEdPerEnd.Name = "uCEdPerEnd";
            this.uCEdPerEnd.Size = new Size(105, 21);
            this.uCEdPerEnd.TabIndex = 29;
            // 
            // uLabelPeriodEnd
            // 
            this.uLabelPeriodEnd.AutoSize = true;
            this.uLabelPeriodEnd.Location = new Point(12, 39);
            this.uLabelPeriodEnd.Name = "uLabelPeriodEnd";
            this.uLabelPeriodEnd.Size = new Size(107, 14);
            this.uLabelPeriodEnd.TabIndex = 28;
            this.uLabelPeriodEnd.Text = "Період закінчення :";
            // 
            // uCEdPerYearEnd
            // 
            this.uCEdPerYearEnd.DropDownStyle = DropDownStyle.DropDown;
            this.uCEdPerYearEnd.Location = new Point(303, 35);
            this.uCEdPerYearEnd.Name = "uCEdPerYearEnd";
            this.uCEdPerYearEnd.Size = new Size(65, 21);
            this.uCEdPerYearEnd.TabIndex = 27;
            // 
            // uCEdPerBeg
            // 
            this.uCEdPerBeg.DropDownStyle = DropDownStyle.DropDown;
            this.uCEdPerBeg.Location = new Point(192, 8);
            this.uCEdPerBeg.Name = "uCEdPerBeg";
            this.uCEdPerBeg.Size = new Size(105, 21);
            this.uCEdPerBeg.TabIndex = 26;
            // 
            // uLabelPeriodBeg
            // 
            this.uLabelPeriodBeg.AutoSize = true;
            this.uLabelPeriodBeg.Location = new Point(12, 12);
            this.uLabelPeriodBeg.Name = "uLabelPeriodBeg";
            this.uLabelPeriodBeg.Size = new Size(91, 14);
            this.uLabelPeriodBeg.TabIndex = 25;
            this.uLabelPeriodBeg.Text = "Період початку :";
            // 
            // uCEdPerYearBeg
            // 
            this.uCEdPerYearBeg.DropDownStyle = DropDownStyle.DropDown;
            this.uCEdPerYearBeg.Location = new Point(303, 8);
            this.uCEdPerYearBeg.Name = "uCEdPerYearBeg";
            this.uCEdPerYearBeg.Size = new Size(65, 21);
            this.uCEdPerYearBeg.TabIndex = 24;
            // 
            // FormSelectPeriod
            // 
            this.AcceptButton = this.ubtnSelect;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new Size(378, 213);
            this.Controls.Add(this.uCEdPer);
            this.Controls.Add(this.uLabelPeriod);
            this.Controls.Add(this.uCEdPerYear);
            this.Controls.Add(this.uCEdPerEnd);
            this.Controls.Add(this.uLabelPeriodEnd);
            this.Controls.Add(this.uCEdPerYearEnd);
            this.Controls.Add(this.uCEdPerBeg);
            this.Controls.Add(this.uLabelPeriodBeg);
            this.Controls.Add(this.uCEdPerYearBeg);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnSelect);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormSelectPeriod";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Період запиту на консолідацію";
            ((ISupportInitialize)(this.uCEdPer)).EndInit();
            ((ISupportInitialize)(this.uCEdPerYear)).EndInit();
            ((ISupportInitialize)(this.uCEdPerEnd)).EndInit();
            ((ISupportInitialize)(this.uCEdPerYearEnd)).EndInit();
            ((ISupportInitialize)(this.uCEdPerBeg)).EndInit();
            ((ISupportInitialize)(this.uCEdPerYearBeg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
