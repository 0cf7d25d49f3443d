/*
 * Runs a modal wizard that either wipes a whole hardware token or deletes chosen named keys from
 * it. Run drives the steps: pick a token, then either pick keys and enter the device password, or
 * enter new token passwords. Each step stores its result in the instance fields that DeleteKeys,
 * ClearToken and DeleteNamedKeys read afterwards. A cancelled step sends the user back one level
 * instead of ending the wizard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.UniCrypt;

namespace EvreTix.Adm.Cert
	{
	/// <summary>
	/// Wizard that initializes (erases data on) a token or deletes named keys
	/// </summary>
	public class TokenClearWizard
		{

		/// <summary>
		/// Filled by SelectNamedKeys, then read by the password form and by the deletion loop; Run
		/// empties it at the start of each pass.
		/// </summary>
		private readonly List<FormSelectTokenKey.ItemData> _NamedKeys = new List<FormSelectTokenKey.ItemData>();

		/// <summary>
		/// Set by SelectToken, and every later step depends on it, so SelectToken must succeed
		/// first.
		/// </summary>
		private UADonglesTokenInfo _Token;
		private string _DevicePassword;
		private string _UserPassword;
		private string _AdminPassword;


		/// <summary>
		/// Runs the wizard
		/// </summary>
		public void Run()
			{
			while (true)
				{
				_NamedKeys.Clear();

				if (!SelectToken()) return;

				if (_Token.UseNamedKeys())
					{
					// Cancelling the password form reopens key selection; cancelling key selection
					// leaves this loop and restarts token selection.
					while (SelectNamedKeys())
						{
						if (EnterNamedDevicePassword())
							{
							DeleteKeys();
							return;
							}
						}
					}
				else
					{
					// Only this branch leaves the outer loop and reaches the DeleteKeys call
					// below; cancelling it goes back to token selection.
					if (EnterNewTokenPassword()) break;
					}
				}

			DeleteKeys();
			}


		#region ''' Wizard steps '''

		/// <summary>
		/// Wizard step 1: select token
		/// </summary>
		private bool SelectToken()
			{
			UADonglesTokenInfo? res;
			using (var frm = new FormSelectToken(FormSelectToken.Mode.Delete))
				{
				object prg = null;
				try
					{
					Application.DoEvents();
					prg = Client.Globals.MainWindow.ShowWaitScreen();

					// The finally block hides the wait screen whether the dialog is confirmed or
					// cancelled.
					if (frm.ShowDialog(Client.Globals.MainForm) != DialogResult.OK) return false;
					}
				finally
					{
					if (prg != null) Client.Globals.MainWindow.HideWait(prg);
					}

				res = frm.Selected;
				}

			// An OK result with no selected token still counts as a cancel.
			if (!res.HasValue) return false;
			_Token = res.Value;
			return true;
			}


		/// <summary>
		/// Wizard step 2: select a number of named keys (if necessary)
		/// </summary>
		private bool SelectNamedKeys()
			{
			using (var frm = new FormSelectTokenKey(_Token, true))
				{
				if (frm.ShowDialog(Client.Globals.MainForm) == DialogResult.OK)
					{
					var list = frm.GetSelectedKeys();
					// A null or empty selection returns false, as if cancelled, and keeps the
					// previous list.
					if (list != null && list.Any())
						{
						_NamedKeys.Clear();
						_NamedKeys.AddRange(list);
						return true;
						}
					}
				}
			return false;
			}


		/// <summary>
		/// Wizard step 3: acquiring new password(s) for the token
		/// </summary>
		private bool EnterNewTokenPassword()
			{
			using (var frm = new FormTokenClear(_Token))
				{
				object prg = null;
				try
					{
					Application.DoEvents();
					prg = Client.Globals.MainWindow.ShowWaitScreen();

					if (frm.ShowDialog(Client.Globals.MainForm) == DialogResult.OK)
						{
						_UserPassword = frm.UserPwd;
						_AdminPassword = frm.AdminPwd;

						return true;
						}
					}
				finally
					{
					if (prg != null) Client.Globals.MainWindow.HideWait(prg);
					}
				}
			return false;
			}


		/// <summary>
		/// Wizard step 3 for named keys: acquiring device SO password to delete named keys
		/// </summary>
		private bool EnterNamedDevicePassword()
			{
			using (var frm = new FormDeleteNamedKeys(_Token, _NamedKeys))
				{
				if (frm.ShowDialog(Client.Globals.MainForm) == DialogResult.OK)
					{
					_DevicePassword = frm.Password;
					return true;
					}
				}
			return false;
			}


		/// <summary>
		/// Wizard step N: deleting selected named keys
		/// </summary>
		private void DeleteKeys()
			{
			// Confirmation is asked before deleting named keys, or before a full clear of a token
			// not flagged as disk-formatted; a formatted token is cleared without asking.
			if (_Token.UseNamedKeys() || (_Token.TokenFlags & UniCryptTokenFlags.TokenDiskFormatted) != UniCryptTokenFlags.TokenDiskFormatted)
				{
				var msg = _Token.UseNamedKeys() ?
					"Обрані ключі будуть видалені з пристрою" :
					"Пристрій буде цілковито очищено";

				if (MsgBox.Show(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
				}

			if (_Token.UseNamedKeys())
				{
				DeleteNamedKeys();
				}
			else
				{
				ClearToken();
				}

			// ReSharper disable once LocalizableElement
			MsgBox.Show((_Token.UseNamedKeys() ? "Видалення " : "Очищення ") + "завершено");
			}


		/// <summary>
		/// Calls token's initialization routine - erases all data on the token
		/// </summary>
		private void ClearToken()
			{
			string pwd = null;
			int ret;
			var wp = Client.Globals.MainWindow.ShowWait("Зачекайте, очищення пристрою...");
			try
				{
				// Chooses the password passed as the first argument by dongle type; for any type
				// not listed it stays null.
				switch (UniCryptWrapper.Dongles_GetType(_Token))
					{
					case DongleType.Arbitrary:
						pwd = _UserPassword;
						break;
					case DongleType.Admin:
						pwd = _AdminPassword;
						break;
					case DongleType.Simple:
						// When no admin password was entered for this type, a fixed default string
						// is passed.
						pwd = string.IsNullOrEmpty(_AdminPassword) ? "00000000" : _AdminPassword;
						break;
					}

				ret = UniCryptWrapper.Dongles_InitSlot(UADongleId.FromInfo(_Token), pwd, _UserPassword);

				if (ret == 0)
					{
					var msg = string.Format(CertResource.TokenClearOk, _Token.TokenManufacturerID, _Token.TokenLabel, _Token.TokenSerialNumber);
					Client.Globals.CurrentEvent(LogEnum.TokenInit, msg);
					MsgBox.Show(msg);
					return;
					}
				// Code 0x08 gets a separate message unless the token reports the one manufacturer
				// ID compared here; every other nonzero code shows the raw number.
				if (ret == 0x08 && _Token.TokenManufacturerID != "AVTOR Ltd.")
					{
					MsgBox.Show("Під час очищення виникла помилка." +
						"  Для вдалої операції використовуйте програмне забезпечення компанії-виробника захищеного носія");
					return;
					}

				MsgBox.Show("Error code: " + ret, MessageBoxIcon.Error);
				}
			finally
				{
				Client.Globals.MainWindow.HideWait(wp);
				}
			}


		/// <summary>
		/// Deletes named keys from a token
		/// </summary>
		private void DeleteNamedKeys()
			{
			int ret;

			var prg = Client.Globals.MainWindow.ShowProgress("Зачекайте, видалення ключів...", _NamedKeys.Count);

			var ev = new AutoResetEvent(false);
			// Deletion runs on a pool thread. The UI thread pumps messages until the event is set,
			// so the progress Invoke can run meanwhile.
			ThreadPool.QueueUserWorkItem(_ =>
				{
				try
					{
					var x = 0;
					foreach (var key in _NamedKeys)
						{
						ret = UniCryptWrapper.Dongles_DeleteNamedKey(UADongleId.FromInfo(_Token), _DevicePassword, key.KeyId);
						// The first failure stops the loop, so later keys are not attempted and
						// are not logged.
						if (ret != 0)
							{
							MsgBox.Show("Під час видалення ключа \"" + key.Title + "\"\r\nВиникла помилка: " + ret);
							break;
							}
						var msg = string.Format(CertResource.KeyDeleteOk, _Token.TokenManufacturerID, _Token.TokenLabel, _Token.TokenSerialNumber, key.Title, key.KeyId);
						Client.Globals.CurrentEvent(LogEnum.TokenInit, msg);
						}
					Client.Globals.MainForm.Invoke((MethodInvoker)(() => Client.Globals.MainWindow.UpdateProgress(prg, _NamedKeys.Count, ++x)));
					}
				catch
					{
					}
				// Set even when the work threw, so the waiting loop below always ends.
				ev.Set();
				});

			while (!ev.WaitOne(100)) Application.DoEvents();

			Client.Globals.MainWindow.HideProgress(prg);
			}

		#endregion
		}
	}
