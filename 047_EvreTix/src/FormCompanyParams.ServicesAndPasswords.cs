/*
 * Backs the service and password options of the company settings form. It checks and tests the SEV
 * OVV and NBU connections, fills mail server presets, runs the OAuth2 token check and keeps the
 * Azure and Google app switches exclusive. Password editors share one masking scheme: key handlers
 * are attached while the show-password button is hidden, the first accepted key or paste clears
 * the loaded value and detaches them, and TextChanged then shows the button once text exists.
 * ResetPasswordField masks the text again on activation and mouse up, while pressing over the
 * right button reveals it.
 */
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Auth;
using EvreTix.Auth.Google;
using ZvitInterface;


namespace EvreTix
{
	public partial class FormCompanyParams : FormZBase
	{
		/// <summary>
		/// Returns true when SEV OVV is off or a login is typed; otherwise focuses the login box on
		/// the SEV OVV tab, shows the message and returns false.
		/// </summary>
		private bool CheckSEVOVVPrm()
		{
			if (!uceUseSevOvv.Checked)
			{
				return true;
			}

			Control ctrl = null;
			string msg = string.Empty;

			if (string.IsNullOrEmpty(tbSEVOVVLogin.Text))
			{
				ctrl = this.tbSEVOVVLogin;
				msg = "Вкажіть логін";
			}

			if (ctrl != null)
			{
				ErrorControlSetFocus(ctrl, ultraTabCtrlNotify.Tabs[TAB_SEVOVV], msg);
				return false;
			}

			return true;
		}
		/// <summary>
		/// This runs before the toggle, so an unchecked box means mailbox clearing is being turned
		/// on; any answer but Yes cancels that change, while turning it off asks nothing.
		/// </summary>
		private void cbClearMBox_BeforeCheckStateChanged(object sender, CancelEventArgs e)
		{
			if (!this.cbClearMBox.Checked)
			{
				if (MsgBox.Show("Зверніть увагу!\r\nУсі користувацькі листи, що знаходяться у поштовій скриньці будуть очищені після виконання прийому пошти. Застосовувати налаштування?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
				{
					e.Cancel = true;
				}
			}
		}
		private void uceUseSevOvv_CheckedChanged(object sender, EventArgs e)
		{
			ugbSevOvv.Enabled = uceUseSevOvv.Checked;
		}
		private void barLogLevel_ValueChanged(object sender, EventArgs e)
		{
			SetLogLevel(GetLogLevel());
			Somethingchanged();
		}
		private void lblServerLogLevel_Click(object sender, EventArgs e)
		{

		}
		private void ubNbuApiTest_Click(object sender, EventArgs e)
		{
			string errMsg;

			// Tests the login and password currently typed in the editors, so the values need not
			// be saved first; on failure the returned error text is shown as it is.
			if (ObjHelper.NBUStat.TestConnect(uteNbuApiLogin.Text, uteNbuApiPwd.Text, Globals.CurrentFirm, Globals.UserID, out errMsg))
			{
				MsgBox.Show("Перевірка з’єднання пройшла успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				MsgBox.Show(errMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void btSEVOVVConCheck_Click(object sender, EventArgs e)
		{
			// Validation runs first, so an empty login is reported on its tab and no test request
			// is made.
			if (!CheckSEVOVVPrm())
			{
				return;
			}

			string errMsg;

			if (ObjHelper.SevOvv.TestConnect(tbSEVOVVLogin.Text, tbSEVOVVPwd.Text, Globals.UserID, Globals.CurrentFirmEDRPOU, out errMsg))
			{
				MsgBox.Show("Перевірка з’єднання пройшла успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				MsgBox.Show($"При перевірці з'єднання з сервісом СЕВ ОВВ виникла помилка:{Environment.NewLine}{errMsg}", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void FormCompanyParams_Activated(object sender, EventArgs e)
		{
			ResetPasswordField();
		}
		private void edPassword_MouseUp(object sender, MouseEventArgs e)
		{
			if(sender is UltraTextEditor pwdField)
			{
				ResetPasswordField(pwdField);
			}
		}
		/// <summary>
		/// Acts only while the button is visible: it hides the button and attaches the key handlers
		/// again, so the next accepted key once more replaces the whole value.
		/// </summary>
		private void HideShowPasswordBtn(UltraTextEditor uTEControl)
		{
			if (uTEControl.ButtonsRight[0].Visible)
			{
				uTEControl.ButtonsRight[0].Visible = false;
				uTEControl.KeyPress += edPassword_KeyPress;
				uTEControl.KeyDown += edPassword_KeyDown;
			}
		}
		private void HideShowPasswordBtn(List<UltraTextEditor> uTEControls)
		{
			foreach (UltraTextEditor item in uTEControls)
			{
				HideShowPasswordBtn(item);
			}
		}
		private void VisibleShowPasswordBtn(UltraTextEditor uTEControl)
		{
			// An empty editor keeps the button hidden, so there is nothing to reveal.
			uTEControl.ButtonsRight[0].Visible = uTEControl.Text.Length > 0;
		}
		private void edPassword_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender is UltraTextEditor uTEControl)
			{
				if (uTEControl.ButtonsRight[0].Visible)
				{
					// e.X is measured from the editor's left edge, so this holds only over the
					// rightmost button; with width 200 and button width 20, X 185 gives 15 and
					// reveals, X 170 gives 30 and does not.
					if (uTEControl.Width - e.X < uTEControl.ButtonsRight[0].WidthResolved)
					{
						// The null character shows the text plainly until mouse up calls
						// ResetPasswordField for this editor.
						uTEControl.PasswordChar = default(char);
					}
				}
			}
		}
		private void SetEventsToPwdFields(List<UltraTextEditor> uTEControls)
		{
			foreach (UltraTextEditor item in uTEControls)
			{
				// новые элементы в поле при переходе по вклалкам панелей серверов записи как будто бы имеет разрядность в пиксилях и свактивирует кнопку Показать пароль
				item.ButtonsRight[0].Visible = false;
				item.TextChanged += edPassword_TextChanged;
				item.KeyPress += edPassword_KeyPress;
				item.KeyDown += edPassword_KeyDown;
			}
		}
		private void edPassword_KeyDown(object sender, KeyEventArgs e)
		{
			if (sender is not UltraTextEditor uTEControl) { return; }

			// Only paste, Backspace and Space end the guarded state here; any other key falls
			// through to e.Handled = true below.
			if ((e.KeyCode == Keys.V && e.Control) || (e.KeyCode == Keys.Insert && e.Shift) || e.KeyCode == Keys.Back || e.KeyCode == Keys.Space)
			{
				// проверка на пустоту буфера при вставке из буфера
				if ((e.KeyCode == Keys.V && e.Control) || (e.KeyCode == Keys.Insert && e.Shift))
				{
					// A paste with no text in the clipboard is dropped, so the stored value is not
					// cleared and the guard handlers stay attached.
					if (!Clipboard.ContainsText())
					{
						e.Handled = true;
						return;
					}
				}

				// While the button is hidden the editor still holds the loaded password, so the
				// first edit replaces it rather than appending. The handlers are then detached so
				// later keys act normally, and the caret moves to the end.
				if (!uTEControl.ButtonsRight[0].Visible) { uTEControl.Text = String.Empty; }
				uTEControl.KeyPress -= edPassword_KeyPress;
				uTEControl.KeyDown -= edPassword_KeyDown;
				uTEControl.SelectionStart = uTEControl.Text.Length;
				uTEControl.SelectionLength = 0;
                return;
            }

			e.Handled = true;
		}
		private void edPassword_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (sender is not UltraTextEditor uTEControl) { return; }

			// исключает первый символ из принимаемых
			if (char.IsSymbol(e.KeyChar) || char.IsLetterOrDigit(e.KeyChar) || char.IsPunctuation(e.KeyChar))
            {
				// Same exit as in edPassword_KeyDown for letters, digits, symbols and punctuation;
				// other characters are marked handled.
				if (!uTEControl.ButtonsRight[0].Visible) { uTEControl.Text = String.Empty; }
				uTEControl.KeyPress -= edPassword_KeyPress;
				uTEControl.KeyDown -= edPassword_KeyDown;
				uTEControl.SelectionStart = uTEControl.Text.Length;
				uTEControl.SelectionLength = 0;
				return;
			}

			e.Handled = true;
		}
		private void edPassword_TextChanged(object sender, System.EventArgs e)
		{
			if (sender is not UltraTextEditor uTEControl) { return; }

			// Once visible, the button is not hidden here even if the text is cleared; only
			// HideShowPasswordBtn or SetEventsToPwdFields hide it.
			if (!uTEControl.ButtonsRight[0].Visible)
			{
				VisibleShowPasswordBtn(uTEControl);
			}
		}
        /// <summary>
        /// With an editor given, masks only that one; with null, masks all six password editors.
        /// </summary>
        private void ResetPasswordField(UltraTextEditor passwordField = null)
        {
			char pwdCharHideMethod = '*';

			if (passwordField != null)
			{
				passwordField.PasswordChar = pwdCharHideMethod;
				return;
			}

            edPOPPasw.PasswordChar = pwdCharHideMethod;
			edSMTPPasw.PasswordChar = pwdCharHideMethod;
			utEdProxyPwd.PasswordChar = pwdCharHideMethod;
			tbxSIURPwd.PasswordChar = pwdCharHideMethod;
            tbSEVOVVPwd.PasswordChar = pwdCharHideMethod;
			uteNbuApiPwd.PasswordChar = pwdCharHideMethod;
        }
		private void btSEVOVVGetDataFromServer_Click(object sender, EventArgs e)
		{
			// GetLogin returns either a login or one of two marker strings; the markers report
			// registration problems and leave the login box unchanged.
			string userName = MELVILIAEnvironment.GetObject<ISevOvv>().GetLogin(Globals.UserID, Globals.CurrentFirmEDRPOU);

			if (!string.IsNullOrEmpty(userName))
			{
				switch (userName)
				{
					case "NOT FOUND":
						MsgBox.Show("Підприємство не зареєстровано в системі СЕВ ОВВ", MessageBoxIcon.Error);
						break;
					case "NOT REGISTERED":
						MsgBox.Show("Відсутні реєстраційні дані для обраного підприємства. Триває реєстрація.", MessageBoxIcon.Error);
						break;
					default:
						tbSEVOVVLogin.Text = userName;
						break;
				}
			}
			else
			{
				// An empty result is only logged and nothing is shown to the user.
				Logger.LogInfo(nameof(btSEVOVVGetDataFromServer_Click), "SEVOVV GetLogin return login is empty");
			}
		}

		private void ultraButton2_Click(object sender, EventArgs e)
		{
            // Fills fixed POP (port 993, SSL on) and SMTP (port 587, SSL box off) values, copies
            // the e-mail into both logins and clears both passwords before the token check.
            cbProto.SelectedIndex = 1;
			edPOPSrv.Text = "outlook.office365.com";
			edPOPPort.Value = 993;
			cbPOPAuth.Checked = true;
			edPOPLogin.Text = edEMail.Text;
			edPOPPasw.Text = string.Empty;
			cbPOPssl.Checked = true;

			edSMTPSrv.Text = "smtp.office365.com";
            cbSMTPAuth.Checked = true;
			edSMTPLogin.Text = edEMail.Text;
			edSMTPPasw.Text = string.Empty;
			cbSMTPssl.Checked = false;
            edSMTPPort.Value = 587;

			var waiter = Globals.MainWindow.ShowWait("Зачекайте...");
			try
			{
                 // The token check is awaited synchronously on the UI thread, so the form stays
                 // blocked until CheckToken finishes. Control values are read on the UI thread
                 // before the lambda runs.
                 bool check = false;
				// Azure and Google IDs are sent only when their switch is on and are empty strings
				// otherwise; the tenant ID is always sent.
				string popSrv = edPOPSrv.Text, eMail = edEMail.Text, azureAppId = UseAzureApp ? AzureAppId_Ute.Text : string.Empty, azureTenantId = AzureTenantId_Ute.Text, googleClientId = UseGoogleApp ? GoogleClientId_Ute.Text : string.Empty, googleClientSecret = UseGoogleApp ? GoogleClientSecret_Ute.Text : string.Empty;
                Task.Run(async () =>
				{
					var retCode = await Helper.CheckToken(popSrv, eMail, azureAppId, azureTenantId, googleClientId, googleClientSecret, true);
					check = retCode;
				}).GetAwaiter().GetResult();
				if (check)
				{
					// This change in code runs no second token check, since
					// ceOAuth2_CheckedChanged returns early unless the click flag is set.
					ceOAuth2.Checked = true;
				}
			}
			finally
			{
				Globals.MainWindow.HideWait(waiter);
			}
		}

		private void ceOAuth2_Click(object sender, EventArgs e)
		{
			ceOAuth2Click = true;
		}

		private void edPOPSrv_TextChanged(object sender, EventArgs e)
		{
			// NoCheck means the server has no known OAuth2 provider, so the box is unchecked as
			// well as hidden and the option is not kept for that server.
			if (ZvitInterface.OAuth2.GetProviderOAuth2(edPOPSrv.Text) == ProviderOAuth2.NoCheck) //если провайдера нет в списке то чекбокс не надо показывать
			{
				ceOAuth2.Checked = false;
				ceOAuth2.Visible = false;
			}
			else
			{
				ceOAuth2.Visible = true;
			}
		}
		private void ceOAuth2_CheckedChanged(object sender, EventArgs e)
		{
			// Changes made in code, without the flag, end here; the flag is cleared so each click
			// allows one check.
			if (!ceOAuth2Click)
			{
				return;
			}
			else
			{
				ceOAuth2Click = false;
			}
			//если чек то пробуем пройти авторизацию
			//после успешной авторизации или если авторизация уже пройдена (refresh token) то чек остается
			//если не прошла, чек снимаем
			//если провалили авторизацию отображаем сообщение с информацией о сбросе настроек касающихся google
			if (ceOAuth2.Checked)
			{
                bool check = false;
                string popSrv = edPOPSrv.Text, eMail = edEMail.Text, azureAppId = UseAzureApp ? AzureAppId_Ute.Text : string.Empty, azureTenantId = AzureTenantId_Ute.Text, googleClientId = UseGoogleApp ? GoogleClientId_Ute.Text : string.Empty, googleClientSecret = UseGoogleApp ? GoogleClientSecret_Ute.Text : string.Empty;
                Task.Run(async () =>
                {
                    var retCode = await Helper.CheckToken(popSrv, eMail, azureAppId, azureTenantId, googleClientId, googleClientSecret, true);
                    check = retCode;
                }).GetAwaiter().GetResult();

                // Unchecking the box below enters this handler again, but that call stops at the
                // flag test.
                if (!check)
				{
					if (Auth.Google.OAuth2.NeedShowHelpMessage)
					{
						Auth.Google.OAuth2.ShowGoogleHelpMessage();
					}

					ceOAuth2.Checked = false;
				}
			}
		}

		private void uceFillSigner_CheckedChanged(object sender, EventArgs e)
		{
			ugrpFillSigners.Enabled = uceFillSigner.Checked;
			// QR printing is switched on only when the box becomes checked while the cursor lies
			// over it; changes made with the cursor elsewhere leave it as it is.
			if (uceFillSigner.RectangleToScreen(uceFillSigner.ClientRectangle).Contains(Cursor.Position) && uceFillSigner.Checked)
            {
				urbPrintQRcode.Checked = true;
			}
		}

		private void useAzureApp_CheckedChanged(object sender, EventArgs e)
		{
			// Checking Azure unchecks and disables the Google switch and enables the Azure fields;
			// unchecking disables those fields and enables the Google switch again.
			if (UseAzureApp)
			{
				//если пользователь выбрал использование приложения Azure то выключить переключатель на использование приложения в Google Cloud
				useGoogleCloudApp.Checked = false;
				useGoogleCloudApp.Enabled = false;
				AzureAppId_Ute.Enabled = UseAzureApp;
				AzureTenantId_Ute.Enabled = UseAzureApp;
			}
			else
			{
				AzureAppId_Ute.Enabled = UseAzureApp;
				AzureTenantId_Ute.Enabled = UseAzureApp;
				useGoogleCloudApp.Enabled = true;
			}
		}

		private void useGoogleConsoleApp_CheckedChanged(object sender, EventArgs e)
		{
			// Mirrors useAzureApp_CheckedChanged: choosing the Google app unchecks and disables
			// the Azure switch.
			if (UseGoogleApp)
			{
				//если пользователь выбрал использование приложения Google cloud то выключаем выбор приложения Azure
				useAzureApp.Checked = false;
				useAzureApp.Enabled = false;
				GoogleClientId_Ute.Enabled = UseGoogleApp;
				GoogleClientSecret_Ute.Enabled = UseGoogleApp;
			}
			else
			{
				GoogleClientId_Ute.Enabled = UseGoogleApp;
				GoogleClientSecret_Ute.Enabled = UseGoogleApp;
				useAzureApp.Enabled = true;

			}
		}

		protected override void Dispose(bool disposing)
		{
			// components holds the components created by the form designer and is disposed only on
			// an explicit dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
