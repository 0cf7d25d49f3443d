namespace EvreTix.Blnk
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class UCAccessSelectReport
	{
		/// <summary> 
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Метод поддержки конструктора - не изменяйте 
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
			CbView = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			CbEdit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			CbViewDocument = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)ctrlTitle).BeginInit();
			ctrlTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)CbView).BeginInit();
			((System.ComponentModel.ISupportInitialize)CbEdit).BeginInit();
			((System.ComponentModel.ISupportInitialize)CbViewDocument).BeginInit();
			SuspendLayout();
			// 
			// ctrlTitle
			// 
			ctrlTitle.Controls.Add(CbView);
			ctrlTitle.Controls.Add(CbEdit);
			ctrlTitle.Controls.Add(CbViewDocument);
			ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			ctrlTitle.Location = new System.Drawing.Point(0, 0);
			ctrlTitle.Name = "ctrlTitle";
			ctrlTitle.Size = new System.Drawing.Size(469, 215);
			ctrlTitle.TabIndex = 1;
			ctrlTitle.Text = "Заголовок элемента управления:";
			// 
			// CbView
			// 
			CbView.AutoSize = true;
			CbView.Location = new System.Drawing.Point(10, 49);
			CbView.Name = "CbView";
			CbView.Size = new System.Drawing.Size(147, 17);
			CbView.TabIndex = 8;
			CbView.Text = "Перегляд властивостей";
			CbView.CheckedChanged += CbView_CheckedChanged;
			// 
			// CbEdit
			// 
			CbEdit.AutoSize = true;
			CbEdit.Location = new System.Drawing.Point(10, 75);
			CbEdit.Name = "CbEdit";
			CbEdit.Size = new System.Drawing.Size(164, 17);
			CbEdit.TabIndex = 7;
			CbEdit.Text = "Редагування властивостей";
			CbEdit.CheckedChanged += CbEdit_CheckedChanged;
			// 
			// CbViewDocument
			// 
			CbViewDocument.AutoSize = true;
			CbViewDocument.Location = new System.Drawing.Point(10, 23);
			CbViewDocument.Name = "CbViewDocument";
			CbViewDocument.Size = new System.Drawing.Size(112, 17);
			CbViewDocument.TabIndex = 6;
			CbViewDocument.Text = "Перегляд бланку";
			// 
			// UCAccessSelectReport
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(ctrlTitle);
			Name = "UCAccessSelectReport";
			Size = new System.Drawing.Size(469, 215);
			((System.ComponentModel.ISupportInitialize)ctrlTitle).EndInit();
			ctrlTitle.ResumeLayout(false);
			ctrlTitle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)CbView).EndInit();
			((System.ComponentModel.ISupportInitialize)CbEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)CbViewDocument).EndInit();
			ResumeLayout(false);
		}

		#endregion

		[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.EditProperties)]
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEdit;
		[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.ViewDocument)]
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbViewDocument;
		[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.ViewProperties)]
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbView;
	}
}
