/*
 * Shows a modal group-replacement dialog and returns what the user chose in a Change1DFInfo. Each
 * of the two static entry points builds a form, sets perDate and charCode, sets which check boxes
 * are enabled, then calls ShowDialog. On OK it copies the value of each checked editor, the four
 * flags and the selection type into the result. Each check box's CheckedChanged handler enables
 * its paired editor. Load puts a default into the empty income-code box, and its "..." button can
 * replace that code through a lookup.
 */
namespace EvreTix.Doc
{
    using Common.UI;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinMaskedEdit;
    using ZvitClientInterface.Client;
    using ZvitInterface;
    using Infragistics.Shared;

    public class Form1DFChangeA31A5 : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Used as both date bounds of the lookup in utxtOD_EditorButtonClick, so it must be set
        /// before the dialog is shown.
        /// </summary>
        private DateTime perDate;
        /// <summary>
        /// Read in Form1DFChangeA31A5_Load to choose the default code; it is assigned before
        /// ShowDialog, which is when Load runs.
        /// </summary>
        private string charCode;
        private IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private UltraCheckEditor uchSum;
        private UltraCheckEditor uchOD;
        private UltraTextEditor utxtOD;
        private UltraMaskedEdit umeSum;
        private UltraCheckEditor uchO;
        private UltraComboEditor uceO;
        private UltraOptionSet uosSelType;
        private UltraMaskedEdit umeSumPay;
        private UltraCheckEditor uchSumPay;

        public Form1DFChangeA31A5()
        {
            this.InitializeComponent();

            // Only btnCancel gets the custom style, and only when the interop mode is not
            // ComConnector.
            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.ComConnector)
                CustomControls.SetButtonsStyle(new[] {this.btnCancel});

