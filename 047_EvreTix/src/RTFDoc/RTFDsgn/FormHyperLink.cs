/*
 * Modal dialog that inserts a hyperlink into a TextControl or edits the link at the current
 * position. On load it fills the text and target boxes from GetCurLink, and OK stays enabled only
 * while both boxes are non-empty. Clicking OK looks up the current link again. If none is found it
 * adds a new non-editable link; otherwise it overwrites the existing link's text and target.
 * ShowForm returns true only when the dialog closes with OK.
 */
using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TXTextControl;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.RTFDoc.RTFDsgn
{
	public class FormHyperLink : FormZBase
	{
		private TextControl _TextControl;

		private IContainer components;

		private SimpleButton btOK;

		private SimpleButton btCancel;

		private UltraLabel ultraLabel1;

		private UltraGroupBox ultraGroupBox1;

		private UltraLabel ultraLabel2;

		private UltraTextEditor uteLinkText;

		private UltraTextEditor uteText;

		public FormHyperLink(TextControl textControl)
		{
			_TextControl = textControl;
			InitializeComponent();
			if (Client.Globals.InteropMode != PrgInteropMode.ADMINCWS)
			{
				CustomControls.SetButtonsStyle(new SimpleButton[1]
				{
					btCancel
				});
			}
		}

		public static bool ShowForm(TextControl textControl)
		{
			using (FormHyperLink formHyperLink = new FormHyperLink(textControl))
			{
				return ((Form)formHyperLink).ShowDialog() == DialogResult.OK;
			}
		}

		private void RequiredFields_ValueChanged(object sender, EventArgs e)
		{
			((Control)btOK).Enabled = (((Control)uteText).Text != "" && ((Control)uteLinkText).Text != "");
		}

		private void FormHyperLink_Load(object sender, EventArgs e)
		{
			HypertextLink curLink = GetCurLink();
			if (curLink != null)
			{
				((Control)uteText).Text = ((TextField)curLink).Text;
				((Control)uteLinkText).Text = curLink.Target;
			}
			// The designer leaves OK enabled, so this explicit call disables it when no link was
			// found and both boxes are still empty.
			RequiredFields_ValueChanged(null, null);
		}

		private HypertextLink GetCurLink()
		{
			HypertextLink result = null;
			// Any exception from the lookup is swallowed and treated as no link, which makes OK
			// insert a new link instead of editing one.
			try
			{
				result = _TextControl.HypertextLinks.GetItem();
			}
			catch
			{
			}
			return result;
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			HypertextLink curLink = GetCurLink();
			if (curLink == null)
			{
				HypertextLink hypertextLink = new HypertextLink(((Control)uteText).Text, ((Control)uteLinkText).Text);
				((TextField)hypertextLink).Editable = false;
				((TextField)hypertextLink).DoubledInputPosition = true;
				_TextControl.HypertextLinks.Add(hypertextLink);
			}
			else
			{
				((TextField)curLink).Text = ((Control)uteText).Text;
				curLink.Target = ((Control)uteLinkText).Text;
			}
			((Form)this).DialogResult = DialogResult.OK;
			((Form)this).Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btOK = new DevExpress.XtraEditors.SimpleButton();
			this.btCancel = new DevExpress.XtraEditors.SimpleButton();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.uteLinkText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.uteText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			((System.ComponentModel.ISupportInitialize)this.ultraGroupBox1).BeginInit();
			((Control)this.ultraGroupBox1).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.uteLinkText).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.uteText).BeginInit();
			((Control)this).SuspendLayout();
			((DevExpress.XtraEditors.BaseStyleControl)this.btOK).Appearance.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			((DevExpress.XtraEditors.BaseStyleControl)this.btOK).Appearance.Options.UseFont = true;
			this.btOK.ShowFocusRectangle = (DevExpress.Utils.DefaultBoolean)1;
			((Control)this.btOK).Location = new System.Drawing.Point(236, 144);
			((Control)this.btOK).Name = "btOK";
			((Control)this.btOK).Size = new System.Drawing.Size(75, 25);
			((Control)this.btOK).TabIndex = 0;
			((Control)this.btOK).Text = "OK";
			((Control)this.btOK).Click += new System.EventHandler(btOK_Click);
			((DevExpress.XtraEditors.BaseStyleControl)this.btCancel).Appearance.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			((DevExpress.XtraEditors.BaseStyleControl)this.btCancel).Appearance.Options.UseFont = true;
			this.btCancel.ShowFocusRectangle = (DevExpress.Utils.DefaultBoolean)1;
			((DevExpress.XtraEditors.BaseButton)this.btCancel).DialogResult = DialogResult.Cancel;
			((Control)this.btCancel).Location = new System.Drawing.Point(330, 144);
			((Control)this.btCancel).Name = "btCancel";
			((Control)this.btCancel).Size = new System.Drawing.Size(75, 25);
			((Control)this.btCancel).TabIndex = 1;
			((Control)this.btCancel).Text = "Скасувати";
			((Control)this.ultraLabel1).AutoSize = true;
			((Control)this.ultraLabel1).Location = new System.Drawing.Point(13, 13);
			((Control)this.ultraLabel1).Name = "ultraLabel1";
			((Control)this.ultraLabel1).Size = new System.Drawing.Size(37, 14);
			((Control)this.ultraLabel1).TabIndex = 2;
			((Control)this.ultraLabel1).Text = "Текст:";
			((Control)this.ultraGroupBox1).Controls.Add((Control)(object)this.uteLinkText);
			((Control)this.ultraGroupBox1).Controls.Add((Control)(object)this.ultraLabel2);
			((Control)this.ultraGroupBox1).Location = new System.Drawing.Point(13, 64);
			((Control)this.ultraGroupBox1).Name = "ultraGroupBox1";
			((Control)this.ultraGroupBox1).Size = new System.Drawing.Size(392, 74);
			((Control)this.ultraGroupBox1).TabIndex = 4;
			((Control)this.ultraGroupBox1).Text = "Зв'язати з";
			((Control)this.uteLinkText).Location = new System.Drawing.Point(6, 39);
			((TextEditorControlBase)this.uteLinkText).MaxLength = 200;
			((Control)this.uteLinkText).Name = "uteLinkText";
			((Control)this.uteLinkText).Size = new System.Drawing.Size(380, 21);
			((Control)this.uteLinkText).TabIndex = 5;
			((TextEditorControlBase)this.uteLinkText).ValueChanged += new System.EventHandler(RequiredFields_ValueChanged);
			((Control)this.ultraLabel2).AutoSize = true;
			((Control)this.ultraLabel2).Location = new System.Drawing.Point(6, 19);
			((Control)this.ultraLabel2).Name = "ultraLabel2";
			((Control)this.ultraLabel2).Size = new System.Drawing.Size(150, 14);
			((Control)this.ultraLabel2).TabIndex = 3;
			((Control)this.ultraLabel2).Text = "Посилання на веб-сторінку:";
			((Control)this.uteText).Location = new System.Drawing.Point(13, 37);
			((TextEditorControlBase)this.uteText).MaxLength = 200;
			((Control)this.uteText).Name = "uteText";
			((Control)this.uteText).Size = new System.Drawing.Size(392, 21);
			((Control)this.uteText).TabIndex = 6;
			((TextEditorControlBase)this.uteText).ValueChanged += new System.EventHandler(RequiredFields_ValueChanged);
			((Form)this).AcceptButton = (System.Windows.Forms.IButtonControl)(object)this.btOK;
			((ContainerControl)this).AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			((ContainerControl)this).AutoScaleMode = AutoScaleMode.Font;
			((Form)this).CancelButton = (System.Windows.Forms.IButtonControl)(object)this.btCancel;
			((Form)this).ClientSize = new System.Drawing.Size(417, 187);
			((Control)this).Controls.Add((Control)(object)this.uteText);
			((Control)this).Controls.Add((Control)(object)this.ultraGroupBox1);
			((Control)this).Controls.Add((Control)(object)this.ultraLabel1);
			((Control)this).Controls.Add((Control)(object)this.btCancel);
			((Control)this).Controls.Add((Control)(object)this.btOK);
			((Form)this).FormBorderStyle = FormBorderStyle.FixedDialog;
			((Form)this).MaximizeBox = false;
			((Form)this).MinimizeBox = false;
			((Control)this).Name = "FormHyperLink";
			((Form)this).ShowInTaskbar = false;
			((Form)this).StartPosition = FormStartPosition.CenterScreen;
			((Control)this).Text = "Гіперпосилання";
			((Form)this).Load += new System.EventHandler(FormHyperLink_Load);
			((System.ComponentModel.ISupportInitialize)this.ultraGroupBox1).EndInit();
			((Control)this.ultraGroupBox1).ResumeLayout(false);
			((Control)this.ultraGroupBox1).PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.uteLinkText).EndInit();
			((System.ComponentModel.ISupportInitialize)this.uteText).EndInit();
			((Control)this).ResumeLayout(false);
			((Control)this).PerformLayout();
		}
	}
}
