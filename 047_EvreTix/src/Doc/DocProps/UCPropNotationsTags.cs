/*
 * A WinForms user control that, for one card code, shows the history of notations and tags fetched
 * through ObjHelper.GetReps, and lets the user save a new notation or attach a tag. The
 * constructor stores the card code, puts placeholder text in the input box and fills both history
 * boxes. Saving a notation or adding a tag writes through a service and then refills the history.
 * The placeholder is kept by the two focus handlers and the save handler, which all compare
 * against the same literal. OnSizeChanged splits the width between the two columns.
 */
using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using EvreTix.HelperForm;
using ZvitInterface;
using ZvitShared;

namespace EvreTix.Doc.DocProps
{
    public class UCPropNotationsTags : UserControl
    {
        /// <summary>
        /// Raised after a notation is saved, with text such as "note/login/05.03.2024 14:07", that
        /// is, the notation, the user login and the local time in dd.MM.yyyy HH:mm format.
        /// </summary>
        public event Action<string> UpdateNotationEvent;
        private long _cardCode;
        public UCPropNotationsTags(long cardcode)
        {
            InitializeComponent();

            // Outside desktop interop mode, both buttons get the shared custom button style.
            if(Globals.InteropMode != PrgInteropMode.desktop)
            {
                CustomControls.SetButtonsStyle(ubtnAddTag, ubtnSaveNotation);
            }

            _cardCode = cardcode;

            this.rtbNotation.Text = "Введіть примітку...";
            this.rtbNotation.ForeColor = System.Drawing.Color.Gray;
            UpdateHistory();
        }

        /// <summary>
        /// Each row's text is prepended, so the last row returned ends up on top: rows A then B
        /// give "B\nA\n". When there are no notations, the tag text and its heading move into the
        /// left box, so tags show on the left and the right column is left blank.
        /// </summary>
        private void UpdateHistory()
        {
            richTextBox1.Text = richTextBox2.Text = string.Empty;

            foreach (DataRow r in ObjHelper.GetReps.GetNotationHistory(_cardCode).Rows)
            {
                richTextBox1.Text = $"{r["NOTATIONTEXT"]}\n{richTextBox1.Text}";
            }
            foreach(DataRow r in ObjHelper.GetReps.GetTagHistory(_cardCode).Rows)
            {
                richTextBox2.Text = $"{r["TAGTEXT"]}\n{richTextBox2.Text}";
            }

            // An empty tag list also blanks the tag heading, which the left-column swap below
            // relies on.
            if (richTextBox2.Text == string.Empty)
            { ultraLabel3.Text = string.Empty; }
            else { ultraLabel3.Text = "Ярлики"; }

            if(richTextBox1.Text == string.Empty)
            {
                richTextBox1.Text = richTextBox2.Text;
                ultraLabel1.Text = ultraLabel3.Text;

                richTextBox2.Text = string.Empty;
                ultraLabel3.Text = string.Empty;
            }
            else
            {
                ultraLabel1.Text = "Примітки";
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Each column gets half the control's width, so 625 gives 312. Each history panel's
            // height is what is left after its bottom input strip and the header height.
            tableLayout.Width = panel1.Width = this.Width / 2;
            panel2.Height = tableLayout.Height - panel3.Height - ultraLabel1.Height;
            panel5.Height = panel1.Height - panel4.Height - ultraLabel1.Height;

            // Both buttons take a fifth of the input strip's width and the text box takes the
            // rest, so 316 gives 63 and 253.
            ubtnSaveNotation.Width = ubtnAddTag.Width = panel3.Width / 5;
            rtbNotation.Width = panel3.Width - ubtnSaveNotation.Width;
        }

        private void ubtnSaveNotation_Click(object sender, EventArgs e)
        {
            // Empty or whitespace-only input is ignored. The next check stops the placeholder
            // itself from being saved.
            if (rtbNotation.Text == null || rtbNotation.Text == string.Empty || rtbNotation.Text.Trim().Length == 0) { return; }
            if (rtbNotation.Text.Equals("Введіть примітку...")) { return; }
            ObjHelper.GetReps.SetNotationInOpenedDoc(rtbNotation.Text, _cardCode, Globals.UserLogin);
            UpdateHistory();

            // This runs before the text box is cleared below, so the payload carries the saved
            // text.
            UpdateNotationEvent?.Invoke($"{rtbNotation.Text}/{Globals.UserLogin}/{DateTime.Now.ToString("dd.MM.yyyy HH:mm")}");

            rtbNotation.Text = string.Empty;
            // While the box has focus it is left empty for typing. LostFocus restores the
            // placeholder later.
            if (!rtbNotation.Focused)
            {
                rtbNotation.Text = "Введіть примітку...";
                rtbNotation.ForeColor = System.Drawing.Color.Gray;
            }
        }
        private void rtbNotation_LostFocus(object sender, EventArgs e)
        {
            // Together with GotFocus, this swaps between the gray placeholder and empty black
            // input.
            if (rtbNotation.Text.Equals(string.Empty))
            {
                rtbNotation.Text = "Введіть примітку...";
                rtbNotation.ForeColor = System.Drawing.Color.Gray;
            }
        }
        private void rtbNotation_GotFocus(object sender, EventArgs e)
        {
            if (rtbNotation.Text.Equals("Введіть примітку..."))
            {
                rtbNotation.Text = string.Empty;
                rtbNotation.ForeColor = System.Drawing.Color.Black;
            }
        }
        /// <summary>
        /// Cancelling the dialog or confirming with no row selected changes nothing. Otherwise
        /// Item1 of the selected row is applied as a tag to a one-element list holding this card
        /// code, and the history is then reloaded.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            using (var form = new FormHbTag(null, false))
            {
                if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK || form.SelectedRow == null)
                {
                    return;
                }
                MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitDocFlowInterface.Rst.V2.IDFDocsV2>().SetDocHBTag(form.SelectedRow.Item1, new List<long>() { _cardCode }, Globals.UserLogin);
            }
            UpdateHistory();
        }

