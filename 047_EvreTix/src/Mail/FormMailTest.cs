/*
 * Dialog that edits the global mail test and mail logging settings, and lets the user view or
 * clear the mail log. The constructor copies IGlobalConfig into the controls, and the
 * CheckedChanged handlers keep the dependent controls enabled in step. FormClosing writes the
 * controls back to the same config object, but only when the dialog closes with OK. Turning test
 * mode on forces logging on and locks that checkbox.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZvitClientInterface;
using ZvitInterface;
using ZvitShared.Resource;
using ZvitClientInterface.Client;
using Common.UI;
using ZvitData;
using MELVILIA.Config;
using MELVILIA.Common;

namespace EvreTix.Mail
{
	public class FormMailTest : FormZBase
	{
		const string SETK_MAIL_LOG = "mail_log";
		const string SETK_MAIL_LOG_PATH = "mail_log_path";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbProto;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMail;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edMail;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMailLog;
		private Infragistics.Win.UltraWinEditors.UltraTrackBar trackbarMailLog;
		private Infragistics.Win.Misc.UltraLabel lbltrBarCaption;
		private Infragistics.Win.Misc.UltraLabel lblTrBarText;
		private SimpleButton btOk;
		private SimpleButton btCancel;
		private SimpleButton btShowProto;
		private SimpleButton btnClearMailLog;

		public FormMailTest()
		{
			InitializeComponent();

			if(Globals.InteropMode != PrgInteropMode.NoDevExpress)
			{
				CustomControls.SetButtonsStyle(btCancel, btShowProto, btnClearMailLog);
			}

			IGlobalConfig c = MELVILIAEnvironment.GetObject<IGlobalConfig>();
			cbProto.Checked = c.MailTestMode;
			edMail.Text = c.MailTestRcvAddr;
			// An address is treated as enabled only when one was stored, so an empty stored
			// address leaves the address box unchecked.
			cbMail.Checked = !String.IsNullOrEmpty(edMail.Text);
			// The slider is set only when a stored level is on; otherwise it keeps its designer value of
			// 1.
			cbMailLog.Checked = cbProto.Checked || c.MailLogLvl != TMLogLvl.Unknown;
			if(c.MailLogLvl != TMLogLvl.Unknown)
				trackbarMailLog.Value = (int)c.MailLogLvl;
			// The caption is refreshed here explicitly, because ValueChanged does not fire when
			// the stored level equals the slider's current value.
			ChangeMailLvlText();
		}

		private void FormMailTest_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Cancel or the window close button leaves the config untouched.
			if(DialogResult != DialogResult.OK)
				return;
			IGlobalConfig c = MELVILIAEnvironment.GetObject<IGlobalConfig>();
			c.MailTestMode = cbProto.Checked;
			// The address is kept only when test mode and the address checkbox are both on;
			// otherwise it is cleared.
			if(c.MailTestMode && cbMail.Checked)
				c.MailTestRcvAddr = edMail.Text;
			else
				c.MailTestRcvAddr = String.Empty;
			// An unchecked log box is stored as Unknown, which is the value the constructor reads
			// as logging off.
			c.MailLogLvl = cbMailLog.Checked ? (TMLogLvl)trackbarMailLog.Value : TMLogLvl.Unknown;
		}

		private void cbProto_CheckedChanged(object sender, System.EventArgs e)
		{
			cbMail.Enabled = cbProto.Checked;
			// The address box is editable only when its checkbox is both checked and enabled, so
			// turning test mode off also locks the address.
			edMail.Enabled = cbMail.Checked && cbMail.Enabled;
			if(cbProto.Checked)
			{
				cbMailLog.Checked = true;
			}
			// In test mode, logging is forced on and cannot be unchecked.
			cbMailLog.Enabled = !cbProto.Checked;
		}

		private void cbMail_CheckedChanged(object sender, System.EventArgs e)
		{
			edMail.Enabled = cbMail.Checked && cbMail.Enabled;
		}

		private void btShowProto_Click(object sender, System.EventArgs e)
		{
			string path = null;
			// Tries mail(1).txt, mail(2).txt and so on, and takes the first name whose file is
			// absent or can be deleted. For example, if mail(1).txt is locked by an open viewer,
			// its delete throws and mail(2).txt is used.
			for(int i = 1; i < Int32.MaxValue; i++)
			{
				path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), $"mail({i}).txt");
				try
				{
					File.Delete(path);
				}
				catch { continue; }
				break;
			}
			if(path == null) return;
			byte[] buf = MELVILIAEnvironment.GetObject<IZMail>().GetMailLog();
			// A null log means nothing is logged, so a message is shown instead of a file.
			if(buf != null)
			{
				File.WriteAllBytes(path, buf);
				// Without a main window, the shell call gets no owner handle.
				if(Globals.MainWindow == null)
					WinApi.ShellExecute(IntPtr.Zero, "open", path, IntPtr.Zero, IntPtr.Zero, (int)WinApi.ShowWindowCommands.SW_SHOWNORMAL);
				else
					WinApi.ShellExecute((Globals.MainWindow as Form).Handle, "open", path, IntPtr.Zero, IntPtr.Zero, (int)WinApi.ShowWindowCommands.SW_SHOWNORMAL);
			}
			else
				MsgBox.Show(MailResource.ProtoEmpty, MessageBoxIcon.Asterisk);
		}

		private void btnClearMailLog_Click(object sender, EventArgs e)
		{
			// The log is deleted only after the user answers Yes.
			if(MsgBox.Show(MailResource.DelMailLog, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				ObjHelper.GetIMail.DeleteMailLog();
				MsgBox.Show(MailResource.FileDeleteSuccessed, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void trackbarMailLog_ValueChanged(object sender, EventArgs e)
		{
			ChangeMailLvlText();
		}

		private void ChangeMailLvlText()
		{
			// The slider position is cast straight to the level enum. Any value with no case of
			// its own falls to the default caption.
			TMLogLvl value = (TMLogLvl)trackbarMailLog.Value;
			switch(value)
			{
				case TMLogLvl.Unknown: lblTrBarText.Text = "Відсутній"; break;
				case TMLogLvl.Info: lblTrBarText.Text = "Інформаційні повідомлення"; break;
				case TMLogLvl.Error: lblTrBarText.Text = "Помилки"; break;
				case TMLogLvl.SysAdm: lblTrBarText.Text = "Попередження системи"; break;
				case TMLogLvl.Warning: lblTrBarText.Text = "Попередження користувача"; break;
				case TMLogLvl.Others: lblTrBarText.Text = "Інші події"; break;
				case TMLogLvl.All: lblTrBarText.Text = "Детальна інформація"; break;
				default: lblTrBarText.Text = "Невідомий рівень"; break;
			}
		}

		private void cbMailLog_CheckedChanged(object sender, EventArgs e)
		{
			// The level caption, label and slider are usable only while logging is checked.
			lblTrBarText.Enabled = cbMailLog.Checked;
			lbltrBarCaption.Enabled = cbMailLog.Checked;
			trackbarMailLog.Enabled = cbMailLog.Checked;
			ChangeMailLvlText();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are disposed, and only on an explicit Dispose, not during
			// finalization.
			if(disposing && components != null)
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMailTest));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.cbProto = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbMail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.edMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.cbMailLog = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.trackbarMailLog = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
			this.lbltrBarCaption = new Infragistics.Win.Misc.UltraLabel();
			this.lblTrBarText = new Infragistics.Win.Misc.UltraLabel();
			this.btOk = new DevExpress.XtraEditors.SimpleButton();
			this.btCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btShowProto = new DevExpress.XtraEditors.SimpleButton();
			this.btnClearMailLog = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.cbProto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edMail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMailLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackbarMailLog)).BeginInit();
			this.SuspendLayout();
			// 
			// cbProto
			// 
			resources.ApplyResources(this.cbProto, "cbProto");
			this.cbProto.Name = "cbProto";
			this.cbProto.CheckedChanged += new System.EventHandler(this.cbProto_CheckedChanged);
			// 
			// cbMail
			// 
			resources.ApplyResources(this.cbMail, "cbMail");
			this.cbMail.Name = "cbMail";
			this.cbMail.CheckedChanged += new System.EventHandler(this.cbMail_CheckedChanged);
			// 
			// edMail
			// 
			resources.ApplyResources(this.edMail, "edMail");
			this.edMail.Name = "edMail";
			// 
			// cbMailLog
			// 
			resources.ApplyResources(this.cbMailLog, "cbMailLog");
			this.cbMailLog.Name = "cbMailLog";
			this.cbMailLog.CheckedChanged += new System.EventHandler(this.cbMailLog_CheckedChanged);
			// 
			// trackbarMailLog
			// 
			resources.ApplyResources(this.trackbarMailLog, "trackbarMailLog");
			this.trackbarMailLog.MaxValue = 5;
			this.trackbarMailLog.Name = "trackbarMailLog";
			this.trackbarMailLog.Orientation = System.Windows.Forms.Orientation.Vertical;
			appearance1.BackColor = System.Drawing.Color.White;
			this.trackbarMailLog.TrackAppearance = appearance1;
			this.trackbarMailLog.Value = 1;
			this.trackbarMailLog.ValueObject = 1;
			this.trackbarMailLog.ValueChanged += new System.EventHandler(this.trackbarMailLog_ValueChanged);
			// 
			// lbltrBarCaption
			// 
			resources.ApplyResources(this.lbltrBarCaption, "lbltrBarCaption");
			this.lbltrBarCaption.Name = "lbltrBarCaption";
			// 
			// lblTrBarText
			// 
			appearance2.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
			appearance2.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
			resources.ApplyResources(appearance2, "appearance2");
			this.lblTrBarText.Appearance = appearance2;
			resources.ApplyResources(this.lblTrBarText, "lblTrBarText");
			this.lblTrBarText.Name = "lblTrBarText";
			// 
			// btOk
			// 
			resources.ApplyResources(this.btOk, "btOk");
			this.btOk.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Appearance.Font")));
			this.btOk.Appearance.Options.UseFont = true;
			this.btOk.AutoWidthInLayoutControl = true;
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.Name = "btOk";
			this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// btCancel
			// 
			resources.ApplyResources(this.btCancel, "btCancel");
			this.btCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Appearance.Font")));
			this.btCancel.Appearance.Options.UseFont = true;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Name = "btCancel";
			this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// btShowProto
			// 
			resources.ApplyResources(this.btShowProto, "btShowProto");
			this.btShowProto.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton1.Appearance.Font")));
			this.btShowProto.Appearance.Options.UseFont = true;
			this.btShowProto.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btShowProto.Name = "btShowProto";
			this.btShowProto.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this.btShowProto.Click += new System.EventHandler(this.btShowProto_Click);
			// 
			// btnClearMailLog
			// 
			resources.ApplyResources(this.btnClearMailLog, "btnClearMailLog");
			this.btnClearMailLog.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton2.Appearance.Font")));
			this.btnClearMailLog.Appearance.Options.UseFont = true;
			this.btnClearMailLog.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnClearMailLog.Name = "btnClearMailLog";
			this.btnClearMailLog.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this.btnClearMailLog.Click += new System.EventHandler(this.btnClearMailLog_Click);
			// 
			// FormMailTest
			// 
			this.AcceptButton = this.btOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnClearMailLog);
			this.Controls.Add(this.btShowProto);
			this.Controls.Add(this.btOk);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.lbltrBarCaption);
			this.Controls.Add(this.trackbarMailLog);
			this.Controls.Add(this.cbMailLog);
			this.Controls.Add(this.edMail);
			this.Controls.Add(this.cbMail);
			this.Controls.Add(this.cbProto);
			this.Controls.Add(this.lblTrBarText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormMailTest";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMailTest_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.cbProto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edMail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMailLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackbarMailLog)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