            // uchO starts unchecked, so this leaves the combo disabled until the box is ticked.
            this.uceO.Enabled = this.uchO.Checked;
        }

        /// <summary>
        /// Вызвать форму
        /// </summary>
        public static bool CallForm1DFChangeA31A5(DateTime perDate, string charCode, out Change1DFInfo info,
                                                  bool bZvitna)
        {
            // Assigned before the dialog, so the out value is never null; on Cancel every field
            // keeps its default (nulls and false).
            info = new Change1DFInfo();
            using (Form1DFChangeA31A5 form = new Form1DFChangeA31A5())
            {
                form.perDate = perDate;
                form.charCode = charCode;
                // -1 matches the blank first item of uceO; if uchO is ticked and the blank is
                // left, OVal comes back as -1.
                form.uceO.Value = -1;

                // In this mode the O option is locked off, so OVal stays null and bOVal false.
                if (bZvitna)
                {
                    form.uchO.Enabled = false;
                    form.uchO.Checked = false;
                    form.uceO.Enabled = false;
                }

                DialogResult res = form.ShowDialog();
                if (res == DialogResult.OK)
                {
                    if (form.uchSum.Checked)
                        info.Sum = form.umeSum.Value != DBNull.Value ? Convert.ToDouble(form.umeSum.Value??0) : (double?)null;

                    if (form.uchSumPay.Checked)
                        info.SumPay = form.umeSumPay.Value != DBNull.Value ? Convert.ToDouble(form.umeSumPay.Value??0) : (double?)null;

                    if (form.uchOD.Checked)
                        info.ODVal =Convert.ToInt32(form.utxtOD.Text);

                    if (form.uchO.Checked)
                        info.OVal = Convert.ToInt32(form.uceO.Value);

                    // The flags are set whether or not a value was read, so the caller can tell
                    // "not chosen" from "chosen but empty".
                    info.bSum = form.uchSum.Checked;
                    info.bSumPay = form.uchSumPay.Checked;
                    info.bODVal = form.uchOD.Checked;
                    info.bOVal = form.uchO.Checked;
                    // The option set holds 0 or 1 and starts at index 0, so a value is always
                    // present for the cast.
                    info.SelectType = (CheckSelectedType)Convert.ToInt32(form.uosSelType.Value);

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Variant in which only the O option can be used: the sum, paid sum and income-code boxes
        /// are unchecked and disabled. O is enabled and pre-checked only when bZvitna is false.
        /// </summary>
        public static bool CallFormEsv1DFR3Change(DateTime perDate, string charCode, out Change1DFInfo info,
                                                  bool bZvitna)
        {
            info = new Change1DFInfo();
            using (Form1DFChangeA31A5 form = new Form1DFChangeA31A5())
            {
                form.perDate = perDate;
                form.charCode = charCode;
                form.uceO.Value = -1;

                form.uchO.Enabled = false;

                form.uchSum.Checked = false;
                form.uchSum.Enabled = false;

                form.uchSumPay.Checked = false;
                form.uchSumPay.Enabled = false;

                form.uchOD.Checked = false;
                form.uchOD.Enabled = false;

                form.uchO.Checked = false;
                form.uceO.Enabled = false;

                form.umeSum.Enabled = false;
                form.utxtOD.Enabled = false;

                if (!bZvitna)
                {
                    // Checking uchO also fires uchO_CheckedChanged, which enables uceO; the next
                    // line sets it directly as well.
                    form.uchO.Enabled = true;
                    form.uchO.Checked = true;
                    form.uceO.Enabled = true;
                }

                DialogResult res = form.ShowDialog();
                if (res == DialogResult.OK)
                {
                    // The boxes for these three branches are unchecked and disabled in this
                    // variant, so normally only OVal, the flags and SelectType are filled.
                    if (form.uchSum.Checked)
                        info.Sum = form.umeSum.Value != DBNull.Value ? Convert.ToDouble(form.umeSum.Value??0) : (double?)null;

                    if (form.uchSumPay.Checked)
                        info.SumPay = form.umeSumPay.Value != DBNull.Value ? Convert.ToDouble(form.umeSumPay.Value??0) : (double?)null;

                    if (form.uchOD.Checked)
                        info.ODVal = Convert.ToInt32(form.utxtOD.Text);

                    if (form.uchO.Checked)
                        info.OVal = Convert.ToInt32(form.uceO.Value);

                    info.bSum = form.uchSum.Checked;
                    info.bSumPay = form.uchSumPay.Checked;
                    info.bODVal = form.uchOD.Checked;
                    info.bOVal = form.uchO.Checked;
                    info.SelectType = (CheckSelectedType)Convert.ToInt32(form.uosSelType.Value);

                    return true;
                }

                return false;
            }
        }

        #region Обработчики событий методов

        /// <summary>
        /// Each check box handler enables its paired editor to match the check state, so a value
        /// can only be typed when its box is ticked.
        /// </summary>
        private void ultraCheckEditor1_CheckedChanged(object sender, EventArgs e)
        {
            this.umeSum.Enabled = this.uchSum.Checked;
        }

        private void umeSumPay_CheckedChanged(object sender, EventArgs e)
        {
            this.umeSumPay.Enabled = this.uchSumPay.Checked;
        }

        private void ultraCheckEditor2_CheckedChanged(object sender, EventArgs e)
        {
            this.utxtOD.Enabled = this.uchOD.Checked;
        }

        private void uchO_CheckedChanged(object sender, EventArgs e)
        {
            this.uceO.Enabled = this.uchO.Checked;
        }

        #endregion

        #region Протекание событий компонента

        private void utxtOD_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // The key matches the "..." button added to utxtOD in InitializeComponent.
            if (e.Button.Key == "btnShow")
            {
                // Looks up the current code, using perDate as both the start and the end of the
                // period.
                var record = FormZvitSpr.GetRecord("HBDohod", this.utxtOD.Text, this.perDate, this.perDate, null);
                // NUM is copied only when the returned record holds more than one entry; otherwise
                // the text stays as it was.
                if (record.Count > 1)
                {
                    this.utxtOD.Text = record["NUM"].ToString();
                }
            }
        }

        private void Form1DFChangeA31A5_Load(object sender, EventArgs e)
        {
            // Only an empty box is filled: charCode J0500102 gets 1 and any other code gets 101.
            if (string.IsNullOrEmpty(this.utxtOD.Text))
            {
                if (this.charCode == "J0500102")
                    this.utxtOD.Text = "1";
                else
                    this.utxtOD.Text = "101";
            }
        }

        #endregion

        #region Обработчики событий формы

        private void Form1DFChangeA31A5_Resize(object sender, EventArgs e)
        {
            // Repaints the whole form after each resize.
            this.Invalidate();
        }

        #endregion

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so it stays null and only base.Dispose
            // runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("btnShow");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.uchSum = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchOD = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtOD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.umeSum = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.uchO = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceO = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uosSelType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.umeSumPay = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.uchSumPay = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uchSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchOD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosSelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchSumPay)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(351, 187);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Скасувати";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(270, 187);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            // 
            // uchSum
            // 
            this.uchSum.Location = new System.Drawing.Point(11, 68);
            this.uchSum.Name = "uchSum";
            this.uchSum.Size = new System.Drawing.Size(252, 20);
            this.uchSum.TabIndex = 0;
            this.uchSum.Text = "Сума нарахованого доходу:";
            this.uchSum.CheckedChanged += new System.EventHandler(this.ultraCheckEditor1_CheckedChanged);
            // 
            // uchOD
            // 
            this.uchOD.Location = new System.Drawing.Point(11, 120);
            this.uchOD.Name = "uchOD";
            this.uchOD.Size = new System.Drawing.Size(251, 20);
            this.uchOD.TabIndex = 2;
            this.uchOD.Text = "Ознака доходу (ОД):";
            this.uchOD.CheckedChanged += new System.EventHandler(this.ultraCheckEditor2_CheckedChanged);
            // 
            // utxtOD
            // 
            this.utxtOD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            editorButton1.Key = "btnShow";
            editorButton1.Text = "...";
            this.utxtOD.ButtonsRight.Add(editorButton1);
            this.utxtOD.Enabled = false;
            this.utxtOD.Location = new System.Drawing.Point(268, 119);
            this.utxtOD.Name = "utxtOD";
            this.utxtOD.ReadOnly = true;
            this.utxtOD.Size = new System.Drawing.Size(158, 21);
            this.utxtOD.TabIndex = 3;
            this.utxtOD.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtOD_EditorButtonClick);
            // 
            // umeSum
            // 
            this.umeSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.TextHAlignAsString = "Right";
            this.umeSum.Appearance = appearance13;
            this.umeSum.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeSum.InputMask = "{double:-15.2}";
            this.umeSum.PromptChar = ' ';
            this.umeSum.FormatString = "0.00";
            this.umeSum.Enabled = false;
            this.umeSum.Location = new System.Drawing.Point(268, 68);
            this.umeSum.Name = "umeSum";
            this.umeSum.NonAutoSizeHeight = 20;
            this.umeSum.Size = new System.Drawing.Size(158, 20);
            this.umeSum.TabIndex = 1;
            // 
            // uchO
            // 
            this.uchO.Location = new System.Drawing.Point(11, 146);
            this.uchO.Name = "uchO";
            this.uchO.Size = new System.Drawing.Size(252, 20);
            this.uchO.TabIndex = 6;
            this.uchO.Text = "Ознака (0,1)";
            this.uchO.CheckedChanged += new System.EventHandler(this.uchO_CheckedChanged);
            // 
            // uceO
            // 
            this.uceO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceO.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = ((short)(-1));
            valueListItem1.DisplayText = " ";
            valueListItem2.DataValue = ((short)(0));
            valueListItem2.DisplayText = "0";
            valueListItem3.DataValue = ((short)(1));
            valueListItem3.DisplayText = "1";
            this.uceO.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uceO.Location = new System.Drawing.Point(268, 146);
            this.uceO.Name = "uceO";
            this.uceO.Size = new System.Drawing.Size(158, 21);
            this.uceO.TabIndex = 8;
            // 
            // uosSelType
            // 
            this.uosSelType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosSelType.CheckedIndex = 0;
            valueListItem4.DataValue = 0;
            valueListItem4.DisplayText = "по всім записам";
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "лише по виділеним записам";
            this.uosSelType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.uosSelType.ItemSpacingVertical = 5;
            this.uosSelType.Location = new System.Drawing.Point(12, 12);
            this.uosSelType.Name = "uosSelType";
            this.uosSelType.Size = new System.Drawing.Size(265, 50);
            this.uosSelType.TabIndex = 9;
            this.uosSelType.Text = "по всім записам";
            // 
            // umeSumPay
            // 
            this.umeSumPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.TextHAlignAsString = "Right";
            this.umeSumPay.Appearance = appearance1;
            this.umeSumPay.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeSumPay.Enabled = false;
            this.umeSumPay.InputMask = "{double:-15.2}";
            this.umeSumPay.PromptChar = ' ';
            this.umeSumPay.FormatString = "0.00";
            this.umeSumPay.Location = new System.Drawing.Point(268, 94);
            this.umeSumPay.Name = "umeSumPay";
            this.umeSumPay.NonAutoSizeHeight = 20;
            this.umeSumPay.Size = new System.Drawing.Size(158, 20);
            this.umeSumPay.TabIndex = 11;
            // 
            // uchSumPay
            // 
            this.uchSumPay.Location = new System.Drawing.Point(11, 94);
            this.uchSumPay.Name = "uchSumPay";
            this.uchSumPay.Size = new System.Drawing.Size(253, 20);
            this.uchSumPay.TabIndex = 10;
            this.uchSumPay.Text = "Сума виплаченого доходу:";
            this.uchSumPay.CheckedChanged += new System.EventHandler(this.umeSumPay_CheckedChanged);
            // 
            // Form1DFChangeA31A5
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(438, 222);
            this.Controls.Add(this.umeSumPay);
            this.Controls.Add(this.uchSumPay);
            this.Controls.Add(this.uosSelType);
            this.Controls.Add(this.uceO);
            this.Controls.Add(this.uchO);
            this.Controls.Add(this.umeSum);
            this.Controls.Add(this.utxtOD);
            this.Controls.Add(this.uchOD);
            this.Controls.Add(this.uchSum);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(454, 261);
            this.MinimizeBox = false;
            this.Name = "Form1DFChangeA31A5";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Групова заміна даних";
            this.Load += new System.EventHandler(this.Form1DFChangeA31A5_Load);
            this.Resize += new System.EventHandler(this.Form1DFChangeA31A5_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.uchSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchOD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosSelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchSumPay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion    
        #endregion
    }

    /// <summary>
    /// Класс для хранения информации для замены в 1ДФ
    /// </summary>
    public class Change1DFInfo
    {
        /// <summary>
        /// Filled from the option set value (0 or 1). Each nullable value below is set only when
        /// its matching b-flag is true.
        /// </summary>
        public CheckSelectedType SelectType { get; set; }

        /// <summary>
        /// Сумма нарахованого доходу
        /// </summary>
        public double? Sum { get; set; }

        /// <summary>
        /// Сумма виплаченого доходу
        /// </summary>
        public double? SumPay { get; set; }

        /// <summary>
        /// Ознака доходу
        /// </summary>
        public int? ODVal { get; set; }


        /// <summary>
        /// Ознака (0 и 1)
        /// </summary>
        public int? OVal { get; set; }

        /// <summary>
        /// Проставлять ли Сумму
        /// </summary>
        public bool bSum { get; set; }

        /// <summary>
        /// Проставлять ли Сумму
        /// </summary>
        public bool bSumPay { get; set; }

        /// <summary>
        /// Проставлять ли ОД
        /// </summary>
        public bool bODVal { get; set; }

        /// <summary>
        /// Проставлять ли 0
        /// </summary>
        public bool bOVal { get; set; }
    }
}
