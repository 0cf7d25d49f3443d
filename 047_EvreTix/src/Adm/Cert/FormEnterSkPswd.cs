/*
 * Dialog that collects where and how the secret key for a certificate request is stored: in a
 * password-protected file, on a hardware token, or in cloud storage. It turns the user's input
 * into a CreateReqOption. The three medium check editors act as one choice, and each change relays
 * out the form (EnableTokenInputs), refreshes the password hint (ShowPanelAttantion) and
 * re-evaluates the OK button (EnableOkBtn). On OK the click handler validates the chosen medium,
 * for a token by connecting and disconnecting with the entered PIN, and only then does
 * FillRequestOption build the result. The caller constructs the form with a KeyGenOption, may lock
 * the medium with SetMediaType, shows it modally and reads CreateReqOption and NeedPrint after an
 * OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZvitInterface;
using MELVILIA.Config;
using ZvitInterface.UniCrypt;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared;
using static ZvitInterface.ObjHelper;
using DevExpress.XtraEditors;
using Common.UI;

namespace EvreTix.Adm.Cert
{
	public class FormEnterSkPswd : FormZBase
	{

		/// <summary>
		/// Null until an OK click passes validation; FillRequestOption replaces it with a new
		/// instance on each successful click.
		/// </summary>
		private CreateReqOption _CreateReqOption;
		/// <summary>
		/// Secure-signing password policy, loaded in the Load handler; it is null before that, and
		/// ShowPanelAttantion treats null as no policy.
		/// </summary>
		private SignSecureParams SecureParam;
		/// <summary>
		/// Token picked through edToken's button, or null when none is picked or the pick was
		/// rejected; after a failed PIN check it is replaced by freshly read token info.
		/// </summary>
		private UADonglesTokenInfo? _Token;
		private KeyGenOption _KGO;
		private bool OnlySaveKey;

		/// <summary>
		/// Операция формирования запроса на сертификат на выбранном носителе
		/// </summary>
		private bool UseToken => cbKeyToken.Checked;

		private bool UseSmartId => cbKeySmartId.Checked;

		/// <summary>
		/// Слот выбранного носителя, если выбран именованный носитель
		/// </summary>
		private string NamedTokenUser => _Token?.UseNamedKeys() == true ? edNamedTokenUser.Text : null;

		/// <summary>
		/// Пароль подключения по слоту, если выбран именованный носитель
		/// </summary>
		private string NamedTokenPass => _Token?.UseNamedKeys() == true ? edNamedTokenPass.Text : null;

		/// <summary>
		/// Display scaling in percent: the physical pixel width of the primary screen divided by
		/// the WPF width in device-independent units, times 100. For example, 1920 pixels reported
		/// as 1280 units gives 150. EnableTokenInputs matches only exactly 100, 125 and 150; any
		/// other result keeps the designer layout.
		/// </summary>
		private double PrimaryScreenWidth = (100 * Screen.PrimaryScreen.Bounds.Width) / System.Windows.SystemParameters.PrimaryScreenWidth;


		/// <summary>
		/// Shared setup for the public constructor: builds the controls, hides the reveal buttons
		/// of the still-empty password boxes and loads the stored destination folder.
		/// </summary>
		private FormEnterSkPswd()
		{
			InitializeComponent();

			// Outside FormsZ interop mode the cancel button takes the shared custom style.
			if (Client.Globals.InteropMode != PrgInteropMode.FormsZ)
				Common.UI.CustomControls.SetButtonsStyle(btnCancel);

			VisibleShowPasswordBtn();

			InitDstDir();
		}

		//конструктор для операции формирования запроса на сертификат
		public FormEnterSkPswd(KeyGenOption kgo, bool canPrint = false, bool onlySaveKey = false)
			: this()
		{
			// ставим CloudKey и отключаем доступ к остальным
			if (kgo.OnlySmartId)
			{
				// Setting Checked raises cbKeyFile_CheckedChanged, which unchecks the other two
				// editors and relays out the form, all before Load has run.
				cbKeySmartId.Checked = true;
				cbKeyFile.Enabled = false;
				cbKeyToken.Enabled = false;
			}

			_KGO = kgo;
			OnlySaveKey = onlySaveKey;

			if (!canPrint)
				ucePrint.Visible = false;
			// With several requests the title gets a counter; for example, curReqNum 2 and
			// reqCount 3 append "(2 з 3)".
			if (_KGO.reqCount > 1)
				Text = Text + "(" + _KGO.curReqNum.ToString() + " з " + _KGO.reqCount.ToString() + ")";
			lblKeyInfo.Text = _KGO.reqTypeStr;

			// A preset operation selects the matching option and locks it. The indices follow the
			// designer item order: 0 is mail, 1 is optical disc, 2 is save to disk.
			if (_KGO.certReqOper != CertReqOper.None)
			{
				switch (_KGO.certReqOper)
				{
					case CertReqOper.SendByMail:
						uOperation.CheckedIndex = 0;
						break;

					case CertReqOper.SaveToDisk:
						uOperation.CheckedIndex = 2;
						break;

					case CertReqOper.SaveToCD:
						uOperation.CheckedIndex = 1;
						break;
				}
				uOperation.Enabled = false;
			}
			// No token is selected yet, so this hides and clears the named-token fields.
			SetNamedTokenEnabled();
		}

		/// <summary>
		/// Works out whether OK is available from the chosen medium. A token needs a selected token
		/// and a non-empty PIN. The cloud mode needs matching passwords of at least 8 characters,
		/// with complexity checked only on click. The file mode needs matching passwords of at
		/// least 3 characters and an existing destination folder.
		/// </summary>
		private void EnableOkBtn()
		{
			bool enable;

			if (UseToken)
			{
				enable = _Token != null && !string.IsNullOrEmpty(edTokenPass.Text);
			}
			else if (UseSmartId)
			{
				enable = uTEdSkPwd.Text == uTEdRepeatSkPwd.Text && uTEdSkPwd.TextLength >= 8;
			}
			else
			{
				enable = uTEdSkPwd.Text == uTEdRepeatSkPwd.Text && uTEdSkPwd.TextLength >= 3 && System.IO.Directory.Exists(uTEdDstDir.Text);
			}

			bntOk.Enabled = enable;
		}

		/// <summary>
		/// The button's DialogResult is OK, so the dialog closes unless a check sets DialogResult
		/// to None. The file mode goes straight to FillRequestOption; the cloud mode checks
		/// complexity first, and the token mode proves the PIN by connecting.
		/// </summary>
		private void bntOk_Click(object sender, EventArgs e)
		{
			
			UADonglesTokenInfo activeToken = new UADonglesTokenInfo();

			if (UseSmartId)
			{
				if (!ValidateSmartIdPassword(uTEdSkPwd.Text))
				{
					MsgBox.Show("Пароль не відповідає вимогам складності", MessageBoxIcon.Warning);
					DialogResult = DialogResult.None;
					return;
				}
			}
			else if (UseToken && _Token != null && edTokenPass.Text != null)
			{
				// A token already flagged as PIN-locked is refused before any connect attempt.
				if (((_Token.Value.TokenFlags & UADonglesTokenFlags.UA_TOKEN_FLAG_LOCKED)
					== UADonglesTokenFlags.UA_TOKEN_FLAG_LOCKED))
				{
					MsgBox.Show(Properties.Resources.TokenUserPinLocked, MessageBoxButtons.OK, MessageBoxIcon.Error);
					DialogResult = DialogResult.None;
					return;
				}
				else
				{
					// On the last remaining try the user must confirm before the attempt is made;
					// answering No keeps the dialog open.
					if (((_Token.Value.TokenFlags & UADonglesTokenFlags.UA_TOKEN_FLAG_FINALTRY)
						== UADonglesTokenFlags.UA_TOKEN_FLAG_FINALTRY))
					{
						if (MsgBox.Show(Properties.Resources.TokenUserPinFinalTry, MessageBoxButtons.YesNo, MessageBoxIcon.Error)
							== DialogResult.No)
						{
							DialogResult = DialogResult.None;
							return;
						}
					}
				}

				int _err;
				int _ConnectHandle;

				IUniCryptSrvTokens v_UniCryptSrvTokens = MELVILIAEnvironment.GetObject<IUniCryptSrvTokens>();
				UADongleId dongleId = UADongleId.FromInfo(_Token.Value);
				string pass;
				// For named tokens the credential is built by Dongles_Pass from the named-user
				// fields; otherwise the PIN box text is used as is.
				if (dongleId.UseNamedKeys) //именованные носители
					pass = UniCryptWrapper.Dongles_Pass(dongleId, NamedTokenUser, NamedTokenPass);
				else
					pass = edTokenPass.Text;

				// Slots flagged as in service are connected through the IUniCryptSrvTokens object
				// when that object lives outside this app domain or is a generated proxy type;
				// otherwise the local wrapper connects directly.
				if (((_Token.Value.SlotFlags & UADonglesSlotFlags.UA_SLOTFLAGS_IN_SERVICE_EX) != 0)
					&& (System.Runtime.Remoting.RemotingServices.IsObjectOutOfAppDomain(v_UniCryptSrvTokens)
					|| v_UniCryptSrvTokens.GetType().Namespace == "Castle.Proxies"))
				{
					_err = v_UniCryptSrvTokens.Dongles_ConnectKey(dongleId, pass, out _ConnectHandle);
				}
				else
				{
					_err = UniCryptWrapper.Dongles_ConnectKey(dongleId, pass, out _ConnectHandle);
				}

				try
				{
					// On failure the token info is read again, so the message reflects flags
					// changed by this attempt, for example a token that has just become locked.
					if (_err != 0)
					{
						UniCryptWrapper.Dongles_GetTokenInfo(dongleId, out activeToken);
						_Token = activeToken;

						string message;

						if ((_Token.Value.TokenFlags
							& UADonglesTokenFlags.UA_TOKEN_FLAG_LOCKED)
							== UADonglesTokenFlags.UA_TOKEN_FLAG_LOCKED)
						{
							message = Properties.Resources.TokenWrongPasswordBlocked;
						}
						else
						{
							message = (_Token.Value.UseNamedKeys()) ?
								ZvitInterface.Doc.DocSigner.BadPwd : Properties.Resources.TokenWrongPassword;
						}

						MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
						DialogResult = DialogResult.None;
					}
				}
				finally
				{
					// This test matches the one used by the connect step, so the key is
					// disconnected through the same object that connected it.
					if ((_Token.Value.SlotFlags & UADonglesSlotFlags.UA_SLOTFLAGS_IN_SERVICE_EX) != 0
						&& (System.Runtime.Remoting.RemotingServices.IsObjectOutOfAppDomain(v_UniCryptSrvTokens)
						|| v_UniCryptSrvTokens.GetType().Namespace == "Castle.Proxies"))
					{
						v_UniCryptSrvTokens.Dongles_DisconnectKey(_ConnectHandle);
					}
					else
					{
						UniCryptWrapper.Dongles_DisconnectKey(_ConnectHandle);
					}
				}

				// A failed connect leaves DialogResult at None (set above) and skips building the
				// options.
				if (_err != 0)
					return;
			}

			FillRequestOption();
		}

		/// <summary>
		/// Cloud-key password rule: at least 8 characters and at least three of four classes,
		/// namely digits, lower-case letters, upper-case letters (Latin or the listed Cyrillic) and
		/// any other character. "Abcdefg1" scores three and passes; "abcdefgh" scores one and
		/// fails. Null is treated as empty and fails.
		/// </summary>
		private bool ValidateSmartIdPassword(string password)
		{
			password = password ?? string.Empty;

			var digitRegex = new System.Text.RegularExpressions.Regex("[0-9]");
			var lowerRegex = new System.Text.RegularExpressions.Regex("[a-zа-яіїє]");
			var upperRegex = new System.Text.RegularExpressions.Regex("[A-ZА-ЯІЇЄ]");
			var symbolRegex = new System.Text.RegularExpressions.Regex(@"[^a-zA-Zа-яіїєА-ЯІЇЄ0-9]");

			var passwordCategory = (digitRegex.Match(password).Success ? 1 : 0)
				+ (lowerRegex.Match(password).Success ? 1 : 0)
				+ (upperRegex.Match(password).Success ? 1 : 0)
				+ (symbolRegex.Match(password).Success ? 1 : 0);

			if (password.Length < 8 || passwordCategory < 3)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Опции запроса на сертификат
		/// </summary>
		public CreateReqOption CreateReqOption
		{
			get
			{
				return _CreateReqOption;
			}
		}

		/// <summary>
		/// Reads the print check editor; the constructor only hides it when canPrint is false, so
		/// it keeps its designer default of checked.
		/// </summary>
		public bool NeedPrint
		{
			get
			{
				return ucePrint.Checked;
			}
		}

		/// <summary>
		/// Both password boxes follow the same order: hint text first, then OK state, then
		/// reveal-button visibility.
		/// </summary>
		private void uTEdSkPwd_TextChanged(object sender, EventArgs e)
		{
			ShowPanelAttantion();
			EnableOkBtn();

			VisibleShowPasswordBtn();
		}

		private void uTEdRepeatSkPwd_TextChanged(object sender, EventArgs e)
		{
			ShowPanelAttantion();
			EnableOkBtn();

			VisibleShowPasswordBtn();
		}

		/// <summary>
		/// The chosen folder is written to CertReqDocEditParams.SKDstDirectory and read back by
		/// InitDstDir, so the text box mirrors that setting; its ValueChanged event then re-runs
		/// EnableOkBtn.
		/// </summary>
		private void uTEdDstDir_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			FolderBrowserDialog _FolderBrowserDialog = new FolderBrowserDialog();
			_FolderBrowserDialog.SelectedPath = uTEdDstDir.Text;
			if (_FolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				CertReqDocEditParams.SKDstDirectory = _FolderBrowserDialog.SelectedPath;
				InitDstDir();
			}
		}

		private void uTEdParol_TextChanged(object sender, EventArgs e)
		{
			EnableOkBtn();
		}

		/// <summary>
		/// Builds the result from the current controls. The password comes from the PIN box for a
		/// token and from the file password box in every other mode, including the cloud mode.
		/// </summary>
		private void FillRequestOption()
		{
			_CreateReqOption = new CreateReqOption();
			_CreateReqOption.Pswd = UseToken ? edTokenPass.Text : uTEdSkPwd.Text;

			// Named-token credentials are copied only for a named token in token mode; every other
			// case sets them to null.
			if (_Token?.UseNamedKeys() == true)
			{
				_CreateReqOption.NamedTokenUser = UseToken ? edNamedTokenUser.Text : null;
				_CreateReqOption.NamedTokenPswd = UseToken ? edNamedTokenPass.Text : null;
			}
			else
			{
				_CreateReqOption.NamedTokenUser = null;
				_CreateReqOption.NamedTokenPswd = null;
			}

			_CreateReqOption.SKDstDir = uTEdDstDir.Text;
			// The operation is the DataValue of the checked option (1, 3 or 2 in designer order),
			// converted to CertReqOper.
			_CreateReqOption.CertReqOper = (CertReqOper)Convert.ToInt16(uOperation.CheckedItem.DataValue);

			// Instead of a selected token, the cloud mode gets a built-in token description with a
			// fixed provider name, the in-service slot flag and Stationary set to 1.
			if (UseSmartId)
			{
				_CreateReqOption.Token = new UADonglesTokenInfo()
				{
					ProviderName = "CloudKey",
					SlotFlags = UADonglesSlotFlags.UA_SLOTFLAGS_IN_SERVICE,
					Stationary = 1
				};
			}
			else
			{
				_CreateReqOption.Token = _Token;
			}
		}
		private void InitDstDir()
		{
			uTEdDstDir.Text = CertReqDocEditParams.SKDstDirectory;
		}

		private void uTEdDstDir_ValueChanged(object sender, EventArgs e)
		{
			EnableOkBtn();
		}

		/// <summary>
		/// Loads the signing policy before the first hint refresh and layout pass.
		/// </summary>
		private void FormEnterSkPswd_Load(object sender, EventArgs e)
		{
			ISignSecure signSecure = MELVILIAEnvironment.GetObject<ISignSecure>();
			SecureParam = signSecure.GetParams();
			ShowPanelAttantion();

			EnableTokenInputs();
		}

		/// <summary>
		/// In the cloud mode the panel is always shown and reports the first problem: low
		/// complexity, then a mismatch once the repeat box has text. Other modes clear the hint and
		/// hide the panel when there is no active secure-signing policy. With a policy, a password
		/// that passes CheckPassword unlocks the repeat box and only a mismatch is reported; a
		/// failing one locks the repeat box and gets a length or complexity message. The policy
		/// path leaves the panel's visibility as it was.
		/// </summary>
		private void ShowPanelAttantion()
		{
			if (UseSmartId)
			{
				MakeVisiblePnlAttantion(true);

				if (!ValidateSmartIdPassword(uTEdSkPwd.Text))
				{
					uLblAttantion.Text = "Пароль має містити від 8 знаків, включаючи знаки мінімум трьох категорій: великі букви, малі букви, цифри, символи.";
					return;
				}
				if (!string.IsNullOrEmpty(uTEdRepeatSkPwd.Text) && !uTEdSkPwd.Text.Equals(uTEdRepeatSkPwd.Text))
				{
					uLblAttantion.Text = Properties.Resources.SecureSignPwdDiff;
					return;
				}

				uLblAttantion.Text = null;
				return;
			}

			uLblAttantion.Text = null;

			if (SecureParam == null || !SecureParam.IsSecureSign)
			{
				MakeVisiblePnlAttantion(false);
				return;
			}

			string pwd = uTEdSkPwd.Text;
			string strAttantion = string.Empty;

			if (SecureParam.CheckPassword(pwd))
			{
				uTEdRepeatSkPwd.Enabled = true;

				if (!uTEdSkPwd.Text.Equals(uTEdRepeatSkPwd.Text))
				{
					strAttantion = Properties.Resources.SecureSignPwdDiff;
				}
			}
			else
			{
				uTEdRepeatSkPwd.Enabled = false;
				bool islongenough = SecureParam.IsLongEnough(pwd);
				bool iscomplex = SecureParam.IsPassIsComplex(pwd);

				strAttantion = FormMsgAboutPwd(islongenough, iscomplex, SecureParam.MinLength);
			}

			uLblAttantion.Text = strAttantion;
		}

		/// <summary>
		/// Желательный формат пароля, комплексный или минимальной длины
		/// </summary>
		/// <param name="islongenough">Признак проверки на длину</param>
		/// <param name="iscomplex">Признак проверки на комплексность</param>
		/// <param name="MinLength">Минимальная длина в символах</param>
		public static string FormMsgAboutPwd(bool islongenough, bool iscomplex, int MinLength)
		{
			// Picks one message: both checks failing give the combined text with MinLength, a
			// short password gives the length text, and low complexity gives the complexity text;
			// when both checks pass the result is empty.
			StringBuilder _message = new StringBuilder();

			if (!islongenough && !iscomplex)
			{
				_message.Append(string.Format(Properties.Resources.SecureSignPwdMustBeComplex, MinLength));
			}
			else if (!islongenough)
			{
				_message.Append(string.Format(Properties.Resources.SecureSignPwdIsNotLongEnough, MinLength));
			}
			else if (!iscomplex)
			{
				_message.Append(Properties.Resources.SecureSignPwdIsNotComplex);
			}

			return _message.ToString();
		}

		/// <summary>
		/// Changes visibility only when it actually differs, then repaints the form in either case.
		/// </summary>
		private void MakeVisiblePnlAttantion(bool visible)
		{
			if (!visible && pnlAttantion.Visible)
			{
				pnlAttantion.Visible = visible;
			}
			else if (visible && !pnlAttantion.Visible)
			{
				pnlAttantion.Visible = visible;
			}

			Refresh();
		}

		/// <summary>
		/// Opens the token picker in write mode. For the three listed dongle types, any key array
		/// returned by enumeration rejects the token and offers to open the help file. Otherwise
		/// the token is kept only if CheckForKeyPair accepts it. A rejected token is cleared, which
		/// keeps OK disabled in token mode.
		/// </summary>
		private void edToken_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			using (FormSelectToken form = new FormSelectToken(FormSelectToken.Mode.Write))
			{
				if (form.ShowDialog(this) != DialogResult.OK)
					return;

				DongleType _dt = UniCryptWrapper.Dongles_GetType(form.Selected.Value);
				if (_dt == DongleType.Avtor || _dt == DongleType.Aladdin || _dt == DongleType.SafeNet)
				{
					UADonglesKeyInfo[] v_TokenKeys;
					UniCryptWrapper.Dongles_EnumTokenKeys(UADongleId.FromInfo(form.Selected.Value), out v_TokenKeys);
					if (v_TokenKeys != null)
					{
						_Token = null;
						SetCurTokenLabel();
						EnableOkBtn();
						if (MsgBox.Show("Обраний захищений носій вже містить секретні ключі та не може бути використаний "
							+ Environment.NewLine + "для продовження, перевидачі або генерації нових ключів.\n"
							+ Environment.NewLine + "Для продовження необхідно очистити або використати інший носій. "
							+ Environment.NewLine + "Переглянути інструкцію?",
							Client.Globals.PrgName,
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question
							) == System.Windows.Forms.DialogResult.Yes)
							Help.ShowHelp(this, AppDomain.CurrentDomain.BaseDirectory + "help\\UCAsignCert.chm", "admcert_iit.htm");
						return;
					}
				}

				_Token = form.Selected;

				if (!CheckForKeyPair())
				{
					_Token = null;
					SetCurTokenLabel();
					EnableOkBtn();
					MsgBox.Show("На обраному носії вже збережено секретний ключ."
						+ Environment.NewLine + "Будь ласка, оберіть інший носій або очистіть даний");
					return;
				}

				SetCurTokenLabel();
				EnableOkBtn();

				// The manufacturer ID compared here gets an 8-character PIN limit, matching the
				// note in uLblAtToken; any other token sets the limit to 0.
				if (_Token.Value.SlotManufacturerID.ToLower() == "avtor")
					edTokenPass.MaxLength = 8;
				else
					edTokenPass.MaxLength = 0;

			}
		}

		/// <summary>
		/// Updates the named-token fields first, then shows the manufacturer, label and serial
		/// number, or clears the box when no token is set.
		/// </summary>
		private void SetCurTokenLabel()
		{
			SetNamedTokenEnabled();
			if (_Token == null)
			{
				edToken.Text = null;
				return;
			}
			edToken.Text = _Token.Value.TokenManufacturerID + " " + _Token.Value.TokenLabel + " " + _Token.Value.TokenSerialNumber;
		}

		/// <summary>
		/// Установка активности элементов для именованного носителя
		/// </summary>
		private void SetNamedTokenEnabled()
		{
			// The disabling branch also clears both named fields, so values typed for an earlier
			// named token do not linger.
			if (_Token?.UseNamedKeys() == true)
			{
				lblNamedTokenUser.Enabled = true;
				edNamedTokenUser.Enabled = true;
				lblNamedTokenPass.Visible = true;
				edNamedTokenPass.Visible = true;
			}
			else
			{
				lblNamedTokenUser.Enabled = false;
				edNamedTokenUser.Enabled = false;
				edNamedTokenUser.Clear();
				lblNamedTokenPass.Visible = false;
				edNamedTokenPass.Visible = false;
				edNamedTokenPass.Clear();
			}
		}

		/// <summary>
		/// Lays out the form for the chosen medium, then applies fixed positions for scaling 100,
		/// 125 or 150. Layout is suspended so the many size and location changes land in one pass,
		/// and ResumeLayout runs in finally. With OnlySaveKey the save group is hidden in token and
		/// cloud modes; the file mode keeps it for the folder but hides the operation choice.
		/// </summary>
		private void EnableTokenInputs()
		{
			try
			{
				SuspendLayout();

				if (UseToken)
				{
					gbToken.Visible = true;
					gbFile.Visible = false;
					lbPathCaption.Text = "Каталог для збереження заявки: ";
					if (PrimaryScreenWidth == 150 || PrimaryScreenWidth == 125)
					{
						ultraLabel7.Location = new System.Drawing.Point(0, 3);

						gbToken.Size = new System.Drawing.Size(509, 205);
						pnlTokenKeys.Size = new System.Drawing.Size(503, 195);

						ultraLabel6.Location = new System.Drawing.Point(15, 110);
						edTokenPass.Location = new System.Drawing.Point(210, 110);

						lblNamedTokenPass.Location = new System.Drawing.Point(15, 70);
						edNamedTokenPass.Location = new System.Drawing.Point(210, 70);

						uLblAtToken.Location = new System.Drawing.Point(14, 140);
						uLblAtToken.Size = new System.Drawing.Size(474, 45);
					}
					if (OnlySaveKey)
					{
						gbSave.Visible = false;
					}
				}
				else if (UseSmartId)
				{
					gbToken.Visible = false;
					gbFile.Visible = true;
					lbPathCaption.Text = "Каталог для збереження заявки: ";

					if (PrimaryScreenWidth == 150)
					{
						ultraPanel3.Size = new System.Drawing.Size(509, 120);
						saveOptions.Size = new Size(479, 90);

						gbFile.Size = new System.Drawing.Size(550, 200);
						pnlAttantion.Size = new System.Drawing.Size(503, 90);
					}
					if (OnlySaveKey)
					{
						gbSave.Visible = false;
					}
				}
				else
				{
					gbToken.Visible = false;
					gbFile.Visible = true;
					gbSave.Visible = true;

					lbPathCaption.Text = "Каталог для збереження заявки і секретних ключів: ";

					if (PrimaryScreenWidth == 150)
					{
						gbFile.Size = new System.Drawing.Size(550, 140);
						pnlFileKeys.Size = new System.Drawing.Size(550, 100);
						ultraLabel1.Location = new System.Drawing.Point(8, 30);
						uTEdSkPwd.Location = new System.Drawing.Point(190, 31);
						uTEdRepeatSkPwd.Location = new System.Drawing.Point(190, 68);

						lbPathCaption.Location = new System.Drawing.Point(6, 6);
						uTEdDstDir.Location = new System.Drawing.Point(9, 28);
					}

					if (OnlySaveKey)
					{
						lbPathCaption.Text = "Каталог для збереження секретних ключів: ";
						uOperation.Visible = false;
						gbSave.Size = new Size(600, 65);
						
						if (PrimaryScreenWidth != 150)
						{
							lbPathCaption.Location = new System.Drawing.Point(6, 6);
							uTEdDstDir.Location = new System.Drawing.Point(9, 25);
						}
					}
				}

				// The form's AutoScaleMode is None, so button positions and sizes are set by hand
				// for each scaling value.
				if (PrimaryScreenWidth == 100)
				{
					if (Client.Globals.InteropMode == PrgInteropMode.FormsZ)
					{
						this.btnCancel.Location = new System.Drawing.Point(418, 17);
						this.bntOk.Location = new System.Drawing.Point(305, 17);
						this.bntOk.Size = this.btnCancel.Size = new System.Drawing.Size(94, 27);
					}

					cbKeySmartId.AutoSize = true;
				}
				else if (PrimaryScreenWidth == 125)
				{
					ultraLabel7.Location = new System.Drawing.Point(13, 12);
					
					cbKeySmartId.AutoSize = true;

					if (Client.Globals.InteropMode == PrgInteropMode.FormsZ)
					{
						this.btnCancel.Location = new System.Drawing.Point(418, 17);
						this.bntOk.Location = new System.Drawing.Point(305, 17);
						this.bntOk.Size = this.btnCancel.Size = new System.Drawing.Size(94, 27);
					}
					else
					{
						this.btnCancel.Location = new System.Drawing.Point(425, 17);
						this.bntOk.Location = new System.Drawing.Point(315, 17);
						this.bntOk.Size = this.btnCancel.Size = new System.Drawing.Size(90, 25);
					}
				}
				else if (PrimaryScreenWidth == 150)
				{
					Width = 610;
					this.panel3.Width = 610;

					this.btnCancel.Location = new System.Drawing.Point(496, 15);
					this.bntOk.Location = new System.Drawing.Point(360, 15);
					this.bntOk.Size = this.btnCancel.Size = new System.Drawing.Size(110, 32);

					lblKeyInfo.Size = new Size(Width, 23);
					tableLayoutPanel1.Size = new System.Drawing.Size(600, 282);

					ultraPanel3.Size = new Size(600, 110);
					saveOptions.Size = new System.Drawing.Size(600, 100);
					cbKeySmartId.Size = new Size(600, 25);
				}
			}
			finally
			{
				ResumeLayout();
			}

			// Runs after the layout so the named-token fields match the current token in whichever
			// mode was chosen.
			SetNamedTokenEnabled();
		}

		private void edTokenPass_ValueChanged(object sender, EventArgs e)
		{
			EnableOkBtn();
		}

		/// <summary>
		/// Decides whether the selected token may receive a new key. An enumeration error rejects
		/// it and an empty token is accepted. A token that holds keys is accepted only when some
		/// key's certificate info has its first element equal to _KGO.EDRPOU and its second equal
		/// to _KGO.DRFO.
		/// </summary>
		private bool CheckForKeyPair()
		{
			UADonglesKeyInfo[] keys;
			int err = UniCryptWrapper.Dongles_EnumTokenKeys(UADongleId.FromInfo(_Token.Value), out keys);
			if (err != 0)
				return false;

			if (keys == null || keys.Length == 0)
				return true;

			foreach (var key in keys)
			{
				object[] info = GetCert.GetInfoBySerial(key.keyId);
				// A 64-character key id whose info is incomplete is looked up again without its
				// last character.
				if (key.keyId.Length == 64)
				{
					if (info[0] == null || info[1] == null)
						info = GetCert.GetInfoBySerial(key.keyId.Remove(key.keyId.Length - 1));
				}
				if (info[0] != null && info[1] != null && info[0].ToString().Equals(_KGO.EDRPOU) && info[1].ToString().Equals(_KGO.DRFO))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Pressing within the right-hand button's width from the right edge shows the text. For
		/// example, with width 287 and button width 23, X = 270 gives 17 &lt; 23 and reveals the
		/// text; MouseUp masks it again.
		/// </summary>
		private void uTEdPwd_MouseDown(object sender, MouseEventArgs e)
		{
			var textBox = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
			var buttonBounds = textBox.ButtonsRight[0].WidthResolved;

			if (textBox.Width - e.X < buttonBounds)
			{
				textBox.PasswordChar = '\0';
			}
		}

		private void uTEdPwd_MouseUp(object sender, MouseEventArgs e)
		{
			var textBox = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
			ResetPasswordField(textBox);
		}

		private void edPass_TextChanged(object sender, EventArgs e)
		{
			VisibleShowPasswordBtn();
		}

		/// <summary>
		/// Masks all four password boxes each time the form is activated, so no box stays revealed
		/// after the form regains focus.
		/// </summary>
		private void FormEnterSkPswd_Activated(object sender, EventArgs e)
		{
			ResetPasswordField();
		}
		private void ResetPasswordField(Infragistics.Win.UltraWinEditors.UltraTextEditor passwordField = null)
		{
			char passwordChar = '*';

			if (passwordField != null)
			{
				passwordField.PasswordChar = passwordChar;
				return;
			}

			uTEdSkPwd.PasswordChar = passwordChar;
			uTEdRepeatSkPwd.PasswordChar = passwordChar;
			edNamedTokenPass.PasswordChar = passwordChar;
			edTokenPass.PasswordChar = passwordChar;
		}

		/// <summary>
		/// Each password box shows its reveal button only while it contains text.
		/// </summary>
		private void VisibleShowPasswordBtn()
		{
			uTEdSkPwd.ButtonsRight[0].Visible = uTEdSkPwd.Text.Length > 0;
			uTEdRepeatSkPwd.ButtonsRight[0].Visible = uTEdRepeatSkPwd.Text.Length > 0;
			edNamedTokenPass.ButtonsRight[0].Visible = edNamedTokenPass.Text.Length > 0;
			edTokenPass.ButtonsRight[0].Visible = edTokenPass.Text.Length > 0;
		}

		/// <summary>
		/// Shared by the three medium check editors so they behave as one choice. Unchecking the
		/// others re-enters this handler once for each of them; those re-entries find the new
		/// choice still checked and only repeat the layout and checks. Unchecking the single
		/// checked editor checks it again, so the user cannot leave no medium selected.
		/// </summary>
		private void cbKeyFile_CheckedChanged(object sender, EventArgs e)
		{
			var sourceCheckEditor = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;

			var allCheckEditors = new Infragistics.Win.UltraWinEditors.UltraCheckEditor[]
			{
				cbKeyFile,
				cbKeyToken,
				cbKeySmartId
			};

			if (sourceCheckEditor.Checked)
			{
				foreach (var checkEditor in allCheckEditors)
				{
					if (checkEditor != sourceCheckEditor && checkEditor.Checked)
					{
						checkEditor.Checked = false;
					}
				}
			}
			else if(!allCheckEditors.Any(c => c.Checked))
			{
				sourceCheckEditor.Checked = true;
			}


			EnableTokenInputs();
			ShowPanelAttantion();
			EnableOkBtn();
		}

		/// <summary>
		/// Keeps the client height equal to the bottom of the button panel, so the form shrinks or
		/// grows as the auto-sized table above it changes with hidden groups.
		/// </summary>
		private void panel3_Move(object sender, EventArgs e)
		{
			ClientSize = new Size(ClientSize.Width, panel3.Bottom);
		}

		/// <summary>
		/// Called after construction to force a medium: it checks that editor, which raises the
		/// shared handler, and disables the other two. Any other value leaves the form unchanged.
		/// </summary>
		public void SetMediaType(CertMediaType mediaType)
		{
			switch (mediaType)
			{
				case CertMediaType.File:
					cbKeyFile.Checked = true;
					cbKeySmartId.Enabled = false;
					cbKeyToken.Enabled = false;
					break;

				case CertMediaType.Token:
					cbKeyToken.Checked = true;
					cbKeyFile.Enabled = false;
					cbKeySmartId.Enabled = false;
					break;
				case CertMediaType.SmartId:
					cbKeySmartId.Checked = true;
					cbKeyFile.Enabled = false;
					cbKeyToken.Enabled = false;
					break;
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

		/// <summary>
		/// Designer setup. Notable defaults: the file medium is checked and option index 2 is
		/// selected. OK is the AcceptButton with DialogResult OK. The three medium editors share
		/// cbKeyFile_CheckedChanged, the password boxes share the reveal mouse handlers, and
		/// AutoScaleMode is None.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			this.uTEdSkPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.uTEdRepeatSkPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.pnlAttantion = new System.Windows.Forms.Panel();
			this.uLblAttantion = new Infragistics.Win.Misc.UltraLabel();
			this.gbFile = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlFileKeys = new System.Windows.Forms.Panel();
			this.lblKeyInfo = new System.Windows.Forms.Label();
			this.gbToken = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlTokenKeys = new System.Windows.Forms.Panel();
			this.uLblAtToken = new Infragistics.Win.Misc.UltraLabel();
			this.edNamedTokenPass = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblNamedTokenPass = new Infragistics.Win.Misc.UltraLabel();
			this.edTokenPass = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.edToken = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.edNamedTokenUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblNamedTokenUser = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
			this.saveOptions = new System.Windows.Forms.TableLayoutPanel();
			this.cbKeyFile = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbKeyToken = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbKeySmartId = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.bntOk = new DevExpress.XtraEditors.SimpleButton();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.gbSave = new Infragistics.Win.Misc.UltraGroupBox();
			this.ucePrint = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uTEdDstDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uOperation = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.lbPathCaption = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.uTEdSkPwd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uTEdRepeatSkPwd)).BeginInit();
			this.pnlAttantion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbFile)).BeginInit();
			this.gbFile.SuspendLayout();
			this.pnlFileKeys.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbToken)).BeginInit();
			this.gbToken.SuspendLayout();
			this.pnlTokenKeys.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edNamedTokenPass)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edTokenPass)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edToken)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edNamedTokenUser)).BeginInit();
			this.ultraPanel3.ClientArea.SuspendLayout();
			this.ultraPanel3.SuspendLayout();
			this.saveOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbKeyFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKeyToken)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKeySmartId)).BeginInit();
			this.panel3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbSave)).BeginInit();
			this.gbSave.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucePrint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uTEdDstDir)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uOperation)).BeginInit();
			this.SuspendLayout();
			// 
			// uTEdSkPwd
			// 
			this.uTEdSkPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.BackColor = System.Drawing.Color.Cornsilk;
			this.uTEdSkPwd.Appearance = appearance1;
			this.uTEdSkPwd.BackColor = System.Drawing.Color.Cornsilk;
			this.uTEdSkPwd.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.BorderColor = System.Drawing.Color.Transparent;
			appearance2.Image = global::EvreTix.Properties.Resources.ShowPass;
			appearance2.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance2.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			editorButton1.Appearance = appearance2;
			editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			editorButton1.Width = 23;
			this.uTEdSkPwd.ButtonsRight.Add(editorButton1);
			this.uTEdSkPwd.Location = new System.Drawing.Point(150, 21);
			this.uTEdSkPwd.MaxLength = 64;
			this.uTEdSkPwd.Name = "uTEdSkPwd";
			this.uTEdSkPwd.PasswordChar = '*';
			this.uTEdSkPwd.Size = new System.Drawing.Size(287, 19);
			this.uTEdSkPwd.TabIndex = 1;
			this.uTEdSkPwd.TextChanged += new System.EventHandler(this.uTEdSkPwd_TextChanged);
			this.uTEdSkPwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uTEdPwd_MouseDown);
			this.uTEdSkPwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uTEdPwd_MouseUp);
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 24);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(88, 14);
			this.ultraLabel1.TabIndex = 5;
			this.ultraLabel1.Text = "Введіть пароль:";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(8, 52);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(86, 14);
			this.ultraLabel2.TabIndex = 6;
			this.ultraLabel2.Text = "Повтор пароля:";
			// 
			// uTEdRepeatSkPwd
			// 
			this.uTEdRepeatSkPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance3.BackColor = System.Drawing.Color.Cornsilk;
			this.uTEdRepeatSkPwd.Appearance = appearance3;
			this.uTEdRepeatSkPwd.BackColor = System.Drawing.Color.Cornsilk;
			this.uTEdRepeatSkPwd.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.BorderColor = System.Drawing.Color.Transparent;
			appearance4.Image = global::EvreTix.Properties.Resources.ShowPass;
			appearance4.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance4.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			editorButton2.Appearance = appearance4;
			editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			editorButton2.Width = 23;
			this.uTEdRepeatSkPwd.ButtonsRight.Add(editorButton2);
			this.uTEdRepeatSkPwd.Location = new System.Drawing.Point(150, 49);
			this.uTEdRepeatSkPwd.MaxLength = 64;
			this.uTEdRepeatSkPwd.Name = "uTEdRepeatSkPwd";
			this.uTEdRepeatSkPwd.PasswordChar = '*';
			this.uTEdRepeatSkPwd.Size = new System.Drawing.Size(287, 19);
			this.uTEdRepeatSkPwd.TabIndex = 2;
			this.uTEdRepeatSkPwd.TextChanged += new System.EventHandler(this.uTEdRepeatSkPwd_TextChanged);
			this.uTEdRepeatSkPwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uTEdPwd_MouseDown);
			this.uTEdRepeatSkPwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uTEdPwd_MouseUp);
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ultraLabel3.Location = new System.Drawing.Point(2, 3);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(209, 16);
			this.ultraLabel3.TabIndex = 8;
			this.ultraLabel3.Text = "Увага! Запам'ятайте цей пароль!!!";
			// 
			// pnlAttantion
			// 
			this.pnlAttantion.Controls.Add(this.uLblAttantion);
			this.pnlAttantion.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlAttantion.Location = new System.Drawing.Point(3, 87);
			this.pnlAttantion.Name = "pnlAttantion";
			this.pnlAttantion.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.pnlAttantion.Size = new System.Drawing.Size(503, 44);
			this.pnlAttantion.TabIndex = 10;
			// 
			// uLblAttantion
			// 
			appearance5.ForeColor = System.Drawing.Color.Red;
			this.uLblAttantion.Appearance = appearance5;
			this.uLblAttantion.AutoSize = true;
			this.uLblAttantion.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uLblAttantion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.uLblAttantion.Location = new System.Drawing.Point(10, 0);
			this.uLblAttantion.Name = "uLblAttantion";
			this.uLblAttantion.Size = new System.Drawing.Size(483, 44);
			this.uLblAttantion.TabIndex = 6;
			// 
			// gbFile
			// 
			this.gbFile.Controls.Add(this.pnlFileKeys);
			this.gbFile.Controls.Add(this.pnlAttantion);
			this.gbFile.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbFile.Location = new System.Drawing.Point(3, 119);
			this.gbFile.Name = "gbFile";
			this.gbFile.Size = new System.Drawing.Size(509, 134);
			this.gbFile.TabIndex = 1;
			// 
			// pnlFileKeys
			// 
			this.pnlFileKeys.Controls.Add(this.uTEdRepeatSkPwd);
			this.pnlFileKeys.Controls.Add(this.ultraLabel2);
			this.pnlFileKeys.Controls.Add(this.ultraLabel3);
			this.pnlFileKeys.Controls.Add(this.uTEdSkPwd);
			this.pnlFileKeys.Controls.Add(this.ultraLabel1);
			this.pnlFileKeys.Location = new System.Drawing.Point(8, 5);
			this.pnlFileKeys.Name = "pnlFileKeys";
			this.pnlFileKeys.Size = new System.Drawing.Size(440, 76);
			this.pnlFileKeys.TabIndex = 13;
			// 
			// lblKeyInfo
			// 
			this.lblKeyInfo.AutoEllipsis = true;
			this.lblKeyInfo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblKeyInfo.Location = new System.Drawing.Point(14, 3);
			this.lblKeyInfo.Name = "lblKeyInfo";
			this.lblKeyInfo.Size = new System.Drawing.Size(440, 16);
			this.lblKeyInfo.TabIndex = 12;
			this.lblKeyInfo.Text = "label1";
			// 
			// gbToken
			// 
			this.gbToken.Controls.Add(this.pnlTokenKeys);
			this.gbToken.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbToken.Location = new System.Drawing.Point(3, 259);
			this.gbToken.Name = "gbToken";
			this.gbToken.Size = new System.Drawing.Size(509, 155);
			this.gbToken.TabIndex = 6;
			// 
			// pnlTokenKeys
			// 
			this.pnlTokenKeys.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlTokenKeys.Controls.Add(this.uLblAtToken);
			this.pnlTokenKeys.Controls.Add(this.edNamedTokenPass);
			this.pnlTokenKeys.Controls.Add(this.lblNamedTokenPass);
			this.pnlTokenKeys.Controls.Add(this.edTokenPass);
			this.pnlTokenKeys.Controls.Add(this.ultraLabel6);
			this.pnlTokenKeys.Controls.Add(this.edToken);
			this.pnlTokenKeys.Controls.Add(this.ultraLabel7);
			this.pnlTokenKeys.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTokenKeys.Location = new System.Drawing.Point(3, 3);
			this.pnlTokenKeys.Name = "pnlTokenKeys";
			this.pnlTokenKeys.Padding = new System.Windows.Forms.Padding(8);
			this.pnlTokenKeys.Size = new System.Drawing.Size(503, 149);
			this.pnlTokenKeys.TabIndex = 14;
			// 
			// uLblAtToken
			// 
			appearance6.ForeColor = System.Drawing.Color.Red;
			this.uLblAtToken.Appearance = appearance6;
			this.uLblAtToken.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.uLblAtToken.Location = new System.Drawing.Point(15, 105);
			this.uLblAtToken.Name = "uLblAtToken";
			this.uLblAtToken.Size = new System.Drawing.Size(474, 41);
			this.uLblAtToken.TabIndex = 17;
			this.uLblAtToken.Text = "Зверніть увагу: максимальна довжина пароля для токенів Автор - 8 символів.";
			// 
			// edNamedTokenPass
			// 
			this.edNamedTokenPass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.edNamedTokenPass.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance7.BackColor = System.Drawing.Color.Transparent;
			appearance7.BorderColor = System.Drawing.Color.Transparent;
			appearance7.Image = global::EvreTix.Properties.Resources.ShowPass;
			appearance7.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance7.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			editorButton3.Appearance = appearance7;
			editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			editorButton3.Width = 23;
			this.edNamedTokenPass.ButtonsRight.Add(editorButton3);
			this.edNamedTokenPass.Location = new System.Drawing.Point(210, 56);
			this.edNamedTokenPass.MaxLength = 64;
			this.edNamedTokenPass.Name = "edNamedTokenPass";
			this.edNamedTokenPass.PasswordChar = '*';
			this.edNamedTokenPass.Size = new System.Drawing.Size(285, 19);
			this.edNamedTokenPass.TabIndex = 15;
			this.edNamedTokenPass.TextChanged += new System.EventHandler(this.edPass_TextChanged);
			this.edNamedTokenPass.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uTEdPwd_MouseDown);
			this.edNamedTokenPass.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uTEdPwd_MouseUp);
			// 
			// lblNamedTokenPass
			// 
			this.lblNamedTokenPass.AutoSize = true;
			this.lblNamedTokenPass.Location = new System.Drawing.Point(15, 56);
			this.lblNamedTokenPass.Name = "lblNamedTokenPass";
			this.lblNamedTokenPass.Size = new System.Drawing.Size(77, 14);
			this.lblNamedTokenPass.TabIndex = 16;
			this.lblNamedTokenPass.Text = "Пароль носія:";
			// 
			// edTokenPass
			// 
			this.edTokenPass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance8.BackColor = System.Drawing.Color.Cornsilk;
			this.edTokenPass.Appearance = appearance8;
			this.edTokenPass.BackColor = System.Drawing.Color.Cornsilk;
			this.edTokenPass.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance9.BackColor = System.Drawing.Color.Transparent;
			appearance9.BorderColor = System.Drawing.Color.Transparent;
			appearance9.Image = global::EvreTix.Properties.Resources.ShowPass;
			appearance9.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance9.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			editorButton4.Appearance = appearance9;
			editorButton4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			editorButton4.Width = 23;
			this.edTokenPass.ButtonsRight.Add(editorButton4);
			this.edTokenPass.Location = new System.Drawing.Point(210, 80);
			this.edTokenPass.MaxLength = 64;
			this.edTokenPass.Name = "edTokenPass";
			this.edTokenPass.PasswordChar = '*';
			this.edTokenPass.Size = new System.Drawing.Size(285, 19);
			this.edTokenPass.TabIndex = 13;
			this.edTokenPass.ValueChanged += new System.EventHandler(this.edTokenPass_ValueChanged);
			this.edTokenPass.TextChanged += new System.EventHandler(this.edPass_TextChanged);
			this.edTokenPass.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uTEdPwd_MouseDown);
			this.edTokenPass.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uTEdPwd_MouseUp);
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Location = new System.Drawing.Point(15, 80);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(83, 14);
			this.ultraLabel6.TabIndex = 14;
			this.ultraLabel6.Text = "Пароль ключа:";
			// 
			// edToken
			// 
			this.edToken.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance10.BackColor = System.Drawing.Color.White;
			this.edToken.Appearance = appearance10;
			this.edToken.BackColor = System.Drawing.Color.White;
			this.edToken.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			editorButton5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			editorButton5.Text = "...";
			this.edToken.ButtonsRight.Add(editorButton5);
			this.edToken.Location = new System.Drawing.Point(13, 32);
			this.edToken.MaxLength = 64;
			this.edToken.Name = "edToken";
			this.edToken.Size = new System.Drawing.Size(479, 19);
			this.edToken.TabIndex = 11;
			this.edToken.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edToken_EditorButtonClick);
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Location = new System.Drawing.Point(13, 16);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(282, 14);
			this.ultraLabel7.TabIndex = 12;
			this.ultraLabel7.Text = "Захищений носій для збереження секретних ключів:";
			// 
			// edNamedTokenUser
			// 
			this.edNamedTokenUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.edNamedTokenUser.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.edNamedTokenUser.Enabled = false;
			this.edNamedTokenUser.Location = new System.Drawing.Point(43, 12);
			this.edNamedTokenUser.MaxLength = 64;
			this.edNamedTokenUser.Name = "edNamedTokenUser";
			this.edNamedTokenUser.Size = new System.Drawing.Size(268, 19);
			this.edNamedTokenUser.TabIndex = 17;
			this.edNamedTokenUser.Visible = false;
			// 
			// lblNamedTokenUser
			// 
			this.lblNamedTokenUser.AutoSize = true;
			this.lblNamedTokenUser.Enabled = false;
			this.lblNamedTokenUser.Location = new System.Drawing.Point(4, 8);
			this.lblNamedTokenUser.Name = "lblNamedTokenUser";
			this.lblNamedTokenUser.Size = new System.Drawing.Size(99, 14);
			this.lblNamedTokenUser.TabIndex = 18;
			this.lblNamedTokenUser.Text = "Користувач носія:";
			this.lblNamedTokenUser.Visible = false;
			// 
			// ultraPanel3
			// 
			// 
			// ultraPanel3.ClientArea
			// 
			this.ultraPanel3.ClientArea.Controls.Add(this.saveOptions);
			this.ultraPanel3.ClientArea.Controls.Add(this.lblKeyInfo);
			this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraPanel3.Location = new System.Drawing.Point(3, 3);
			this.ultraPanel3.Name = "ultraPanel3";
			this.ultraPanel3.Size = new System.Drawing.Size(509, 110);
			this.ultraPanel3.TabIndex = 7;
			// 
			// saveOptions
			// 
			this.saveOptions.ColumnCount = 1;
			this.saveOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.saveOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.saveOptions.Controls.Add(this.cbKeyFile, 0, 0);
			this.saveOptions.Controls.Add(this.cbKeyToken, 0, 1);
			this.saveOptions.Controls.Add(this.cbKeySmartId, 0, 2);
			this.saveOptions.Location = new System.Drawing.Point(17, 24);
			this.saveOptions.Name = "saveOptions";
			this.saveOptions.RowCount = 3;
			this.saveOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.saveOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.saveOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.saveOptions.Size = new System.Drawing.Size(479, 83);
			this.saveOptions.TabIndex = 17;
			// 
			// cbKeyFile
			// 
			this.cbKeyFile.AutoSize = true;
			this.cbKeyFile.Checked = true;
			this.cbKeyFile.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbKeyFile.Location = new System.Drawing.Point(0, 0);
			this.cbKeyFile.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
			this.cbKeyFile.Name = "cbKeyFile";
			this.cbKeyFile.Size = new System.Drawing.Size(199, 17);
			this.cbKeyFile.TabIndex = 0;
			this.cbKeyFile.Text = "Зберігати секретний ключ у файл";
			this.cbKeyFile.CheckedChanged += new System.EventHandler(this.cbKeyFile_CheckedChanged);
			// 
			// cbKeyToken
			// 
			this.cbKeyToken.AutoSize = true;
			this.cbKeyToken.Location = new System.Drawing.Point(0, 21);
			this.cbKeyToken.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
			this.cbKeyToken.Name = "cbKeyToken";
			this.cbKeyToken.Size = new System.Drawing.Size(267, 17);
			this.cbKeyToken.TabIndex = 1;
			this.cbKeyToken.Text = "Зберігати секретний ключ на захищений носій";
			this.cbKeyToken.CheckedChanged += new System.EventHandler(this.cbKeyFile_CheckedChanged);
			// 
			// cbKeySmartId
			// 
			this.cbKeySmartId.Location = new System.Drawing.Point(0, 42);
			this.cbKeySmartId.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
			this.cbKeySmartId.Name = "cbKeySmartId";
			this.cbKeySmartId.Size = new System.Drawing.Size(375, 25);
			this.cbKeySmartId.TabIndex = 2;
			this.cbKeySmartId.Text = "Зберігати секретний ключ у хмарному сховищі CloudKey";
			this.cbKeySmartId.CheckedChanged += new System.EventHandler(this.cbKeyFile_CheckedChanged);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.btnCancel);
			this.panel3.Controls.Add(this.bntOk);
			this.panel3.Controls.Add(this.edNamedTokenUser);
			this.panel3.Controls.Add(this.lblNamedTokenUser);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(2, 580);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(515, 50);
			this.panel3.TabIndex = 18;
			this.panel3.Move += new System.EventHandler(this.panel3_Move);
			// 
			// btnCancel
			// 
			this.btnCancel.AllowFocus = false;
			this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnCancel.Appearance.Options.UseFont = true;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(436, 17);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Скасувати";
			// 
			// bntOk
			// 
			this.bntOk.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.bntOk.Appearance.Options.UseFont = true;
			this.bntOk.AutoWidthInLayoutControl = true;
			this.bntOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bntOk.Location = new System.Drawing.Point(340, 17);
			this.bntOk.Name = "bntOk";
			this.bntOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.bntOk.Size = new System.Drawing.Size(75, 23);
			this.bntOk.TabIndex = 1;
			this.bntOk.Text = "ОК";
			this.bntOk.Click += new System.EventHandler(this.bntOk_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.gbSave, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.gbToken, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.gbFile, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.ultraPanel3, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(515, 578);
			this.tableLayoutPanel1.TabIndex = 20;
			// 
			// gbSave
			// 
			this.gbSave.Controls.Add(this.ucePrint);
			this.gbSave.Controls.Add(this.uTEdDstDir);
			this.gbSave.Controls.Add(this.uOperation);
			this.gbSave.Controls.Add(this.lbPathCaption);
			this.gbSave.Location = new System.Drawing.Point(3, 420);
			this.gbSave.Name = "gbSave";
			this.gbSave.Size = new System.Drawing.Size(508, 155);
			this.gbSave.TabIndex = 10;
			// 
			// ucePrint
			// 
			this.ucePrint.AutoSize = true;
			this.ucePrint.Checked = true;
			this.ucePrint.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ucePrint.Location = new System.Drawing.Point(17, 124);
			this.ucePrint.Name = "ucePrint";
			this.ucePrint.Size = new System.Drawing.Size(148, 17);
			this.ucePrint.TabIndex = 16;
			this.ucePrint.Text = "Друкувати файл заявки";
			// 
			// uTEdDstDir
			// 
			this.uTEdDstDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance11.BackColor = System.Drawing.Color.White;
			this.uTEdDstDir.Appearance = appearance11;
			this.uTEdDstDir.BackColor = System.Drawing.Color.White;
			this.uTEdDstDir.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			editorButton6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			editorButton6.Text = "...";
			this.uTEdDstDir.ButtonsRight.Add(editorButton6);
			this.uTEdDstDir.Location = new System.Drawing.Point(16, 99);
			this.uTEdDstDir.MaxLength = 64;
			this.uTEdDstDir.Name = "uTEdDstDir";
			this.uTEdDstDir.Size = new System.Drawing.Size(481, 19);
			this.uTEdDstDir.TabIndex = 4;
			this.uTEdDstDir.ValueChanged += new System.EventHandler(this.uTEdDstDir_ValueChanged);
			this.uTEdDstDir.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTEdDstDir_EditorButtonClick);
			// 
			// uOperation
			// 
			this.uOperation.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.uOperation.CheckedIndex = 2;
			this.uOperation.ItemOrigin = new System.Drawing.Point(3, 5);
			valueListItem1.DataValue = ((short)(1));
			valueListItem1.DisplayText = "Відправити заявку  по пошті";
			valueListItem2.DataValue = ((short)(3));
			valueListItem2.DisplayText = "Записати на оптичний диск";
			valueListItem3.DataValue = ((short)(2));
			valueListItem3.DisplayText = "Зберегти на диск";
			this.uOperation.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem1,
			valueListItem2,
			valueListItem3});
			this.uOperation.ItemSpacingVertical = 5;
			this.uOperation.Location = new System.Drawing.Point(16, 6);
			this.uOperation.Margin = new System.Windows.Forms.Padding(5);
			this.uOperation.Name = "uOperation";
			this.uOperation.Size = new System.Drawing.Size(333, 75);
			this.uOperation.TabIndex = 3;
			this.uOperation.Text = "Зберегти на диск";
			this.uOperation.TextIndentation = 5;
			// 
			// lbPathCaption
			// 
			this.lbPathCaption.AutoSize = true;
			this.lbPathCaption.Location = new System.Drawing.Point(16, 80);
			this.lbPathCaption.Name = "lbPathCaption";
			this.lbPathCaption.Size = new System.Drawing.Size(279, 14);
			this.lbPathCaption.TabIndex = 9;
			this.lbPathCaption.Text = "Каталог для збереження заявки і секретних ключів:";
			// 
			// FormEnterSkPswd
			// 
			this.AcceptButton = this.bntOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(519, 632);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEnterSkPswd";
			this.Padding = new System.Windows.Forms.Padding(2);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Генерація секретного ключа ";
			this.Activated += new System.EventHandler(this.FormEnterSkPswd_Activated);
			this.Load += new System.EventHandler(this.FormEnterSkPswd_Load);
			((System.ComponentModel.ISupportInitialize)(this.uTEdSkPwd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uTEdRepeatSkPwd)).EndInit();
			this.pnlAttantion.ResumeLayout(false);
			this.pnlAttantion.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbFile)).EndInit();
			this.gbFile.ResumeLayout(false);
			this.pnlFileKeys.ResumeLayout(false);
			this.pnlFileKeys.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbToken)).EndInit();
			this.gbToken.ResumeLayout(false);
			this.pnlTokenKeys.ResumeLayout(false);
			this.pnlTokenKeys.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edNamedTokenPass)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edTokenPass)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edToken)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edNamedTokenUser)).EndInit();
			this.ultraPanel3.ClientArea.ResumeLayout(false);
			this.ultraPanel3.ResumeLayout(false);
			this.saveOptions.ResumeLayout(false);
			this.saveOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbKeyFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKeyToken)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKeySmartId)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbSave)).EndInit();
			this.gbSave.ResumeLayout(false);
			this.gbSave.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucePrint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uTEdDstDir)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uOperation)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdSkPwd;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdRepeatSkPwd;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private System.Windows.Forms.Panel pnlAttantion;
		private Infragistics.Win.Misc.UltraLabel uLblAttantion;
		private Infragistics.Win.Misc.UltraGroupBox gbFile;
		private System.Windows.Forms.Label lblKeyInfo;
		private System.Windows.Forms.Panel pnlFileKeys;
		private Infragistics.Win.Misc.UltraGroupBox gbToken;
		private System.Windows.Forms.Panel pnlTokenKeys;
		/// <summary>
		/// PIN box for the token; edToken_EditorButtonClick changes its MaxLength for each selected
		/// token.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edTokenPass;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edToken;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraPanel ultraPanel3;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edNamedTokenUser;
		private Infragistics.Win.Misc.UltraLabel lblNamedTokenUser;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edNamedTokenPass;
		private Infragistics.Win.Misc.UltraLabel lblNamedTokenPass;
		private Infragistics.Win.Misc.UltraGroupBox gbSave;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePrint;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdDstDir;
		/// <summary>
		/// Items in designer order carry DataValue 1, 3 and 2, so the constructor selects by index
		/// and FillRequestOption reads the value.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uOperation;
		private Infragistics.Win.Misc.UltraLabel lbPathCaption;
		private System.Windows.Forms.TableLayoutPanel saveOptions;
		/// <summary>
		/// The three medium editors are read through UseToken and UseSmartId; the file mode is the
		/// case where neither of those two is checked.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbKeyFile;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbKeyToken;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbKeySmartId;
		private Infragistics.Win.Misc.UltraLabel uLblAtToken;
		private DevExpress.XtraEditors.SimpleButton bntOk;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
	}
}
