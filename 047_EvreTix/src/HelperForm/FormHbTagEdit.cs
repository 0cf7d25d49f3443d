/*
 * Modal dialog for editing a tag's name and description. The constructor copies the given values
 * into two text boxes, and TagName and TagDescr read and write those boxes directly. The OK and
 * Cancel buttons set DialogResult. On closing with OK, a blank or whitespace-only name shows a
 * warning and cancels the close, so the caller sees OK only with a non-blank name. Each field is
 * capped at 200 characters.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace EvreTix.HelperForm
{
	/// <summary>
	/// Форма редактирования ярлыка.
	/// </summary>
	public class FormHbTagEdit : ZvitClientInterface.FormZBase
	{
		private System.ComponentModel.IContainer components = null;

		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Panel panel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edDesc;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;


		/// <summary>
		/// Имя ярлыка.
		/// </summary>
		public string TagName
		{
			get { return edName.Text; }
			set { edName.Text = value; }
		}
		/// <summary>
		/// Описание ярлыка.
		/// </summary>
		public string TagDescr
		{
			get { return edDesc.Text; }
			set { edDesc.Text = value; }
		}


		#region Constructor

		public FormHbTagEdit(string name, string descr)
		{
			InitializeComponent();

			// The custom button style is applied only outside interop mode, and only to Cancel.
			if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.INTEROP)
			{
				Common.UI.CustomControls.SetButtonsStyle(btnCancel);
			}

			TagName = name;
			TagDescr = descr;
		}

		#endregion

		private void FormHbTagEdit_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing by Cancel or the window's close button skips the name check.
			if (DialogResult == DialogResult.OK)
			{
				if (string.IsNullOrWhiteSpace(TagName))
				{
					ZvitClientInterface.MsgBox.Show("Вкажіть найменування", MessageBoxIcon.Warning);
					e.Cancel = true;
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region InitializeComponent

		private void InitializeComponent()
		{
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.edName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.edDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edDesc)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnOk);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 111);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(378, 40);
			this.panel1.TabIndex = 5;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(125, 14);
			this.ultraLabel1.TabIndex = 6;
			this.ultraLabel1.Text = "Найменування ярлику:";
			// 
			// edName
			// 
			this.edName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.edName.Appearance.BackColor = System.Drawing.Color.Cornsilk;
			this.edName.BackColor = System.Drawing.Color.Cornsilk;
			this.edName.Location = new System.Drawing.Point(8, 32);
			this.edName.MaxLength = 200;
			this.edName.Name = "edName";
			this.edName.Size = new System.Drawing.Size(360, 21);
			this.edName.TabIndex = 0;
			// 
			// edDesc
			// 
			this.edDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.edDesc.Location = new System.Drawing.Point(9, 82);
			this.edDesc.MaxLength = 200;
			this.edDesc.Name = "edDesc";
			this.edDesc.Size = new System.Drawing.Size(360, 21);
			this.edDesc.TabIndex = 7;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(9, 58);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(74, 14);
			this.ultraLabel2.TabIndex = 8;
			this.ultraLabel2.Text = "Опис ярлику:";
			// 
			// btnOk
			// 
			this.btnOk.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnOk.Appearance.Options.UseFont = true;
			this.btnOk.AutoWidthInLayoutControl = true;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(198, 8);
			this.btnOk.Name = "btnOk";
			this.btnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "ОК";
			// 
			// btnCancel
			// 
			this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnCancel.Appearance.Options.UseFont = true;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(294, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Скасувати";
			// 
			// FormHbTagEdit
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(378, 151);
			this.Controls.Add(this.edDesc);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.edName);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormHbTagEdit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ярлик";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormHbTagEdit_FormClosing);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edDesc)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		#endregion
	}
}