        #region Void Child
        /// <summary>
        /// Disposes the designer's component container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region .Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel tableLayout;
        public UltraFormattedLinkLabel lblState;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Panel panel1;
        public UltraFormattedLinkLabel ultraFormattedLinkLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private RichTextBox richTextBox1;
        private RichTextBox richTextBox2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private RichTextBox rtbNotation;
        private SimpleButton ubtnSaveNotation;
        private System.Windows.Forms.Panel panel4;
        private SimpleButton ubtnAddTag;
        private System.Windows.Forms.Panel panel5;

        /// <summary>
        /// Builds two left-docked columns. Each has a bold header at the top, a read-only history
        /// box, and a bottom strip with its button, and a 1-pixel divider separates the columns.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            tableLayout = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            ubtnSaveNotation = new DevExpress.XtraEditors.SimpleButton();
            rtbNotation = new System.Windows.Forms.RichTextBox();
            panel2 = new System.Windows.Forms.Panel();
            richTextBox1 = new System.Windows.Forms.RichTextBox();
            lblState = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            panel1 = new System.Windows.Forms.Panel();
            panel5 = new System.Windows.Forms.Panel();
            richTextBox2 = new System.Windows.Forms.RichTextBox();
            panel4 = new System.Windows.Forms.Panel();
            ubtnAddTag = new DevExpress.XtraEditors.SimpleButton();
            ultraFormattedLinkLabel1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            tableLayout.SuspendLayout();
            panel3.SuspendLayout();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            panel5.SuspendLayout();
            panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayout
            // 
            tableLayout.Controls.Add(panel3);
            tableLayout.Controls.Add(panel2);
            tableLayout.Controls.Add(lblState);
            tableLayout.Controls.Add(ultraLabel1);
            tableLayout.Controls.Add(ultraLabel2);
            tableLayout.Dock = System.Windows.Forms.DockStyle.Left;
            tableLayout.Location = new System.Drawing.Point(0, 0);
            tableLayout.Margin = new System.Windows.Forms.Padding(0);
            tableLayout.Name = "tableLayout";
            tableLayout.Size = new System.Drawing.Size(317, 384);
            tableLayout.TabIndex = 6;
            // 
            // panel3
            // 
            panel3.Controls.Add(ubtnSaveNotation);
            panel3.Controls.Add(rtbNotation);
            panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 347);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(316, 37);
            panel3.TabIndex = 10;
            // 
            // ubtnSaveNotation
            // 
            ubtnSaveNotation.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            ubtnSaveNotation.Appearance.Options.UseFont = true;
            ubtnSaveNotation.Dock = System.Windows.Forms.DockStyle.Right;
            ubtnSaveNotation.Location = new System.Drawing.Point(242, 0);
            ubtnSaveNotation.Name = "ubtnSaveNotation";
            ubtnSaveNotation.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            ubtnSaveNotation.Size = new System.Drawing.Size(74, 37);
            ubtnSaveNotation.TabIndex = 1;
            ubtnSaveNotation.Text = "Зберегти примітку";
            ubtnSaveNotation.Click += ubtnSaveNotation_Click;
            // 
            // rtbNotation
            // 
            rtbNotation.Dock = System.Windows.Forms.DockStyle.Left;
            rtbNotation.Location = new System.Drawing.Point(0, 0);
            rtbNotation.Name = "rtbNotation";
            rtbNotation.Size = new System.Drawing.Size(246, 37);
            rtbNotation.TabIndex = 0;
            rtbNotation.Text = "";
            rtbNotation.GotFocus += rtbNotation_GotFocus;
            rtbNotation.LostFocus += rtbNotation_LostFocus;
            // 
            // panel2
            // 
            panel2.Controls.Add(richTextBox1);
            panel2.Dock = System.Windows.Forms.DockStyle.Top;
            panel2.Location = new System.Drawing.Point(0, 32);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(316, 316);
            panel2.TabIndex = 9;
            // 
            // richTextBox1
            // 
            richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            richTextBox1.Location = new System.Drawing.Point(0, 0);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.ReadOnly = true;
            richTextBox1.Size = new System.Drawing.Size(316, 316);
            richTextBox1.TabIndex = 8;
            richTextBox1.Text = "";
            // 
            // lblState
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.WindowText;
            lblState.ActiveLinkAppearance = appearance13;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.FontData.SizeInPoints = 10F;
            appearance10.ForeColor = System.Drawing.SystemColors.WindowText;
            appearance10.TextVAlignAsString = "Top";
            lblState.Appearance = appearance10;
            lblState.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            lblState.Dock = System.Windows.Forms.DockStyle.Fill;
            lblState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            appearance14.ForeColor = System.Drawing.SystemColors.WindowText;
            lblState.LinkAppearance = appearance14;
            lblState.Location = new System.Drawing.Point(0, 32);
            lblState.Margin = new System.Windows.Forms.Padding(0);
            lblState.Name = "lblState";
            lblState.Padding = new System.Drawing.Size(8, 8);
            lblState.Size = new System.Drawing.Size(316, 352);
            lblState.TabIndex = 5;
            lblState.TabStop = true;
            lblState.Value = "";
            appearance15.ForeColor = System.Drawing.SystemColors.WindowText;
            lblState.VisitedLinkAppearance = appearance15;
            // 
            // ultraLabel1
            // 
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.FontData.BoldAsString = "True";
            appearance17.FontData.SizeInPoints = 10F;
            appearance17.TextVAlignAsString = "Middle";
            ultraLabel1.Appearance = appearance17;
            ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            ultraLabel1.Location = new System.Drawing.Point(0, 0);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Padding = new System.Drawing.Size(8, 0);
            ultraLabel1.Size = new System.Drawing.Size(316, 32);
            ultraLabel1.TabIndex = 6;
            ultraLabel1.Text = "Примітки:";
            ultraLabel1.UseAppStyling = false;
            // 
            // ultraLabel2
            // 
            appearance9.BackColor = System.Drawing.Color.FromArgb(221, 222, 223);
            ultraLabel2.Appearance = appearance9;
            ultraLabel2.Dock = System.Windows.Forms.DockStyle.Right;
            ultraLabel2.Location = new System.Drawing.Point(316, 0);
            ultraLabel2.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(1, 384);
            ultraLabel2.TabIndex = 7;
            ultraLabel2.UseAppStyling = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(panel5);
            panel1.Controls.Add(panel4);
            panel1.Controls.Add(ultraFormattedLinkLabel1);
            panel1.Controls.Add(ultraLabel3);
            panel1.Dock = System.Windows.Forms.DockStyle.Left;
            panel1.Location = new System.Drawing.Point(317, 0);
            panel1.Margin = new System.Windows.Forms.Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(308, 384);
            panel1.TabIndex = 7;
            // 
            // panel5
            // 
            panel5.Controls.Add(richTextBox2);
            panel5.Dock = System.Windows.Forms.DockStyle.Top;
            panel5.Location = new System.Drawing.Point(0, 32);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(308, 315);
            panel5.TabIndex = 11;
            // 
            // richTextBox2
            // 
            richTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            richTextBox2.Location = new System.Drawing.Point(0, 0);
            richTextBox2.Name = "richTextBox2";
            richTextBox2.ReadOnly = true;
            richTextBox2.Size = new System.Drawing.Size(308, 315);
            richTextBox2.TabIndex = 9;
            richTextBox2.Text = "";
            // 
            // panel4
            // 
            panel4.Controls.Add(ubtnAddTag);
            panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel4.Location = new System.Drawing.Point(0, 347);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(308, 37);
            panel4.TabIndex = 10;
            // 
            // ubtnAddTag
            // 
            ubtnAddTag.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            ubtnAddTag.Appearance.Options.UseFont = true;
            ubtnAddTag.Dock = System.Windows.Forms.DockStyle.Right;
            ubtnAddTag.Location = new System.Drawing.Point(233, 0);
            ubtnAddTag.Name = "ubtnAddTag";
            ubtnAddTag.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            ubtnAddTag.Size = new System.Drawing.Size(75, 37);
            ubtnAddTag.TabIndex = 0;
            ubtnAddTag.Text = "Додати ярлик";
            ubtnAddTag.Click += ultraButton1_Click;
            // 
            // ultraFormattedLinkLabel1
            // 
            appearance16.ForeColor = System.Drawing.SystemColors.WindowText;
            ultraFormattedLinkLabel1.ActiveLinkAppearance = appearance16;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.FontData.SizeInPoints = 10F;
            appearance7.ForeColor = System.Drawing.SystemColors.WindowText;
            appearance7.TextVAlignAsString = "Top";
            ultraFormattedLinkLabel1.Appearance = appearance7;
            ultraFormattedLinkLabel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraFormattedLinkLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraFormattedLinkLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            appearance8.ForeColor = System.Drawing.SystemColors.WindowText;
            ultraFormattedLinkLabel1.LinkAppearance = appearance8;
            ultraFormattedLinkLabel1.Location = new System.Drawing.Point(0, 32);
            ultraFormattedLinkLabel1.Margin = new System.Windows.Forms.Padding(0);
            ultraFormattedLinkLabel1.Name = "ultraFormattedLinkLabel1";
            ultraFormattedLinkLabel1.Padding = new System.Drawing.Size(8, 8);
            ultraFormattedLinkLabel1.Size = new System.Drawing.Size(308, 352);
            ultraFormattedLinkLabel1.TabIndex = 5;
            ultraFormattedLinkLabel1.TabStop = true;
            ultraFormattedLinkLabel1.Value = "";
            appearance11.ForeColor = System.Drawing.SystemColors.WindowText;
            ultraFormattedLinkLabel1.VisitedLinkAppearance = appearance11;
            // 
            // ultraLabel3
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.TextVAlignAsString = "Middle";
            ultraLabel3.Appearance = appearance2;
            ultraLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            ultraLabel3.Location = new System.Drawing.Point(0, 0);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Padding = new System.Drawing.Size(8, 0);
            ultraLabel3.Size = new System.Drawing.Size(308, 32);
            ultraLabel3.TabIndex = 6;
            ultraLabel3.Text = "Ярлики:";
            ultraLabel3.UseAppStyling = false;
            // 
            // UCPropNotationsTags
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel1);
            Controls.Add(tableLayout);
            Name = "UCPropNotationsTags";
            Size = new System.Drawing.Size(625, 384);
            tableLayout.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
