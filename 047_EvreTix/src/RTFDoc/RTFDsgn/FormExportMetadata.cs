/*
 * Dialog that lets the user pick a destination folder and, optionally, PDF and Excel outputs, then
 * exposes the resulting file paths through public properties. Choosing a folder sets
 * SelectedFolder and FileNameDoc, and both of those embed Charcode, so Charcode must be set before
 * the folder is picked. Text changes in the path boxes run EnableOK, which unlocks OK and the
 * check boxes only while a folder is shown. The check box handlers then build or clear the PDF and
 * Excel paths. The XML picker sets FileNameXML on its own.
 */
using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.RTFDoc.RTFDsgn
{
	public class FormExportMetadata : FormZBase
	{
		private IContainer components;

		private SimpleButton btnCancel;

		private SimpleButton btnOK;

		private UltraTextEditor utePathXML;

		private Label label3;

		private UltraTextEditor utePathDOC;

		private Label label4;

		private CheckBox chPDF;

		private CheckBox chExcel;

		public string Charcode
		{
			get;
			set;
		}

		public string SelectedFolder
		{
			get;
			set;
		}

		public string FileNameExcel
		{
			get;
			set;
		}

		public string FileNamePDF
		{
			get;
			set;
		}

		public string FileNameXML
		{
			get;
			set;
		}

		public string FileNameDoc
		{
			get;
			set;
		}

		public FormExportMetadata(bool excludeXML)
		{
			InitializeComponent();
			// Button styling is applied to the cancel button in every interop mode except
			// ADMINCWS.
			if (Client.Globals.InteropMode != PrgInteropMode.ADMINCWS)
			{
				CustomControls.SetButtonsStyle(new SimpleButton[1]
				{
					btnCancel
				});
			}
			// InitializeComponent already hides the XML box and its label, so in practice this
			// branch fixes the outer form height at 155.
			if (excludeXML)
			{
				((Control)utePathXML).Visible = false;
				((Control)label3).Visible = false;
				((Control)this).Height = 155;
			}
		}

		private void utePathPDF_TextChanged(object sender, EventArgs e)
		{
			EnableOK();
		}

		private void EnableOK()
		{
			// Only the folder box decides the state; the XML box text is ignored. Clearing the
			// folder unchecks both boxes, which fires their handlers and empties FileNamePDF and
			// FileNameExcel.
			if (((Control)utePathDOC).Text.Length > 0)
			{
				((Control)btnOK).Enabled = true;
				((Control)chPDF).Enabled = true;
				((Control)chExcel).Enabled = true;
				return;
			}
			((Control)btnOK).Enabled = false;
			chPDF.Checked = false;
			((Control)chPDF).Enabled = false;
			chExcel.Checked = false;
			((Control)chExcel).Enabled = false;
		}

		private void utePathXML_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				((FileDialog)openFileDialog).Filter = "XML (*.xml)|*.xml";
				if (((CommonDialog)openFileDialog).ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// EnableOK does not look at this path, so choosing an XML file never changes
				// whether OK is enabled.
				FileNameXML = ((FileDialog)openFileDialog).FileName;
				((Control)utePathXML).Text = ((FileDialog)openFileDialog).FileName;
			}
		}

		private void utePathDOC_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
			{
				if (((CommonDialog)folderBrowserDialog).ShowDialog() != DialogResult.OK)
				{
					return;
				}
				((Control)utePathDOC).Text = ((FolderBrowserDialog)folderBrowserDialog).SelectedPath;
				SelectedFolder = ((FolderBrowserDialog)folderBrowserDialog).SelectedPath;
				FileNameDoc = SelectedFolder + "\\Опис формату XML для імпорту " + Charcode + ".doc";
				// Rerunning both check box handlers rebuilds the paths of boxes that are already
				// checked so they point at the new folder; paths for unchecked boxes stay empty.
				chPDF_CheckedChanged(this, EventArgs.Empty);
				chExcel_CheckedChanged(this, EventArgs.Empty);
			}
		}

		private void utePathExcel_TextChanged(object sender, EventArgs e)
		{
			EnableOK();
		}

		private void chPDF_CheckedChanged(object sender, EventArgs e)
		{
			if (chPDF.Checked)
			{
				// The path is built when the box is checked and rebuilt when the folder
				// changes later.
				FileNamePDF = SelectedFolder + "\\Розташування полів шаблону " + Charcode + ".pdf";
			}
			else
			{
				FileNamePDF = string.Empty;
			}
		}

		private void chExcel_CheckedChanged(object sender, EventArgs e)
		{
			if (chExcel.Checked)
			{
				FileNameExcel = SelectedFolder + "\\Опис полів шаблону " + Charcode + ".xls";
			}
			else
			{
				FileNameExcel = string.Empty;
			}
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
			Infragistics.Win.UltraWinEditors.EditorButton editorButton = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.utePathXML = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label3 = new System.Windows.Forms.Label();
			this.utePathDOC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label4 = new System.Windows.Forms.Label();
			this.chPDF = new System.Windows.Forms.CheckBox();
			this.chExcel = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)this.utePathXML).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.utePathDOC).BeginInit();
			((Control)this).SuspendLayout();
			((Control)this.btnCancel).Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			((DevExpress.XtraEditors.BaseStyleControl)this.btnCancel).Appearance.Font = new System.Drawing.Font("Segoe UI", 9f);
			((DevExpress.XtraEditors.BaseStyleControl)this.btnCancel).Appearance.Options.UseFont = true;
			this.btnCancel.ShowFocusRectangle = (DevExpress.Utils.DefaultBoolean)1;
			((DevExpress.XtraEditors.BaseButton)this.btnCancel).DialogResult = DialogResult.Cancel;
			((Control)this.btnCancel).Location = new System.Drawing.Point(12, 75);
			((Control)this.btnCancel).Name = "btnCancel";
			((Control)this.btnCancel).Size = new System.Drawing.Size(75, 23);
			((Control)this.btnCancel).TabIndex = 6;
			((Control)this.btnCancel).Text = "Скасувати";
			((Control)this.btnOK).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			((DevExpress.XtraEditors.BaseStyleControl)this.btnOK).Appearance.Font = new System.Drawing.Font("Segoe UI", 9f);
			((DevExpress.XtraEditors.BaseStyleControl)this.btnOK).Appearance.Options.UseFont = true;
			this.btnOK.ShowFocusRectangle = (DevExpress.Utils.DefaultBoolean)1;
			((DevExpress.XtraEditors.BaseButton)this.btnOK).DialogResult = DialogResult.OK;
			((Control)this.btnOK).Enabled = false;
			((Control)this.btnOK).Location = new System.Drawing.Point(373, 75);
			((Control)this.btnOK).Name = "btnOK";
			((Control)this.btnOK).Size = new System.Drawing.Size(75, 23);
			((Control)this.btnOK).TabIndex = 0;
			((Control)this.btnOK).Text = "OK";
			((Control)this.utePathXML).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			editorButton.Text = "...";
			((EditorButtonControlBase)this.utePathXML).ButtonsRight.Add((Infragistics.Win.UltraWinEditors.EditorButtonBase)editorButton);
			((Control)this.utePathXML).Location = new System.Drawing.Point(12, 161);
			((Control)this.utePathXML).Name = "utePathXML";
			((EditorButtonControlBase)this.utePathXML).ReadOnly = true;
			((Control)this.utePathXML).Size = new System.Drawing.Size(448, 21);
			((Control)this.utePathXML).TabIndex = 3;
			((Control)this.utePathXML).Visible = false;
			((EditorButtonControlBase)this.utePathXML).EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(utePathXML_EditorButtonClick);
			((Control)this.utePathXML).TextChanged += new System.EventHandler(utePathPDF_TextChanged);
			((Control)this.label3).AutoSize = true;
			((Control)this.label3).Location = new System.Drawing.Point(35, 139);
			((Control)this.label3).Name = "label3";
			((Control)this.label3).Size = new System.Drawing.Size(132, 13);
			((Control)this.label3).TabIndex = 7;
			((Control)this.label3).Text = "XML файл для прикладів";
			((Control)this.label3).Visible = false;
			((Control)this.utePathDOC).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			editorButton2.Text = "...";
			((EditorButtonControlBase)this.utePathDOC).ButtonsRight.Add((Infragistics.Win.UltraWinEditors.EditorButtonBase)editorButton2);
			((Control)this.utePathDOC).Location = new System.Drawing.Point(9, 25);
			((Control)this.utePathDOC).Name = "utePathDOC";
			((EditorButtonControlBase)this.utePathDOC).ReadOnly = true;
			((Control)this.utePathDOC).Size = new System.Drawing.Size(448, 21);
			((Control)this.utePathDOC).TabIndex = 3;
			((EditorButtonControlBase)this.utePathDOC).EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(utePathDOC_EditorButtonClick);
			((Control)this.utePathDOC).TextChanged += new System.EventHandler(utePathPDF_TextChanged);
			((Control)this.label4).AutoSize = true;
			((Control)this.label4).Location = new System.Drawing.Point(9, 9);
			((Control)this.label4).Name = "label4";
			((Control)this.label4).Size = new System.Drawing.Size(244, 13);
			((Control)this.label4).TabIndex = 8;
			((Control)this.label4).Text = "Вкажіть папку для збереження опису шаблона";
			((Control)this.chPDF).AutoSize = true;
			((Control)this.chPDF).Enabled = false;
			((Control)this.chPDF).Location = new System.Drawing.Point(12, 52);
			((Control)this.chPDF).Name = "chPDF";
			((Control)this.chPDF).Size = new System.Drawing.Size(47, 17);
			((Control)this.chPDF).TabIndex = 9;
			((Control)this.chPDF).Text = "PDF";
			this.chPDF.UseVisualStyleBackColor = true;
			this.chPDF.CheckedChanged += new System.EventHandler(chPDF_CheckedChanged);
			((Control)this.chExcel).AutoSize = true;
			((Control)this.chExcel).Enabled = false;
			((Control)this.chExcel).Location = new System.Drawing.Point(65, 52);
			((Control)this.chExcel).Name = "chExcel";
			((Control)this.chExcel).Size = new System.Drawing.Size(52, 17);
			((Control)this.chExcel).TabIndex = 9;
			((Control)this.chExcel).Text = "Excel";
			this.chExcel.UseVisualStyleBackColor = true;
			this.chExcel.CheckedChanged += new System.EventHandler(chExcel_CheckedChanged);
			((ContainerControl)this).AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			((ContainerControl)this).AutoScaleMode = AutoScaleMode.Font;
			((Form)this).ClientSize = new System.Drawing.Size(460, 110);
			((Control)this).Controls.Add((Control)(object)this.chExcel);
			((Control)this).Controls.Add((Control)(object)this.chPDF);
			((Control)this).Controls.Add((Control)(object)this.label4);
			((Control)this).Controls.Add((Control)(object)this.label3);
			((Control)this).Controls.Add((Control)(object)this.btnOK);
			((Control)this).Controls.Add((Control)(object)this.btnCancel);
			((Control)this).Controls.Add((Control)(object)this.utePathDOC);
			((Control)this).Controls.Add((Control)(object)this.utePathXML);
			((Form)this).MaximizeBox = false;
			((Form)this).MinimizeBox = false;
			((Control)this).Name = "FormExportMetadata";
			((Form)this).StartPosition = FormStartPosition.CenterScreen;
			((Control)this).Text = "Експорт опису шаблона";
			((System.ComponentModel.ISupportInitialize)this.utePathXML).EndInit();
			((System.ComponentModel.ISupportInitialize)this.utePathDOC).EndInit();
			((Control)this).ResumeLayout(false);
			((Control)this).PerformLayout();
		}
	}
}
