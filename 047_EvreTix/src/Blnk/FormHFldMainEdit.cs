/*
 * Lets the user edit rich text that is held as a byte array. The caller passes the bytes in with
 * SetData before showing the form, and the Load handler decodes them into the text control. On
 * closing, the control's RTF is encoded back into the same field, which GetData then returns. A
 * flag set by a failed load stops the close handler from replacing the stored bytes. The context
 * menu items hand off to the text control's clipboard and formatting dialogs.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.UI;
using DevExpress.XtraEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace EvreTix.Blnk
{
	public class FormHFldMainEdit : FormZBase
	{
		/// <summary>
		/// Shared in and out buffer: Load reads it and FormClosing replaces it, so SetData only
		/// takes effect if it is called before the form is first shown.
		/// </summary>
		private byte[] rtfData;
		/// <summary>
		/// Set only in the Load catch block; once it is true the form never rewrites rtfData.
		/// </summary>
		private bool rtfLoadFailed;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraPanel upFooter;
		private SimpleButton ubtnCancel;
		private SimpleButton ubtnOK;
		private TXTextControl.TextControl textMainControl;
		private TXTextControl.ButtonBar buttonMainBar;
		private TXTextControl.RulerBar rulerBar2;
		private TXTextControl.StatusBar statusBar1;
		private TXTextControl.RulerBar rulerBar1;
		internal ContextMenuStrip _contextMenu_Text;
		internal ToolStripMenuItem _mnuItem_contextMenu_Text_Cut;
		internal ToolStripMenuItem _mnuItem_contextMenu_Text_Copy;
		internal ToolStripMenuItem _mnuItem_contextMenu_Text_Paste;
		internal ToolStripSeparator menuItem1;
		internal ToolStripMenuItem ContextMenu_Text_Character;
		internal ToolStripMenuItem ContextMenu_Text_Paragraph;
		internal ToolStripMenuItem ContextMenu_Text_BulletsAndNumbering;
		public FormHFldMainEdit()
		{
			InitializeComponent();
			// Outside Grid interop mode, only the Cancel button gets the shared button style, and
			// OK keeps its designer appearance.
			if (Globals.InteropMode != PrgInteropMode.Grid)
			{
				CustomControls.SetButtonsStyle(new SimpleButton[] { ubtnCancel });
			}
		}
		
		public void SetData(byte[] data)
		{
			rtfData = data;
		}
		
		public byte[] GetData()
		{
			return rtfData;
		}
		
		private void FormHFldMainEdit_Load(object sender, EventArgs e)
		{
			// With null or empty input the control starts blank, but closing still saves what was
			// typed, so GetData can change from null to text.
			if (rtfData == null || rtfData.Length == 0) return;
			
			try
			{
				// The stored bytes are read as UTF-8 text, the same encoding used when saving on
				// close. A load failure is shown, and the stored bytes are then kept on close.
				textMainControl.Load(Encoding.UTF8.GetString(rtfData, 0, rtfData.Length), TXTextControl.StringStreamType.RichTextFormat);
			}
			catch (Exception ex)
			{
				rtfLoadFailed = true;
				MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Runs on every close, whether by OK, Cancel or the window's close box, so GetData
		/// reflects the edited text after any close, unless the stored text could not be loaded.
		/// </summary>
		private void FormHFldMainEdit_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Save content before closing
			if (rtfLoadFailed) return;
			string result = string.Empty;
			textMainControl.Save(out result, TXTextControl.StringStreamType.RichTextFormat);
			// An empty save result keeps the previous rtfData, so GetData returns the earlier
			// bytes, or null, and not an empty array.
			if (!string.IsNullOrEmpty(result))
			{
				rtfData = Encoding.UTF8.GetBytes(result);
			}
		}
		
		private void _mnuItem_contextMenu_Text_Cut_Click(object sender, EventArgs e)
		{
			textMainControl.Cut();
		}
		
		private void _mnuItem_contextMenu_Text_Copy_Click(object sender, EventArgs e)
		{
			textMainControl.Copy();
		}
		
		private void _mnuItem_contextMenu_Text_Paste_Click(object sender, EventArgs e)
		{
			textMainControl.Paste();
		}
		
		private void ContextMenu_Text_Character_Click(object sender, EventArgs e)
		{
			textMainControl.FontDialog();
		}
		
		private void ContextMenu_Text_Paragraph_Click(object sender, EventArgs e)
		{
			textMainControl.ParagraphFormatDialog();
		}
		
		private void ContextMenu_Text_BulletsAndNumbering_Click(object sender, EventArgs e)
		{
			textMainControl.ListFormatDialog();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// OK and Cancel carry DialogResult values, so clicking either one closes the modal form
		/// and raises FormClosing. The text control is wired here to its button bar, both rulers,
		/// the status bar and the context menu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.upFooter = new Infragistics.Win.Misc.UltraPanel();
			this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.ubtnOK = new DevExpress.XtraEditors.SimpleButton();
			this.textMainControl = new TXTextControl.TextControl();
			this.buttonMainBar = new TXTextControl.ButtonBar();
			this.rulerBar2 = new TXTextControl.RulerBar();
			this.statusBar1 = new TXTextControl.StatusBar();
			this.rulerBar1 = new TXTextControl.RulerBar();
			this._contextMenu_Text = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._mnuItem_contextMenu_Text_Cut = new System.Windows.Forms.ToolStripMenuItem();
			this._mnuItem_contextMenu_Text_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this._mnuItem_contextMenu_Text_Paste = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Character = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Paragraph = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_BulletsAndNumbering = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.upFooter.ClientArea.SuspendLayout();
			this.upFooter.SuspendLayout();
			this._contextMenu_Text.SuspendLayout();
			this.SuspendLayout();
			// 
			// upFooter
			// 
			// 
			// upFooter.ClientArea
			// 
			this.upFooter.ClientArea.Controls.Add(this.ubtnCancel);
			this.upFooter.ClientArea.Controls.Add(this.ubtnOK);
			this.upFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.upFooter.Location = new System.Drawing.Point(0, 570);
			this.upFooter.Name = "upFooter";
			this.upFooter.Size = new System.Drawing.Size(1164, 40);
			this.upFooter.TabIndex = 5;
			// 
			// ubtnCancel
			// 
			this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ubtnCancel.Appearance.Options.UseFont = true;
			this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ubtnCancel.Location = new System.Drawing.Point(1077, 11);
			this.ubtnCancel.Name = "ubtnCancel";
			this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
			this.ubtnCancel.TabIndex = 6;
			this.ubtnCancel.Text = "Скасувати";
			// 
			// ubtnOK
			// 
			this.ubtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ubtnOK.Appearance.Options.UseFont = true;
			this.ubtnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ubtnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ubtnOK.Location = new System.Drawing.Point(996, 11);
			this.ubtnOK.Name = "ubtnOK";
			this.ubtnOK.Size = new System.Drawing.Size(75, 23);
			this.ubtnOK.TabIndex = 5;
			this.ubtnOK.Text = "OK";
			// 
			// textMainControl
			// 
			this.textMainControl.ButtonBar = this.buttonMainBar;
			this.textMainControl.ContextMenuStrip = this._contextMenu_Text;
			this.textMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMainControl.Font = new System.Drawing.Font("Arial", 10F);
			this.textMainControl.Location = new System.Drawing.Point(25, 53);
			this.textMainControl.Name = "textMainControl";
			this.textMainControl.Padding = new System.Windows.Forms.Padding(8);
			this.textMainControl.RulerBar = this.rulerBar2;
			this.textMainControl.Size = new System.Drawing.Size(1139, 495);
			this.textMainControl.StatusBar = this.statusBar1;
			this.textMainControl.TabIndex = 6;
			this.textMainControl.VerticalRulerBar = this.rulerBar1;
			// 
			// buttonMainBar
			// 
			this.buttonMainBar.BackColor = System.Drawing.SystemColors.Control;
			this.buttonMainBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.buttonMainBar.Location = new System.Drawing.Point(0, 0);
			this.buttonMainBar.Name = "buttonMainBar";
			this.buttonMainBar.Size = new System.Drawing.Size(1164, 28);
			this.buttonMainBar.TabIndex = 7;
			// 
			// rulerBar2
			// 
			this.rulerBar2.Dock = System.Windows.Forms.DockStyle.Top;
			this.rulerBar2.Location = new System.Drawing.Point(0, 28);
			this.rulerBar2.Name = "rulerBar2";
			this.rulerBar2.Size = new System.Drawing.Size(1164, 25);
			this.rulerBar2.TabIndex = 10;
			this.rulerBar2.Text = "rulerBar2";
			// 
			// statusBar1
			// 
			this.statusBar1.BackColor = System.Drawing.SystemColors.Control;
			this.statusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.statusBar1.Location = new System.Drawing.Point(0, 548);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(1164, 22);
			this.statusBar1.TabIndex = 8;
			// 
			// rulerBar1
			// 
			this.rulerBar1.Alignment = TXTextControl.RulerBarAlignment.Left;
			this.rulerBar1.Dock = System.Windows.Forms.DockStyle.Left;
			this.rulerBar1.Location = new System.Drawing.Point(0, 53);
			this.rulerBar1.Name = "rulerBar1";
			this.rulerBar1.Size = new System.Drawing.Size(25, 495);
			this.rulerBar1.TabIndex = 9;
			this.rulerBar1.Text = "rulerBar1";
			// 
			// _contextMenu_Text
			// 
			this._contextMenu_Text.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._mnuItem_contextMenu_Text_Cut,
			this._mnuItem_contextMenu_Text_Copy,
			this._mnuItem_contextMenu_Text_Paste,
			this.menuItem1,
			this.ContextMenu_Text_Character,
			this.ContextMenu_Text_Paragraph,
			this.ContextMenu_Text_BulletsAndNumbering});
			this._contextMenu_Text.Name = "ContextMenu_Text";
			this._contextMenu_Text.Size = new System.Drawing.Size(182, 154);
			// 
			// _mnuItem_contextMenu_Text_Cut
			// 
			this._mnuItem_contextMenu_Text_Cut.MergeIndex = 0;
			this._mnuItem_contextMenu_Text_Cut.Name = "_mnuItem_contextMenu_Text_Cut";
			this._mnuItem_contextMenu_Text_Cut.Size = new System.Drawing.Size(181, 24);
			this._mnuItem_contextMenu_Text_Cut.Text = "Вирізати";
			this._mnuItem_contextMenu_Text_Cut.Click += new System.EventHandler(this._mnuItem_contextMenu_Text_Cut_Click);
			// 
			// _mnuItem_contextMenu_Text_Copy
			// 
			this._mnuItem_contextMenu_Text_Copy.MergeIndex = 1;
			this._mnuItem_contextMenu_Text_Copy.Name = "_mnuItem_contextMenu_Text_Copy";
			this._mnuItem_contextMenu_Text_Copy.Size = new System.Drawing.Size(181, 24);
			this._mnuItem_contextMenu_Text_Copy.Text = "Скопіювати";
			this._mnuItem_contextMenu_Text_Copy.Click += new System.EventHandler(this._mnuItem_contextMenu_Text_Copy_Click);
			// 
			// _mnuItem_contextMenu_Text_Paste
			// 
			this._mnuItem_contextMenu_Text_Paste.MergeIndex = 2;
			this._mnuItem_contextMenu_Text_Paste.Name = "_mnuItem_contextMenu_Text_Paste";
			this._mnuItem_contextMenu_Text_Paste.Size = new System.Drawing.Size(181, 24);
			this._mnuItem_contextMenu_Text_Paste.Text = "Вставити";
			this._mnuItem_contextMenu_Text_Paste.Click += new System.EventHandler(this._mnuItem_contextMenu_Text_Paste_Click);
			// 
			// ContextMenu_Text_Character
			// 
			this.ContextMenu_Text_Character.MergeIndex = 4;
			this.ContextMenu_Text_Character.Name = "ContextMenu_Text_Character";
			this.ContextMenu_Text_Character.Size = new System.Drawing.Size(181, 24);
			this.ContextMenu_Text_Character.Text = "Формат...";
			this.ContextMenu_Text_Character.Click += new System.EventHandler(this.ContextMenu_Text_Character_Click);
			// 
			// ContextMenu_Text_Paragraph
			// 
			this.ContextMenu_Text_Paragraph.MergeIndex = 5;
			this.ContextMenu_Text_Paragraph.Name = "ContextMenu_Text_Paragraph";
			this.ContextMenu_Text_Paragraph.Size = new System.Drawing.Size(181, 24);
			this.ContextMenu_Text_Paragraph.Text = "Параграф...";
			this.ContextMenu_Text_Paragraph.Click += new System.EventHandler(this.ContextMenu_Text_Paragraph_Click);
			// 
			// ContextMenu_Text_BulletsAndNumbering
			// 
			this.ContextMenu_Text_BulletsAndNumbering.MergeIndex = 6;
			this.ContextMenu_Text_BulletsAndNumbering.Name = "ContextMenu_Text_BulletsAndNumbering";
			this.ContextMenu_Text_BulletsAndNumbering.Size = new System.Drawing.Size(181, 24);
			this.ContextMenu_Text_BulletsAndNumbering.Text = "Списки...";
			this.ContextMenu_Text_BulletsAndNumbering.Click += new System.EventHandler(this.ContextMenu_Text_BulletsAndNumbering_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.MergeIndex = 7;
			this.menuItem1.Name = "menuItem1";
			this.menuItem1.Size = new System.Drawing.Size(267, 6);
			// 
			// FormHFldMainEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1164, 610);
			this.Controls.Add(this.textMainControl);
			this.Controls.Add(this.rulerBar1);
			this.Controls.Add(this.rulerBar2);
			this.Controls.Add(this.buttonMainBar);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.upFooter);
			this.Name = "FormHFldMainEdit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Довідка";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormHFldMainEdit_FormClosing);
			this.Load += new System.EventHandler(this.FormHFldMainEdit_Load);
			this.upFooter.ClientArea.ResumeLayout(false);
			this.upFooter.ResumeLayout(false);
			this._contextMenu_Text.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
