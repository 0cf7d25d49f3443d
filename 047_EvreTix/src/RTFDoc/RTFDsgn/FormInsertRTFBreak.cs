/*
 * Inserts a break at the selection of the TextControl in Tx, which the caller must assign before
 * OK is pressed. All four radio buttons have AutoCheck off, and each click handler checks its own
 * button and clears the other three across both group boxes. The two section-break handlers also
 * record the matching SectionBreakKind. On OK, the checked button picks a form feed, a vertical
 * tab or a new section, and then the view is scrolled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TXTextControl;
using ZvitClientInterface;

namespace EvreTix.RTFDoc.RTFDsgn
{
    public class FormInsertRTFBreak : FormZBase
    {
        public TextControl Tx;
        /// <summary>
        /// The designer checks only the page-break radio, so the section branch in cmdOK_Click is
        /// reached only after a section radio's handler has set this field.
        /// </summary>
        private SectionBreakKind _breakKind;
        private IContainer components;
        private RadioButton BeginAtNewLineRadio;
        private GroupBox BreakGroupBox;
        private RadioButton InsertTextBreakRadio;
        private RadioButton InsertPageBreakRadio;
        internal System.Windows.Forms.Button cmdCancel;
        private GroupBox SectionBreakGroupBox;
        private RadioButton BeginAtNewPageRadio;
        internal System.Windows.Forms.Button cmdOK;

        public FormInsertRTFBreak() => this.InitializeComponent();

        private void cmdOK_Click(object sender, EventArgs e)
        {
            int num;
            using (System.Drawing.Graphics graphics = this.Tx.CreateGraphics())
                num = (int) (1440f / graphics.DpiX);
            if (this.InsertPageBreakRadio.Checked)
                this.Tx.Selection.Text = "\f";
            else if (this.InsertTextBreakRadio.Checked)
                this.Tx.Selection.Text = "\v";
            else
                this.Tx.Sections.Add(this._breakKind);
            // Keeps the horizontal scroll. The vertical position is the input position's Y minus
            // the current section's top margin, cast to int before it is multiplied by num.
            this.Tx.ScrollLocation = new System.Drawing.Point(this.Tx.ScrollLocation.X, this.Tx.InputPosition.Location.Y - (int) this.Tx.Sections.GetItem().Format.PageMargins.Top * num);
            // cmdOK has no designer DialogResult, so it is set here before closing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// cmdCancel's DialogResult is Cancel, so the caller sees Cancel after this Close.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e) => this.Close();

        private void InsertPageRadio_Click(object sender, EventArgs e)
        {
            this.BeginAtNewLineRadio.Checked = false;
            this.BeginAtNewPageRadio.Checked = false;
            this.InsertPageBreakRadio.Checked = true;
            this.InsertTextBreakRadio.Checked = false;
        }

        private void BeginAtNewPageRadio_Click(object sender, EventArgs e)
        {
            this.BeginAtNewLineRadio.Checked = false;
            this.BeginAtNewPageRadio.Checked = true;
            this.InsertPageBreakRadio.Checked = false;
            this.InsertTextBreakRadio.Checked = false;
            this._breakKind = SectionBreakKind.BeginAtNewPage;
        }

        private void BeginAtNewLineRadio_Click(object sender, EventArgs e)
        {
            this.BeginAtNewLineRadio.Checked = true;
            this.BeginAtNewPageRadio.Checked = false;
            this.InsertPageBreakRadio.Checked = false;
            this.InsertTextBreakRadio.Checked = false;
            this._breakKind = SectionBreakKind.BeginAtNewLine;
        }

        private void InsertTextBreakRadio_Click(object sender, EventArgs e)
        {
            this.BeginAtNewLineRadio.Checked = false;
            this.BeginAtNewPageRadio.Checked = false;
            this.InsertPageBreakRadio.Checked = false;
            this.InsertTextBreakRadio.Checked = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormInsertRTFBreak));
            this.BeginAtNewLineRadio = new RadioButton();
            this.BreakGroupBox = new GroupBox();
            this.InsertTextBreakRadio = new RadioButton();
            this.InsertPageBreakRadio = new RadioButton();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SectionBreakGroupBox = new GroupBox();
            this.BeginAtNewPageRadio = new RadioButton();
            this.cmdOK = new System.Windows.Forms.Button();
            this.BreakGroupBox.SuspendLayout();
            this.SectionBreakGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.BeginAtNewLineRadio.AccessibleDescription = null;
            this.BeginAtNewLineRadio.AccessibleName = null;
            resources.ApplyResources(this.BeginAtNewLineRadio, "BeginAtNewLineRadio");
            this.BeginAtNewLineRadio.AutoCheck = false;
            this.BeginAtNewLineRadio.BackgroundImage = null;
            this.BeginAtNewLineRadio.Font = null;
            this.BeginAtNewLineRadio.Name = "BeginAtNewLineRadio";
            this.BeginAtNewLineRadio.UseVisualStyleBackColor = true;
            this.BeginAtNewLineRadio.Click += new EventHandler(this.BeginAtNewLineRadio_Click);
            this.BreakGroupBox.AccessibleDescription = null;
            this.BreakGroupBox.AccessibleName = null;
            resources.ApplyResources(this.BreakGroupBox, "BreakGroupBox");
            this.BreakGroupBox.BackgroundImage = null;
            this.BreakGroupBox.Controls.Add(this.InsertTextBreakRadio);
            this.BreakGroupBox.Controls.Add(this.InsertPageBreakRadio);
            this.BreakGroupBox.Font = null;
            this.BreakGroupBox.Name = "BreakGroupBox";
            this.BreakGroupBox.TabStop = false;
            this.InsertTextBreakRadio.AccessibleDescription = null;
            this.InsertTextBreakRadio.AccessibleName = null;
            resources.ApplyResources(this.InsertTextBreakRadio, "InsertTextBreakRadio");
            this.InsertTextBreakRadio.AutoCheck = false;
            this.InsertTextBreakRadio.BackgroundImage = null;
            this.InsertTextBreakRadio.Font = null;
            this.InsertTextBreakRadio.Name = "InsertTextBreakRadio";
            this.InsertTextBreakRadio.UseVisualStyleBackColor = true;
            this.InsertTextBreakRadio.Click += new EventHandler(this.InsertTextBreakRadio_Click);
            this.InsertPageBreakRadio.AccessibleDescription = null;
            this.InsertPageBreakRadio.AccessibleName = null;
            resources.ApplyResources(this.InsertPageBreakRadio, "InsertPageBreakRadio");
            this.InsertPageBreakRadio.AutoCheck = false;
            this.InsertPageBreakRadio.BackgroundImage = null;
            this.InsertPageBreakRadio.Checked = true;
            this.InsertPageBreakRadio.Font = null;
            this.InsertPageBreakRadio.Name = "InsertPageBreakRadio";
            this.InsertPageBreakRadio.TabStop = true;
            this.InsertPageBreakRadio.UseVisualStyleBackColor = true;
            this.InsertPageBreakRadio.Click += new EventHandler(this.InsertPageRadio_Click);
            this.cmdCancel.AccessibleDescription = null;
            this.cmdCancel.AccessibleName = null;
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.BackgroundImage = null;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Font = null;
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.SectionBreakGroupBox.AccessibleDescription = null;
            this.SectionBreakGroupBox.AccessibleName = null;
            resources.ApplyResources(this.SectionBreakGroupBox, "SectionBreakGroupBox");
            this.SectionBreakGroupBox.BackgroundImage = null;
            this.SectionBreakGroupBox.Controls.Add(this.BeginAtNewLineRadio);
            this.SectionBreakGroupBox.Controls.Add(this.BeginAtNewPageRadio);
            this.SectionBreakGroupBox.Font = null;
            this.SectionBreakGroupBox.Name = "SectionBreakGroupBox";
            this.SectionBreakGroupBox.TabStop = false;
            this.BeginAtNewPageRadio.AccessibleDescription = null;
            this.BeginAtNewPageRadio.AccessibleName = null;
            resources.ApplyResources(this.BeginAtNewPageRadio, "BeginAtNewPageRadio");
            this.BeginAtNewPageRadio.AutoCheck = false;
            this.BeginAtNewPageRadio.BackgroundImage = null;
            this.BeginAtNewPageRadio.Font = null;
            this.BeginAtNewPageRadio.Name = "BeginAtNewPageRadio";
            this.BeginAtNewPageRadio.TabStop = true;
            this.BeginAtNewPageRadio.UseVisualStyleBackColor = true;
            this.BeginAtNewPageRadio.Click += new EventHandler(this.BeginAtNewPageRadio_Click);
            this.cmdOK.AccessibleDescription = null;
            this.cmdOK.AccessibleName = null;
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.BackgroundImage = null;
            this.cmdOK.Font = null;
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.AcceptButton = this.cmdOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.cmdCancel;
            this.Controls.Add(this.BreakGroupBox);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.SectionBreakGroupBox);
            this.Controls.Add(this.cmdOK);
            this.Font = null;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInsertRTFBreak";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.BreakGroupBox.ResumeLayout(false);
            this.BreakGroupBox.PerformLayout();
            this.SectionBreakGroupBox.ResumeLayout(false);
            this.SectionBreakGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
