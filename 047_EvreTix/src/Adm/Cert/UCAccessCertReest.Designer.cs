using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface.Client;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface;
using ZvitInterface.Adm;

namespace EvreTix.Adm.Cert
{
	public class UCAccessCertReest : CommonClass
	{
		private IContainer components;

		private UltraGroupBox ctrlTitle;

		[CtrlUsing(SettingsType.RevokeCert)]
		public UltraCheckEditor CbDelete;

		[CtrlUsing(SettingsType.AddCert)]
		public UltraCheckEditor CbAdd;

		[CtrlUsing(SettingsType.RefreshBossCert)]
		public UltraCheckEditor CbRefreshBoss;

		[CtrlUsing(SettingsType.FindSecretKeyCert)]
		public UltraCheckEditor CbFindSK;

		[CtrlUsing(SettingsType.BlockRevokeCert)]
		public UltraCheckEditor CbBlockRevokeCert;

		[CtrlUsing(SettingsType.ChangeSecretKeyPwdCert)]
		public UltraCheckEditor CbChangeSKPwd;

		[CtrlUsing(SettingsType.ChangePrintCert)]
		public UltraCheckEditor CbChangePrint;

		[CtrlUsing(SettingsType.ChangeTypeCert)]
		public UltraCheckEditor CbChangeTypeCert;

		public override string TitleText
		{
			get
			{
				return ctrlTitle.Text;
			}
			set
			{
				ctrlTitle.Text = value;
			}
		}

		public UCAccessCertReest()
		{
			InitializeComponent();
			if (Globals.InteropMode == PrgInteropMode.VtoB)
			{
				CbRefreshBoss.Visible = false;
			}
			base.MethodSetChBsCall += UCAccessCertReest_MethodSetCBsCall;
		}

		private void UCAccessCertReest_MethodSetCBsCall(bool check)
		{
			foreach (Control control in ctrlTitle.Controls)
			{
				if (control is UltraCheckEditor ultraCheckEditor)
				{
					ultraCheckEditor.Checked = check;
				}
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
			this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
			this.CbChangePrint = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.CbRefreshBoss = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.CbFindSK = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.CbBlockRevokeCert = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.CbChangeSKPwd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.CbDelete = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.CbAdd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.CbChangeTypeCert = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
			this.ctrlTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CbChangePrint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CbRefreshBoss)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CbFindSK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CbBlockRevokeCert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CbChangeSKPwd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CbDelete)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CbAdd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CbChangeTypeCert)).BeginInit();
			this.SuspendLayout();
			// 
			// ctrlTitle
			// 
			this.ctrlTitle.Controls.Add(this.CbChangeTypeCert);
			this.ctrlTitle.Controls.Add(this.CbChangePrint);
			this.ctrlTitle.Controls.Add(this.CbRefreshBoss);
			this.ctrlTitle.Controls.Add(this.CbFindSK);
			this.ctrlTitle.Controls.Add(this.CbBlockRevokeCert);
			this.ctrlTitle.Controls.Add(this.CbChangeSKPwd);
			this.ctrlTitle.Controls.Add(this.CbDelete);
			this.ctrlTitle.Controls.Add(this.CbAdd);
			this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
			this.ctrlTitle.Name = "ctrlTitle";
			this.ctrlTitle.Size = new System.Drawing.Size(469, 360);
			this.ctrlTitle.TabIndex = 1;
			this.ctrlTitle.Text = "Заголовок элемента управления:";
			// 
			// CbChangePrint
			// 
			this.CbChangePrint.AutoSize = true;
			this.CbChangePrint.Location = new System.Drawing.Point(10, 161);
			this.CbChangePrint.Name = "CbChangePrint";
			this.CbChangePrint.Size = new System.Drawing.Size(48, 17);
			this.CbChangePrint.TabIndex = 16;
			this.CbChangePrint.Text = "Друк";
			// 
			// CbRefreshBoss
			// 
			this.CbRefreshBoss.AutoSize = true;
			this.CbRefreshBoss.Location = new System.Drawing.Point(10, 186);
			this.CbRefreshBoss.Name = "CbRefreshBoss";
			this.CbRefreshBoss.Size = new System.Drawing.Size(233, 17);
			this.CbRefreshBoss.TabIndex = 15;
			this.CbRefreshBoss.Text = "Оновлення даних в картці підприємства";
			// 
			// CbFindSK
			// 
			this.CbFindSK.AutoSize = true;
			this.CbFindSK.Location = new System.Drawing.Point(10, 136);
			this.CbFindSK.Name = "CbFindSK";
			this.CbFindSK.Size = new System.Drawing.Size(154, 17);
			this.CbFindSK.TabIndex = 13;
			this.CbFindSK.Text = "Пошук секретного ключа";
			// 
			// CbBlockRevokeCert
			// 
			this.CbBlockRevokeCert.AutoSize = true;
			this.CbBlockRevokeCert.Location = new System.Drawing.Point(10, 111);
			this.CbBlockRevokeCert.Name = "CbBlockRevokeCert";
			this.CbBlockRevokeCert.Size = new System.Drawing.Size(225, 17);
			this.CbBlockRevokeCert.TabIndex = 12;
			this.CbBlockRevokeCert.Text = "Блокування, відкликання сертифікатів";
			// 
			// CbChangeSKPwd
			// 
			this.CbChangeSKPwd.AutoSize = true;
			this.CbChangeSKPwd.Location = new System.Drawing.Point(10, 86);
			this.CbChangeSKPwd.Name = "CbChangeSKPwd";
			this.CbChangeSKPwd.Size = new System.Drawing.Size(92, 17);
			this.CbChangeSKPwd.TabIndex = 11;
			this.CbChangeSKPwd.Text = "Зміна пароля";
			// 
			// CbDelete
			// 
			this.CbDelete.AutoSize = true;
			this.CbDelete.Location = new System.Drawing.Point(10, 61);
			this.CbDelete.Name = "CbDelete";
			this.CbDelete.Size = new System.Drawing.Size(154, 17);
			this.CbDelete.TabIndex = 9;
			this.CbDelete.Text = "Видалення сертификатів";
			// 
			// CbAdd
			// 
			this.CbAdd.Location = new System.Drawing.Point(10, 23);
			this.CbAdd.Name = "CbAdd";
			this.CbAdd.Size = new System.Drawing.Size(447, 30);
			this.CbAdd.TabIndex = 7;
			this.CbAdd.Text = "Додавання сертифікатів (з диску, завантаження з Інтернету, перегляд властивостей, " +
    "збереження на диск)";
			// 
			// CbChangeTypeCert
			// 
			this.CbChangeTypeCert.AutoSize = true;
			this.CbChangeTypeCert.Location = new System.Drawing.Point(10, 211);
			this.CbChangeTypeCert.Name = "CbChangeTypeCert";
			this.CbChangeTypeCert.Size = new System.Drawing.Size(146, 17);
			this.CbChangeTypeCert.TabIndex = 17;
			this.CbChangeTypeCert.Text = "Зміна типу сертифіката";
			// 
			// UCAccessCertReest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ctrlTitle);
			this.Name = "UCAccessCertReest";
			this.Size = new System.Drawing.Size(469, 360);
			((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
			this.ctrlTitle.ResumeLayout(false);
			this.ctrlTitle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CbChangePrint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbRefreshBoss)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbFindSK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbBlockRevokeCert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbChangeSKPwd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbDelete)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbAdd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbChangeTypeCert)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
