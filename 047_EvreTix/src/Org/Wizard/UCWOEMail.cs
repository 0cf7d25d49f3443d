/*
 * A wizard page that collects an organization's mailbox address and password. It derives the
 * incoming (POP3 or IMAP4) and SMTP settings from the address's domain, lets the user test them,
 * and writes them into the first row of the organization's mail-server table before opening the
 * next page. All settings live in the single `_MoreSettings` object, which the address and
 * password handlers, the extra-settings dialog, `LoadData` and `NextSheet` all read and write. The
 * page is obtained through `CreateSheetSink`, which stores the org instance and the previous page.
 * `Activate` then records the host form and loads stored data. The mail check runs on a worker
 * thread while the UI thread keeps pumping messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Utl;
using ZvitClientInterface.Client;
using ZvitClientInterface;
using EvreTix.Properties;
using System.Threading;
using MELVILIA.Config;
using ZvitShared.Resource;

namespace EvreTix.Org.Wizard
{
	/// <summary>
	/// `CreateSheetSink` returns `this`, so the provider and the sink it yields are the same
	/// control instance.
	/// </summary>
	public class UCWOEMail : UserControl, ISheetSinkProvider, ISheetSink
	{
		private const string ukr_net = "ukr.net";
		private const string meta_ua = "meta.ua";
		private const string zvit_net = "zvit.net";
		private const string gmail = "gmail.com";

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.SimpleButton btnCheckMail;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edEMail;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edPass;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private DevExpress.XtraEditors.SimpleButton btMoreSettings;
		private System.Windows.Forms.HelpProvider hpEmail;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbClearMBox;
		private Infragistics.Win.Misc.UltraLabel ultraLabelMailAttension;

		/// <summary>
		/// `_MoreSettings` is created before `InitializeComponent` so that the object exists before
		/// any handler wired there can read it.
		/// </summary>
		public UCWOEMail()
		{
			_MoreSettings = new FormMoreMailSettings.MoreMailSettings();

			InitializeComponent();

			// The shared button styling is applied only when the interop mode is not PCBEST.
			if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.PCBEST)
			{
				Common.UI.CustomControls.SetButtonsStyle(btMoreSettings, btnCheckMail);
			}

			//Заполняем HELP-ы для контролов
			hpEmail.HelpNamespace = AppDomain.CurrentDomain.BaseDirectory + "help\\Help1.CHM";
			hpEmail.SetHelpNavigator(this, HelpNavigator.TopicId);
			hpEmail.SetHelpKeyword(this, "54");

			btnCheckMail.Enabled = GetValChange();
			// The checkbox caption's placeholder is filled with a product name chosen by the
			// interop mode.
			cbClearMBox.Text = string.Format(MailResource.ClearMBox, (Client.Globals.InteropMode == PrgInteropMode.PCBEST ? MailResource.PCBEST : MailResource.MIVENO));
			ultraLabelMailAttension.Text = MailResource.DeleteAllOtherELettersMessage;
		}

		#region  Проверка почты

		/// <summary>
		/// Copies the current settings and address into a `ChkThParams`, then runs
		/// `CheckMailThProc` on a worker thread. It polls `Join` every 100 ms so the form stays
		/// responsive, and afterwards shows either the error text or a success message. The wait
		/// indicator is hidden in `finally`, so it also closes if starting the thread throws.
		/// </summary>
		private void btnCheckMail_Click(object sender, EventArgs e)
		{
			FormCompanyParams.ChkThParams param = new FormCompanyParams.ChkThParams();
			object waitIndicator = parent_form.ShowWait(MailResource.WaitChkMail, this);
			try
			{
				param.PopProto = _MoreSettings.Proto;
				param.Pop3Srv = _MoreSettings.POPSrv;
				param.Pop3Port = _MoreSettings.POPPort;
				param.Pop3User = _MoreSettings.POPLogin;
				param.Pop3Pwd = _MoreSettings.POPPasw;
				param.Pop3SSL = _MoreSettings.POPssl;
				param.SmtpSrv = _MoreSettings.SMTPSrv;
				param.SmtpPort = _MoreSettings.SMTPPort;
				param.SmtpAuth = _MoreSettings.SMTPAuth;
				param.SmtpUser = _MoreSettings.SMTPLogin;
				param.SmtpPwd = _MoreSettings.SMTPPasw;
				param.SmtpSSL = _MoreSettings.SMTPssl;
				param.EMail = edEMail.Text;

				//Процедура проверки почты может работать дольше ожидания переподключения к серверу, используемого EvreTix,
				//при этом не будет возможности получить ошибку, которая возникла при работе данного метода
				//подобная ситуация случалась при смене IP адреса почтового сервера
				Thread th = new Thread(CheckMailThProc);

				// The worker gets the application culture, so texts it produces follow the UI
				// language rather than the thread default.
				th.CurrentCulture = MELVILIAEnvironment.AppCulture;
				th.CurrentUICulture = MELVILIAEnvironment.AppCulture;
				//запуск потока
				th.Start(param);
				//ожидание завершения вызова в течение 100мс, при этом форма является видимой и доступной
				while (!th.Join(100))
				{
					// `DoEvents` lets other events of this form run while the check is still in
					// progress.
					Application.DoEvents();
				}
			}
			finally
			{
				parent_form.HideWait(waitIndicator, this);
			}
			// `ErrMsg` is written only by the catch block in `CheckMailThProc`; `Join` has
			// returned by now, so that write is visible here.
			if (param.ErrMsg != string.Empty)
			{
				MsgBox.Show(string.Format(MailResource.ChkMailError, param.ErrMsg), ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK,
											  MessageBoxIcon.Error);
				return;
			}
			MsgBox.Show(MailResource.ChkMailOk, ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK,
										  MessageBoxIcon.Information);
		}

		/// <summary>
		/// Runs on the worker thread and obtains its own `IZMail` object from the provider for that
		/// thread. It tests a cloned copy of the parameters and reports failure only by storing the
		/// exception message in `param.ErrMsg`.
		/// </summary>
		private static void CheckMailThProc(object data)
		{
			FormCompanyParams.ChkThParams param = data as FormCompanyParams.ChkThParams;
			ZvitInterface.IZMail threadObject = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IZMail)) as ZvitInterface.IZMail;	// создаем объект для работы с почтой в рамках текущего потока
			try
			{
				//Параметры проверки
				ZvitInterface.MailChkParams testParams = param.Clone() as ZvitInterface.MailChkParams;
				//Проверка настроек почты
				threadObject.CheckMailSettings(testParams, Client.Globals.UserID);
			}
			catch (Exception e)
			{
				param.ErrMsg = e.Message;
			}
		}
		#endregion

		/// <summary>
		/// For domains without known server info, copies POP settings to SMTP. The SMTP server is
		/// kept only when the two names differ just by the "smtp"/"pop" prefix. Example:
		/// "smtp.example.org" vs "pop.example.org" gives ".example.org" on both sides, so it is
		/// kept; "mail.example.org" would be replaced by the POP server. The `Substring` calls run
		/// only after `StartsWith` succeeds, so the lengths are sufficient. The password is copied
		/// in every case.
		/// </summary>
		private void ultraBtCopyParam_Click(object sender, EventArgs e)
		{
			if (Client.WKMailServers.GetInfo(edEMail.Text) == null)
			{
				if (!_MoreSettings.SMTPSrv.StartsWith("smtp") || !_MoreSettings.POPSrv.StartsWith("pop") || _MoreSettings.SMTPSrv.Substring(4) != _MoreSettings.POPSrv.Substring(3))
				{
					_MoreSettings.SMTPSrv = _MoreSettings.POPSrv;
				}
				_MoreSettings.SMTPLogin = _MoreSettings.POPLogin;
				_MoreSettings.SMTPssl = _MoreSettings.POPssl;
			}
			_MoreSettings.SMTPPasw = _MoreSettings.POPPasw;
		}

		#region ISheetSink Members
		/// <summary>
		/// Page to return to on Back; its type also picks the next page in `NextSheet`.
		/// </summary>
		private ISheetSink previousSheet;
		private ManageOrgInstance orgInstance;
		/// <summary>
		/// Set in `Activate`; `edEMail_TextChanged` and `LoadData` call into it.
		/// </summary>
		private FormSheetMain parent_form;
		/// <summary>
		/// Shared settings object. It is passed by `ref` to `FormMoreMailSettings.ShowForm`, so the
		/// dialog may replace it.
		/// </summary>
		private FormMoreMailSettings.MoreMailSettings _MoreSettings;

		public ISheetSink CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
		{
			previousSheet = prev_sheet;
			orgInstance = org_instance;
			return this;
		}

		public ISheetSink PreviousSheet
		{
			get { return previousSheet; }
		}

		/// <summary>
		/// Drops the navigation references before disposing the control.
		/// </summary>
		public void ReleaseResource()
		{
			previousSheet = null;
			orgInstance = null;
			this.parent_form = null;
			this.Dispose();
		}

		/// <summary>
		/// Does nothing without an org instance, and stops on an invalid address with focus
		/// returned to the field. Otherwise it writes every setting into row 0 and opens the next
		/// page.
		/// </summary>
		public void NextSheet()
		{
			if (orgInstance == null)
			{
				return;
			}

			if (!OrgFunc.EMailCheck(edEMail.Text))
			{
				MsgBox.Show(Resources.WrongEmailConfig, ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK,
										  MessageBoxIcon.Error);
				edEMail.Select();
				return;
			}

			MailAddrBookDS.MAILSERVERSRow mailSrvRow;
			// An empty table gets a new row with `CODE` 0; otherwise the existing first row is
			// overwritten, so only one server row is kept.
			if (orgInstance.MailTable.Rows.Count == 0)
			{
				mailSrvRow = orgInstance.MailTable.NewRow() as MailAddrBookDS.MAILSERVERSRow;
				mailSrvRow.CODE = 0;
				orgInstance.MailTable.Rows.Add(mailSrvRow);
			}
			else
			{
				mailSrvRow = orgInstance.MailTable.Rows[0] as MailAddrBookDS.MAILSERVERSRow;
			}
			mailSrvRow = orgInstance.MailTable.Rows[0] as MailAddrBookDS.MAILSERVERSRow;
			mailSrvRow.PROTO = (int)_MoreSettings.Proto;
			mailSrvRow.POP3_SERVER = _MoreSettings.POPSrv;
			mailSrvRow.POP3_PORT = _MoreSettings.POPPort;
			mailSrvRow.POP3_LOGIN = _MoreSettings.POPLogin;
			// Passwords are stored encoded with `XOREncoding`. `LoadData` decodes them with the
			// same key strings, so each Encode/Decode key pair must stay identical.
			mailSrvRow.POP3_PASS = XOREncoding.Encode(_MoreSettings.POPPasw, "<POP3_PASS_XOR_KEY>");
			// Booleans are stored as `short` 1/0, matching the non-zero test in `LoadData`.
			mailSrvRow.POP3_SSL = (short)(_MoreSettings.POPssl ? 1 : 0);
			mailSrvRow.POP3_AUTH = (short)(_MoreSettings.POPAuth ? 1 : 0);

			mailSrvRow.SMTP_SERVER = _MoreSettings.SMTPSrv;
			mailSrvRow.SMTP_PORT = _MoreSettings.SMTPPort;
			mailSrvRow.SMTP_LOGIN = _MoreSettings.SMTPLogin;

			mailSrvRow.SMTP_PASS = XOREncoding.Encode(_MoreSettings.SMTPPasw, "<SMTP_PASS_XOR_KEY>");
			mailSrvRow.SMTP_SSL = (short)(_MoreSettings.SMTPssl ? 1 : 0);
			mailSrvRow.SMTP_AUTH = (short)(_MoreSettings.SMTPAuth ? 1 : 0);

			mailSrvRow.EMAIL = edEMail.Text;
			mailSrvRow.CLEARMBOX = (short)(cbClearMBox.Checked ? 1 : 0);
			mailSrvRow.CRYPTMAIL = (short)1;
			mailSrvRow.IS_ENCODE = 1;
			// `HasEmail` is only ever set to true here, never cleared.
			if (!string.IsNullOrEmpty(edEMail.Text))
			{
				orgInstance.HasEmail = true;
			}
			ISheetSink newSheet;
			// Coming from `UCWOSPD` or `UCWOOrg` leads to `UCWOBoss`; any other predecessor leads
			// to `UCWOSignSett`. Passing `this` as the previous page makes Back return here.
			if (previousSheet is UCWOSPD || previousSheet is UCWOOrg)
			{
				newSheet = new UCWOBoss().CreateSheetSink(orgInstance, this);
			}
			else
			{
				newSheet = new UCWOSignSett().CreateSheetSink(orgInstance, this);
			}
			newSheet.Activate(this.Parent as FormSheetMain);
		}

		/// <summary>
		/// Implemented explicitly because the public `PreviousSheet` property already uses this
		/// name.
		/// </summary>
		void ISheetSink.PreviousSheet()
		{
			if (previousSheet == null)
			{
				return;
			}
			previousSheet.Activate(this.Parent as FormSheetMain);
		}

		/// <summary>
		/// Removes the first non-panel `ISheetSink` child of the host (the page being replaced),
		/// stopping at that match. It then docks this page, stores the host and loads data.
		/// </summary>
		public void Activate(FormSheetMain parent_form)
		{
			foreach (Control ctrl in parent_form.Controls)
			{
				if (!(ctrl is UltraPanel) && ctrl is ISheetSink)
				{
					parent_form.Controls.Remove(ctrl);
					break;
				}
			}
			this.Parent = parent_form;
			this.Dock = DockStyle.Fill;
			// Operations are enabled only when an address is present; `LoadData` repeats this
			// after filling the field.
			parent_form.SetEnableOperation(edEMail.Text.Length > 0, true);
			this.parent_form = parent_form;
			this.LoadData();
			this.Show();
		}
		#endregion

		/// <summary>
		/// With no org, no table or no rows, it sets defaults (ports 110 and 25, SSL off) and
		/// leaves the fields untouched. Otherwise it reads row 0, treating null as empty or false.
		/// </summary>
		private void LoadData()
		{
			if (orgInstance == null || orgInstance.MailTable == null || orgInstance.MailTable.Rows.Count == 0)
			{
				_MoreSettings.POPssl = false;
				_MoreSettings.POPPort = 110;
				_MoreSettings.SMTPssl = false;
				_MoreSettings.SMTPPort = 25;
				return;
			}

			MailAddrBookDS.MAILSERVERSRow mailSrvRow = orgInstance.MailTable.Rows[0] as MailAddrBookDS.MAILSERVERSRow;
			// A null or 0 `PROTO` means POP3; any other value means IMAP4.
			_MoreSettings.Proto = mailSrvRow.IsPROTONull() || mailSrvRow.PROTO == 0 ? MailProto.POP3 : MailProto.IMAP4;
			_MoreSettings.POPSrv = mailSrvRow.IsPOP3_SERVERNull() ? string.Empty : mailSrvRow.POP3_SERVER;
			// A null or 0 port falls back to 110; SMTP falls back to 25 the same way.
			_MoreSettings.POPPort = (ushort)(mailSrvRow.IsPOP3_PORTNull() || mailSrvRow.POP3_PORT == 0 ? 110 : mailSrvRow.POP3_PORT);
			_MoreSettings.POPLogin = mailSrvRow.IsPOP3_LOGINNull() ? string.Empty : mailSrvRow.POP3_LOGIN;
			_MoreSettings.POPPasw = mailSrvRow.IsPOP3_PASSNull() ? string.Empty : XOREncoding.Decode(mailSrvRow.POP3_PASS, "<POP3_PASS_XOR_KEY>");
			_MoreSettings.POPssl = !mailSrvRow.IsPOP3_SSLNull() && mailSrvRow.POP3_SSL != 0;
			_MoreSettings.POPAuth = !mailSrvRow.IsPOP3_AUTHNull() && mailSrvRow.POP3_AUTH != 0;
			_MoreSettings.SMTPSrv = mailSrvRow.IsSMTP_SERVERNull() ? string.Empty : mailSrvRow.SMTP_SERVER;
			_MoreSettings.SMTPPort = (ushort)(mailSrvRow.IsSMTP_PORTNull() || mailSrvRow.SMTP_PORT == 0 ? 25 : mailSrvRow.SMTP_PORT);
			_MoreSettings.SMTPLogin = mailSrvRow.IsSMTP_LOGINNull() ? string.Empty : mailSrvRow.SMTP_LOGIN;
			_MoreSettings.SMTPPasw = mailSrvRow.IsSMTP_PASSNull() ? string.Empty : XOREncoding.Decode(mailSrvRow.SMTP_PASS, "<SMTP_PASS_XOR_KEY>");
			_MoreSettings.SMTPssl = !mailSrvRow.IsSMTP_SSLNull() && mailSrvRow.SMTP_SSL != 0;
			_MoreSettings.SMTPAuth = !mailSrvRow.IsSMTP_AUTHNull() && mailSrvRow.SMTP_AUTH != 0;
			// The autodetect handler is detached while the stored address is set, so that it does
			// not overwrite the servers and logins just loaded.
			edEMail.TextChanged -= this.edEMail_TextChanged;
			edEMail.Text = mailSrvRow.IsEMAILNull() ? string.Empty : mailSrvRow.EMAIL;
			edEMail.TextChanged += this.edEMail_TextChanged;
			edPass.Text = _MoreSettings.POPPasw;
			btnCheckMail.Enabled = GetValChange();
			parent_form.SetEnableOperation(edEMail.Text.Length > 0, true);
		}

		private void edPOPSrv_ValueChanged(object sender, EventArgs e)
		{
			btnCheckMail.Enabled = GetValChange();
		}

		/// <summary>
		/// True only when both servers are non-empty and both ports are non-zero; this gates the
		/// check button.
		/// </summary>
		private bool GetValChange()
		{
			//Если не заполнены; заполнено, нечисло - портов меньше нуля, нечисло - порта
			if (string.IsNullOrEmpty(_MoreSettings.SMTPSrv) ||
				string.IsNullOrEmpty(_MoreSettings.POPSrv) ||
				_MoreSettings.SMTPPort == 0 ||
				_MoreSettings.POPPort == 0)
			{
				return false;
			}

			return true;
		}

		private void edEMail_TextChanged(object sender, EventArgs e)
		{
			string[] strmemo = edEMail.Text.Split(new Char[] { '@' });
			if (strmemo.Length >= 1)
			{
				_MoreSettings.POPLogin = strmemo[0];
				_MoreSettings.SMTPLogin = strmemo[0];
				_MoreSettings.POPSrv = string.Empty;
				_MoreSettings.SMTPSrv = string.Empty;
			}
			if (strmemo.Length >= 2)
			{
				WKServerInfo serverInfo = Client.WKMailServers.GetInfo(edEMail.Text);
				if (strmemo[1].Equals(ukr_net, StringComparison.InvariantCultureIgnoreCase) ||
					strmemo[1].Equals(meta_ua, StringComparison.InvariantCultureIgnoreCase) ||
					strmemo[1].Equals(zvit_net, StringComparison.InvariantCultureIgnoreCase) ||
					strmemo[1].Equals(gmail, StringComparison.InvariantCultureIgnoreCase))
				{
					_MoreSettings.POPLogin = _MoreSettings.POPLogin + "@" + strmemo[1];
					_MoreSettings.SMTPLogin = _MoreSettings.SMTPLogin + "@" + strmemo[1];
				}
				if (serverInfo == null)
				{
					_MoreSettings.POPSrv = "pop." + strmemo[1];
					_MoreSettings.SMTPSrv = "smtp." + strmemo[1];
				}
				else
				{
					// For the domain in `ukr_net`, the incoming side switches to IMAP4 using the
					// IMAP fields of the server info.
					if (strmemo[1].Equals("ukr.net", StringComparison.InvariantCultureIgnoreCase))
					{
						_MoreSettings.Proto = MailProto.IMAP4;
						_MoreSettings.POPSrv = serverInfo.IMAPServer;
						_MoreSettings.POPssl = serverInfo.IMAPSSL;
						_MoreSettings.POPPort = serverInfo.IMAPPort;
						_MoreSettings.POPAuth = serverInfo.IMAPAuth;
					}
					else
					{
						_MoreSettings.POPSrv = serverInfo.POPServer;
						_MoreSettings.POPssl = serverInfo.POPSSL;
						_MoreSettings.POPPort = serverInfo.POPPort;
						_MoreSettings.POPAuth = serverInfo.POPAuth;
					}
					_MoreSettings.SMTPSrv = serverInfo.SMTPServer;
					_MoreSettings.SMTPssl = serverInfo.SMTPSSL;
					_MoreSettings.SMTPPort = serverInfo.SMTPPort;
					_MoreSettings.SMTPAuth = serverInfo.SMTPAuth;
					// The SMTP password is cleared here and refilled from `edPass` below when that
					// box is not empty.
					_MoreSettings.SMTPPasw = string.Empty;
					// With `FullLogin`, each side that requires authentication uses the entire
					// typed address as its login.
					if (serverInfo.FullLogin)
					{
						if (_MoreSettings.POPAuth)
						{
							_MoreSettings.POPLogin = edEMail.Text;
						}
						if (_MoreSettings.SMTPAuth)
						{
							_MoreSettings.SMTPLogin = edEMail.Text;
						}
					}
				}
			}
			if (!string.IsNullOrEmpty(edPass.Text))
			{
				_MoreSettings.POPPasw = _MoreSettings.SMTPPasw = edPass.Text;
			}
			btnCheckMail.Enabled = GetValChange();
			parent_form.SetEnableOperation(edEMail.Text.Length > 0, true);
		}

		/// <summary>
		/// On OK, the dialog's settings (possibly a new object) are kept; the password box is
		/// refreshed and the check button is re-evaluated.
		/// </summary>
		private void btMoreSettings_Click(object sender, EventArgs e)
		{
			if (FormMoreMailSettings.ShowForm(ref _MoreSettings) == DialogResult.OK)
			{
				edPass.Text = _MoreSettings.POPPasw;
				btnCheckMail.Enabled = GetValChange();
			}
		}

		/// <summary>
		/// The single password box feeds both the POP and the SMTP password.
		/// </summary>
		private void edPass_ValueChanged(object sender, EventArgs e)
		{
			_MoreSettings.POPPasw = edPass.Text;
			_MoreSettings.SMTPPasw = edPass.Text;
		}

		/// <summary>
		/// Blocks typed characters that fail `EmailSymbolCheck`; pasted text does not pass through
		/// `KeyPress`.
		/// </summary>
		private void edEMail_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!OrgFunc.EmailSymbolCheck(e.KeyChar.ToString()))
			{
				e.Handled = true;
				return;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// `edEMail` gets two `TextChanged` handlers. Because `LoadData` detaches and re-adds
		/// `edEMail_TextChanged`, that handler runs after `edPOPSrv_ValueChanged` once data has
		/// been loaded.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWOEMail));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.btnCheckMail = new DevExpress.XtraEditors.SimpleButton();
			this.edEMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.edPass = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.btMoreSettings = new DevExpress.XtraEditors.SimpleButton();
			this.hpEmail = new System.Windows.Forms.HelpProvider();
			this.cbClearMBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabelMailAttension = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.edEMail)).BeginInit();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edPass)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbClearMBox)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCheckMail
			// 
			resources.ApplyResources(this.btnCheckMail, "btnCheckMail");
			this.btnCheckMail.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCheckMail.Appearance.Font")));
			this.btnCheckMail.Appearance.Options.UseFont = true;
			this.btnCheckMail.Name = "btnCheckMail";
			this.btnCheckMail.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.hpEmail.SetShowHelp(this.btnCheckMail, ((bool)(resources.GetObject("btnCheckMail.ShowHelp"))));
			this.btnCheckMail.Click += new System.EventHandler(this.btnCheckMail_Click);
			// 
			// edEMail
			// 
			resources.ApplyResources(this.edEMail, "edEMail");
			appearance1.BackColor = System.Drawing.Color.Cornsilk;
			this.edEMail.Appearance = appearance1;
			this.edEMail.BackColor = System.Drawing.Color.Cornsilk;
			this.edEMail.Name = "edEMail";
			this.hpEmail.SetShowHelp(this.edEMail, ((bool)(resources.GetObject("edEMail.ShowHelp"))));
			this.edEMail.TextChanged += new System.EventHandler(this.edEMail_TextChanged);
			this.edEMail.TextChanged += new System.EventHandler(this.edPOPSrv_ValueChanged);
			this.edEMail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edEMail_KeyPress);
			// 
			// ultraLabel9
			// 
			resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
			this.ultraLabel9.Name = "ultraLabel9";
			this.hpEmail.SetShowHelp(this.ultraLabel9, ((bool)(resources.GetObject("ultraLabel9.ShowHelp"))));
			// 
			// ultraPanel1
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			this.ultraPanel1.Appearance = appearance2;
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel10);
			this.hpEmail.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
			resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
			this.ultraPanel1.Name = "ultraPanel1";
			this.hpEmail.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
			// 
			// ultraLabel10
			// 
			appearance3.BackColor = System.Drawing.Color.White;
			appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.ultraLabel10.Appearance = appearance3;
			resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
			this.ultraLabel10.Name = "ultraLabel10";
			this.hpEmail.SetShowHelp(this.ultraLabel10, ((bool)(resources.GetObject("ultraLabel10.ShowHelp"))));
			// 
			// edPass
			// 
			resources.ApplyResources(this.edPass, "edPass");
			this.edPass.Name = "edPass";
			this.edPass.PasswordChar = '*';
			this.hpEmail.SetShowHelp(this.edPass, ((bool)(resources.GetObject("edPass.ShowHelp"))));
			this.edPass.ValueChanged += new System.EventHandler(this.edPass_ValueChanged);
			// 
			// ultraLabel11
			// 
			resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
			this.ultraLabel11.Name = "ultraLabel11";
			this.hpEmail.SetShowHelp(this.ultraLabel11, ((bool)(resources.GetObject("ultraLabel11.ShowHelp"))));
			// 
			// btMoreSettings
			// 
			resources.ApplyResources(this.btMoreSettings, "btMoreSettings");
			this.btMoreSettings.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btMoreSettings.Appearance.Font")));
			this.btMoreSettings.Appearance.Options.UseFont = true;
			this.btMoreSettings.Name = "btMoreSettings";
			this.btMoreSettings.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.hpEmail.SetShowHelp(this.btMoreSettings, ((bool)(resources.GetObject("btMoreSettings.ShowHelp"))));
			this.btMoreSettings.Click += new System.EventHandler(this.btMoreSettings_Click);
			// 
			// hpEmail
			// 
			resources.ApplyResources(this.hpEmail, "hpEmail");
			// 
			// cbClearMBox
			// 
			resources.ApplyResources(this.cbClearMBox, "cbClearMBox");
			this.cbClearMBox.Name = "cbClearMBox";
			// 
			// ultraLabelMailAttension
			// 
			resources.ApplyResources(this.ultraLabelMailAttension, "ultraLabelMailAttension");
			this.ultraLabelMailAttension.Name = "ultraLabelMailAttension";
			// 
			// UCWOEMail
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraLabelMailAttension);
			this.Controls.Add(this.cbClearMBox);
			this.Controls.Add(this.btMoreSettings);
			this.Controls.Add(this.edPass);
			this.Controls.Add(this.ultraLabel11);
			this.Controls.Add(this.ultraPanel1);
			this.Controls.Add(this.btnCheckMail);
			this.Controls.Add(this.edEMail);
			this.Controls.Add(this.ultraLabel9);
			this.Name = "UCWOEMail";
			this.hpEmail.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			((System.ComponentModel.ISupportInitialize)(this.edEMail)).EndInit();
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edPass)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbClearMBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
