/*
 * Shows certificate re-issue requests fetched from a server in a grid and lets the operator open,
 * accept, reject, comment on or re-date them. Every server exchange follows the same path:
 * ICertAdm builds the request bytes, UniCryptWrapper encrypts them with the operator's key for the
 * server certificate, InvokeServer sends them, and the reply is decrypted and parsed into XML by
 * CertAdmHelper.DocFromResp. CheckLogin and CheckServerCert must succeed first, because they fill
 * the key and certificate fields that every later call reads. RefreshView is the central step: it
 * starts the timer, reloads the grid through SwitchView and GetRst, adjusts menus, columns and
 * summaries, and on its first pass marks organisations that have paid. A ten-minute timer runs
 * GridRefresh on the UI thread, which adds the payment check, auto-prolong and auto-accept when
 * they are enabled.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Text.RegularExpressions;
using ZvitInterface.MessageParsingData;
using System.Threading;
using ZvitClientInterface;
using EvreTix.Adm.Cert.Helper;
using EvreTix.Doc;
using ZvitInterface;
using System.Timers;
using ZvitClientInterface.Client;
using System.Linq;
using System.Net;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using Newtonsoft.Json.Linq;

namespace EvreTix.Adm.Cert
{
	public partial class UCCertExtReq : UserControl, ITabUserControl, ITabUserControl2, IFilterConfigOperator
	{
		#region General
		/// <summary>
		/// Set once the certificate dialog in CheckLogin succeeds. From then on the stored key
		/// material is reused without asking again. SetHaveMoney does nothing until this is true.
		/// </summary>
		private bool _WasLogin;
		/// <summary>
		/// _CertBuffer, _CertSKeyBuffer and _CertSKeyPwd hold the operator's certificate, private
		/// key and key password from the selection dialog. They are passed to every CryptEncrypt
		/// and CryptDecrypt call and into CertAdmReqExtEditParams.
		/// </summary>
		private byte[] _CertBuffer;
		private byte[] _CertSKeyBuffer;
		/// <summary>
		/// Fetched only once, by CheckServerCert. It is the recipient certificate for every
		/// encrypted request, and it is used to decrypt replies that carry no certificate of their
		/// own.
		/// </summary>
		private byte[] _ServerCert;
		private string _CertSKeyPwd;
		/// <summary>
		/// Serial number of the certificate chosen at login. It is sent with payment queries in
		/// SetHaveMoney and admreg_org_payments.
		/// </summary>
		private string _CertSerial;
		private GridController _GrdCtrl;
		/// <summary>
		/// Mirrors the group-by toolbar button. While it is true, SetHaveMoney skips its work.
		/// </summary>
		private bool _GroupBoxEnabled;
		/// <summary>
		/// True while the archive view is shown (cbStatus index other than 0). It hides the menu
		/// actions that change requests and suppresses the green paid-row highlight.
		/// </summary>
		private bool _Archive;
		/// <summary>
		/// Read from the user config by LoadSettings; it defaults to true when no value is stored.
		/// </summary>
		private bool _HideEmptyColumns;
		/// <summary>
		/// success and fail are reset at the start of each accept or reject batch. DoAction
		/// increments one of them for each row that reaches AcceptReject, and the batch summary
		/// message shows both.
		/// </summary>
		private int success;
		private int fail;
		/// <summary>
		/// Id of the request last opened, selected or acted on. After a reload or regrouping, the
		/// row with this Id is made active again; 0 means no row is remembered.
		/// </summary>
		private int lastID;
		const string SETK_HIDE_EMPTY_COLUMNS = "hide-empty-columns";
		/// <summary>
		/// A new timer is created by each StartTimer call and disposed by StopTimer.
		/// </summary>
		private System.Timers.Timer refreshTimer;
		/// <summary>
		/// Prevents a second timer from being created. StartTimer runs on every RefreshView, so
		/// without this flag each refresh would add another ten-minute timer.
		/// </summary>
		private bool _IsActive;
		/// <summary>
		/// Becomes true after the first SetHaveMoney pass. RefreshView then stops calling
		/// SetHaveMoney, which matters because SetHaveMoney itself calls RefreshView and the two
		/// would otherwise call each other.
		/// </summary>
		private bool _Executed;
		/// <summary>
		/// Action name and signing key captured when auto-accept is switched on. They are reused on
		/// every timer tick and are null while auto-accept is off.
		/// </summary>
		private ActionParams _AutoAcceptParams;
		private bool _AutoAccept;

		private bool HideEmptyColumns
		{
			get
			{
				// Once the grid controller has its own hide-empty setting, that setting wins.
				// Otherwise the value loaded from the user config is used.
				if (!_GrdCtrl.HideEmptyColumnsIsSet)
					return _HideEmptyColumns;
				else
					return _GrdCtrl.HideEmptyColumns;
			}
		}

		public UCCertReest CertReesrtCtrl { get; private set; }

		public UCCertExtReq(UCCertReest certReesrtCtrl)
		{
			// Sets the filter defaults and makes the date range the current calendar month.
			// Example for the 13th: From = 13th − 12 days = the 1st; To = the 1st + 1 month − 1
			// day = the month's last day. The times become 00:00 and 23:59.
			CertReesrtCtrl = certReesrtCtrl;
			_WasLogin = false;
			_Executed = false;
			InitializeComponent();
			_GrdCtrl = new GridController(ugReq);
			cbStatus.SelectedIndex = 0;

			//combobox view controll
			cbAccRej.SelectedIndex = 0;

			DateTime tnow = DateTime.Now.Date;
			dteDateFrom.Value = tnow.AddDays(1 - tnow.Day);
			dteDateTo.Value = tnow.AddDays(1 - tnow.Day).AddMonths(1).AddDays(-1);
			dteTimeFrom.Value = "00:00";
			dteTimeTo.Value = "23:59";
			// The ValueChanged handlers are attached only after the initial values are set.
			// Otherwise setting those values during construction would already trigger RefreshView
			// and the login dialog.
			dteDateFrom.ValueChanged += new EventHandler(dteDate_ValueChanged);
			dteDateTo.ValueChanged += new EventHandler(dteDate_ValueChanged);
			dteTimeFrom.ValueChanged += new EventHandler(dteDate_ValueChanged);
			dteTimeTo.ValueChanged += new EventHandler(dteDate_ValueChanged);
		}
		#endregion
		#region Handlers and routines
		#region Interfaces implementation
		/// <summary>
		/// Saves the column settings and stops the timer before the tab closes. It never refuses to
		/// close.
		/// </summary>
		public bool CloseQuery()
		{
			SaveSettings();
			StopTimer();
			return true;
		}

		public string Caption
		{
			get
			{
				return "Заявки на повторний випуск";
			}
			set
			{ }
		}

		public void RefreshView()
		{
			// The order matters. SwitchView loads data first and may ask for a certificate; menus,
			// column visibility and summaries are then adjusted to the loaded grid.
			StartTimer();
			SwitchView(cbStatus.SelectedIndex != 0);
			UpdateMenu();

			if (_GroupBoxEnabled)
				ugReq.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;

			try
			{
				// Forces the IsSmartId column visible in the column controller on every refresh.
				// If no row has that key, indexing [0] throws and the exception is swallowed.
				_GrdCtrl.DtController.Select(string.Format("Key='{0}'", "IsSmartId"))[0]["Visible"] = true;
			}
			catch
			{
			}

			if (HideEmptyColumns)
				_GrdCtrl.DoHideEmptyColumns();

            // The AutoProlong column is shown only when the global auto-prolong option is on.
            ugReq.DisplayLayout.Bands[0].Columns["AutoProlong"].Hidden = !Globals.IsVALRERELCertAutoProlong;

			SetSummaries();

			// The first refresh after login starts the payment check. SetHaveMoney sets _Executed,
			// so this branch runs once; later checks come from GridRefresh.
			if (!_Executed)
				SetHaveMoney();
		}

		public void UpdateMenu()
		{
			// Makes the main window's toolbar fit this tab. Actions that change requests are
			// hidden in the archive view, tools belonging to other tabs are hidden, and the export
			// and info tools are shown.
			_GrdCtrl.ActualizeFilterState();
			ToolBase item;
			item = Globals.MainWindow.GetMenuItemByName("groupby_action");
			if (item != null)
			{
				((StateButtonTool)item).Checked = _GroupBoxEnabled;
			}

			item = Globals.MainWindow.GetMenuItemByName("accept_cert");
			if (item != null)
				item.SharedProps.Visible = !_Archive;
			item = Globals.MainWindow.GetMenuItemByName("reject_cert");
			if (item != null)
				item.SharedProps.Visible = !_Archive;
			item = Globals.MainWindow.GetMenuItemByName("admreg_add_comment");
			if (item != null)
				item.SharedProps.Visible = !_Archive;
			item = Globals.MainWindow.GetMenuItemByName("admreg_copyText");
			if (item != null)
				item.SharedProps.Visible = !_Archive;
			item = Globals.MainWindow.GetMenuItemByName("admreg_change_cert_dates");
			if (item != null)
				item.SharedProps.Visible = !_Archive;

			item = Globals.MainWindow.GetControlContainerToolByName(MenuUtils.BTN_ADMREG_INFO);
			if (item != null)
				item.SharedProps.Visible = true;

			item = Globals.MainWindow.GetMenuItemByName("exportExcel");
			if (item != null)
				item.SharedProps.Visible = true;
			item = Globals.MainWindow.GetMenuItemByName("exportRst");
			if (item != null)
				item.SharedProps.Visible = item.SharedProps.Enabled = true;
			item = Globals.MainWindow.GetMenuItemByName("importAll");
			if (item != null)
				item.SharedProps.Visible = false;
			Globals.MainWindow.SetMenuItemCaption("exportExcel", "Експорт списку заявок в Excel");

			// While auto-accept is off only the "on" button shows, and while it is on only the
			// "off" button shows.
			SetActiveAutoAcceptOperation(!_AutoAccept, _AutoAccept);
		}

		public void MergeWithMainWindow()
		{
			Globals.MainWindow.MergeMenu(this);
		}

		public void filter_on_Execute(ToolBase tool)
		{
			_GrdCtrl.FilterOn();
		}

		public void filter_off_Execute(ToolBase tool)
		{
			_GrdCtrl.FilterOff();
		}

		public void refresh_Execute(ToolBase tool)
		{
			RefreshView();
		}

		void edit_Execute(ToolBase tool)
		{
			// Opens each selected data row in turn. lastID ends up as the Id of the last row
			// opened.
			Object[] selected = GridController.GetSelectedRows(ugReq, false);
			if (selected != null)
				foreach (Object obj in selected)
				{
					UltraGridRow row = obj as UltraGridRow;

					if (row != null && row.IsDataRow)
					{
						OpenDocView((row.ListObject as DataRowView).Row);
						lastID = Convert.ToInt32(row.Cells["Id"].Value);
					}
				}
		}

		public void UpdateButtons()
		{
			ButtonTool item;
			// Hides document-editing tools that have no meaning for this request list.
			string[] itemNames = new string[] {"del", "copy", "add_rec", "del_rec", "print", "change_type_cert", "save" };
			IMainWindow mw = Globals.MainWindow;

			for (int i = 0; i < itemNames.Length; ++i)
			{
				item = mw.GetButtonToolByName(itemNames[i]);
				if (item != null)
					item.SharedProps.Visible = false;
			}
			// Enables the payment-history tool, which reads the active row.
			item = mw.GetButtonToolByName("admreg_org_payments");
			if (item != null)
				item.SharedProps.Visible = item.SharedProps.Enabled = true;

			item = Globals.MainWindow.GetButtonToolByName("groupby_action");
			item.SharedProps.Enabled = true;
		}

		private bool CheckServerCert()
		{
			// Only the first successful call fetches the certificate. It runs on a worker thread,
			// and StartWaitThread blocks until that thread finishes. On an error the message is
			// shown and _ServerCert stays null, so the method returns false and callers abort; the
			// next call tries again.
			if (_ServerCert == null)
				StartWaitThread(new Thread(() =>
				{
					try
					{
						ICertAdm inet = MELVILIA.Config.MELVILIAEnvironment.GetObject<ICertAdm>();
						_ServerCert
							= inet.GetServerCert(Globals.UserID);  //Getting server certificate
					}
					catch (Exception ex)
					{
						MsgBox.Show(ex.Message, MessageBoxIcon.Error);
					}
				}));

			return _ServerCert != null;
		}

		/// <summary>
		/// Non-null while the certificate dialog is open. If CheckLogin is entered again during
		/// that time, for example from a refresh that message pumping lets run, it returns false
		/// instead of opening a second dialog.
		/// </summary>
		private FormSelectCert currentForm;

		private bool CheckLogin()
		{
			// Asks for a certificate only until a login succeeds. It loads the organisation's
			// encipher certificates on a worker thread, shows FormSelectCert, and stores the
			// chosen key material in the fields above. It returns false if loading failed or the
			// dialog was cancelled, and the next call then asks again.
			if (!_WasLogin)
			{
				ZvitData.CertDS.CERTIFDataTable org_certs = null;
				// Clears the admin info panel before the dialog. It is filled again with the
				// chosen certificate's name and serial once selection succeeds.
				Cert.Helper.UCAdmRegInfo.AmdRegInfo.SetInfo(string.Empty, string.Empty);
				StartWaitThread(new Thread(() =>
				{
					try
					{
						//Проверяем наличие хотя-бы одного механизма, который умеет работать с сертификатами
						ICert _MELVILIACert = MELVILIA.Config.MELVILIAEnvironment.GetObject<ICert>();
						org_certs
							= ZvitShared.Helpers.MailerCommons.GetOrgCertBySignLevelForEncipher(Globals.Ctx, DocSignState.OrgEncipher, true);
					}
					catch (Exception ex)
					{
						MsgBox.Show(ex.Message, MessageBoxIcon.Error);
					}
				}));
				if (org_certs == null)
					return false;
				FormSelectCert frSelCert;
				frSelCert = new FormSelectCert(DocSignState.OrgEncipher, org_certs, null);
				using (frSelCert)
				{
					if (currentForm != null)
						return false;
					currentForm = frSelCert;
					if (frSelCert.ShowDialog(this) != DialogResult.OK)
						{ currentForm = null; return false;}
					currentForm = null;
					_WasLogin = true;
					_CertBuffer = frSelCert.SelCertBuffer;
					_CertSKeyBuffer = frSelCert.SelSKeyBuffer;
					_CertSKeyPwd = frSelCert.SelSKeyPwd;
					_CertSerial = frSelCert.SelCertInfo.Value.SN;

					Cert.Helper.UCAdmRegInfo.AmdRegInfo.SetInfo(frSelCert.SelCertInfo.Value.Name, frSelCert.SelCertInfo.Value.SN);

				}
			}
			return _WasLogin;
		}

		void SwitchView(bool toArchive)
		{
			ICertAdm inet = MELVILIA.Config.MELVILIAEnvironment.GetObject<ICertAdm>();
			DataTable dt = null;
			// _Archive and the filter controls are switched before the login check. The toolbar
			// and filters therefore reflect the chosen view even when loading is aborted.
			_Archive = toArchive;

			cbAccRej.Visible = toArchive;
			uceAnswer.Visible = !toArchive;

			//Если нет сертификата или сервера, не запускаем (1 раз)
			if (!CheckLogin() || !CheckServerCert())
				return;

			// The list is fetched on a worker thread. GetRst reports its own errors and returns
			// null; anything that escapes is only logged. With a null result the grid keeps its
			// previous data.
			StartWaitThread(new Thread(() =>
			{
				try
				{
					dt = GetRst(toArchive, false);
				}
				catch (Exception ex)
				{
					MELVILIA.Config.Logger.LogException(ex);
				}
			}));

			if (dt != null)
			{
				ugReq.DataSource = dt;
				ugReq.DisplayLayout.Bands[0].Columns["ImpDate"].Format = "dd.MM.yy HH:mm";

				// After a reload, the row whose Id matches the last remembered request becomes
				// active again, so the user keeps their place.
				if (lastID > 0)
				{
					foreach (UltraGridRow row in ugReq.Rows)
					{
						if (row.IsDataRow && (Convert.ToInt32(row.Cells["Id"].Value) == lastID))
						{
							ugReq.ActiveRow = row;
							break;
						}
					}
				}
			}
			UpdateButtons();
		}

		public DataTable GetRst(bool toArchive, bool forAutoAccept)
		{
			// Builds one of three list requests: auto-accept candidates; the archive for the date
			// range with the accepted/rejected filter index; or incoming requests with the
			// "awaiting client answer" flag sent as 0 or 1. The range bounds come from
			// ConcatDateTime. Any failure shows a message and returns null.
			ICertAdm inet = MELVILIA.Config.MELVILIAEnvironment.GetObject<ICertAdm>();
			byte[] req;
			byte[] eReq;
			int result;
			
			XmlDocument res;
			DataTable dt = null;
			string errMsg;
			
			try
			{
				//Формируем запрос
				if (forAutoAccept)
					req = inet.MakeAutoAcceptReq();
				else if (toArchive)
					req = inet.MakeArchiveReq(
						ConcatDateTime(dteDateFrom, dteTimeFrom, true),
						ConcatDateTime(dteDateTo, dteTimeTo, false),
						cbAccRej.SelectedIndex);
				else
					req = inet.MakeIncomingReq(
						ConcatDateTime(dteDateFrom, dteTimeFrom, true),
						ConcatDateTime(dteDateTo, dteTimeTo, false),
                        Convert.ToInt32(uceAnswer.Checked));

				//Шифруем
				byte[] serverCert = null;
				// A nonzero result is an error code from the crypto wrapper. It is shown to the
				// user and the list is not loaded.
				result = ZvitInterface.UniCrypt.UniCryptWrapper.CryptEncrypt(req, out eReq, _ServerCert, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd);
				if (result != 0)
				{
					MsgBox.Show("Помилка шифрування запиту: " + result.ToString());
					return null;
				}

				try
				{
					req = inet.InvokeServer(Globals.UserID, eReq);  //Отправка запроса
				}
				catch (Exception ex)
				{
					MsgBox.Show("Помилка виклику сервера: " + ex.Message);
					return null;
				}

				// An encrypted reply carries its own encryption certificate, which GetCryptCert
				// extracts into serverCert, updating req. Otherwise the stored server certificate
				// is used for decryption.
				if (ZvitInterface.UniCrypt.UniCryptWrapper.Buffer_GetType(req) == ZvitInterface.UniCrypt.VALRERELBuffType.Encrypted)
				{
					result = ZvitInterface.UniCrypt.UniCryptWrapper.GetCryptCert(ref req, ref serverCert);
					if (result != 0)
					{
						MsgBox.Show("Помилка розбору відповіді, помилка отримання сертифікату шифрування: " + result.ToString());
						return null;
					}
				}
				else
					serverCert = _ServerCert;

				//Расшифровка
				result = ZvitInterface.UniCrypt.UniCryptWrapper.CryptDecrypt(req, ref eReq, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd, serverCert);
				if (result != 0)
				{
					MsgBox.Show("Помилка розшифрування відповіді: " + result.ToString());
					return null;
				}
				
				//Проверка статуса сервера и выхлоп ошибок если они есть
				res = ZvitInterface.CertAdmHelper.DocFromResp(eReq, out errMsg);
				// DocFromResp returns null together with errMsg when the server reports an error
				// status.
				if (res == null)
				{
					MsgBox.Show(errMsg);
					return null;
				}

				//Парсинг ответа и выдёргивание всех требуемых полей
				dt = ZvitInterface.CertAdmHelper.TableFromRstResponse(res);

				// Auto-accept rows are only passed on to DoAction, so the display-only name
				// columns and issuer names are not filled for them.
				if (!forAutoAccept)
				{
					dt.Columns.Add("SttInspName", typeof(string));
					dt.Columns.Add("SttGateName", typeof(string));

					if (toArchive)
					{
						foreach (DataRow row in dt.Rows)
						{
							// Archive rows get display text for inspector and gateway states 1 and
							// 2. Any other value leaves the name cell empty.
							switch (Convert.ToInt32(row["SttInsp"]))
							{
								case 1:
									row["SttInspName"] = "Погоджено";
									break;
								case 2:
									row["SttInspName"] = "Відхилено";
									break;
							}

							switch (Convert.ToInt32(row["SttGate"]))
							{
								case 1:
									row["SttGateName"] = "Погоджено";
									break;
								case 2:
									row["SttGateName"] = "Відхилено";
									break;
							}

							// Replaces the issuer identifier with a readable name when
							// IssuerIDToString knows it.
							row["IssuerID"] = IssuerIDToString(row["IssuerID"].ToString());
						}

						// Marks all rows as unchanged, so the edits made here are not held as
						// pending row changes in the DataTable.
						dt.AcceptChanges();
					}
					else
					{
						foreach (DataRow row in dt.Rows)
						{
							row["IssuerID"] = IssuerIDToString(row["IssuerID"].ToString());
						}

						dt.AcceptChanges();
					}
				}


			}
			catch (Exception ex)
			{
				MsgBox.Show(ex.Message, MessageBoxIcon.Error);
				return null;
			}

			return dt;
		}

		public void UpdateFilterConfig()
		{
			// Filter changes are persisted together with the column layout.
			SaveSettings();
		}

		public void LoadFilterConfig()
		{
		}
		#endregion

		#region Drop down lists
		private void combo_AfterCloseUp(object sender, EventArgs e)
		{
			// DoEvents lets the closed drop-down repaint before the refresh, which may take a
			// while.
			Application.DoEvents();
			RefreshView();
			ugReq.Focus();
		}
		#endregion

		#region Date controlls
		private void dteDate_ValueChanged(object sender, EventArgs e)
		{
			// Refreshes only when the edited text is a complete value. While the editor is in edit
			// mode, a partly typed date that does not match dd.MM.yyyy (or a time that does not
			// match HH:mm) makes the handler return. This avoids a server round trip for every
			// keystroke.
			Regex datePattern = new Regex(@"\d{2}\.\d{2}\.\d{4}");
			Regex timePattern = new Regex(@"\d{2}\:\d{2}");
			UltraDateTimeEditor editor = sender as UltraDateTimeEditor;
			bool isDateFrom = editor == dteDateFrom;
			bool isDateTo = editor == dteDateTo;
			bool isTimeFrom = editor == dteTimeFrom;
			bool isTimeTo = editor == dteTimeTo;
			if (isDateFrom || isDateTo)
			{
				if (isDateFrom) 
				{
                    if (dteDateFrom.IsInEditMode &&
                        !datePattern.IsMatch(dteDateFrom.Editor.CurrentEditText.Trim()))
						return;
				}
				else
					if (dteDateTo.Editor.IsInEditMode &&
                        !datePattern.IsMatch(dteDateTo.Editor.CurrentEditText.Trim()))
					return;
			}
			else
			{
				if (isTimeFrom)
				{
					if (dteTimeFrom.IsInEditMode &&
                        !timePattern.IsMatch(dteTimeFrom.Editor.CurrentEditText.Trim()))
						return;
				}
				else
					if (dteTimeTo.Editor.IsInEditMode &&
                        !timePattern.IsMatch(dteTimeTo.Editor.CurrentEditText.Trim()))
					return;
			}

			Application.DoEvents();
			RefreshView();
		}
		#endregion

		#region Grids
		private void ugReq_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
		{
			// Clicking in the filter row must not open a request.
			if (e.Cell.IsFilterRowCell)
				return;

			if (e.Cell.Row.IsDataRow)
			{
				OpenDocView((e.Cell.Row.ListObject as DataRowView).Row);
			}
			// Remembers the clicked request so it can be selected again after the next refresh.
			lastID = Convert.ToInt32((e.Cell.Row.ListObject as DataRowView).Row["Id"]);
		}

		void OpenDocView(DataRow row)
		{
			// Fetches a request's full content and opens the viewer for it. The reply's
			// result/data must contain req; without it the method returns silently. kvt and
			// notarized are optional, and every file entry is collected. ParseOpBlock unwraps the
			// request and reports its signers. A separate "opened" notice is sent before the
			// viewer opens; if that fails, the viewer is not opened. The wait indicator is hidden
			// in finally on every exit path.
			ICertAdm inet = MELVILIA.Config.MELVILIAEnvironment.GetObject<ICertAdm>();
			//Если нет сертификата или сервера, не запускаем (1 раз)
			if (!CheckLogin() || !CheckServerCert())
				return;

			byte[] req;
			byte[] eReq;
			int result;
			XmlDocument res;
			XmlNode xmlNode;
			XmlNodeList xmlNodeList;
			byte[] v81Msg;
			byte[] kvt;
			byte[] scan;
			OpInfo opInfo;
			ZvitInterface.ZDocumentImplData doc;
			object waitHndl = Globals.MainWindow.ShowWait("Зачекайте...");
			Application.DoEvents();
			try
			{
				//Формирование запроса на асинхронный документ
				req = inet.MakeGetReqReq(
					Convert.ToInt64(row["Id"]),
						row["IJCode"] != DBNull.Value ? (long?)Convert.ToInt64(row["IJCode"]) : null);

				//Шифрование
				byte[] serverCert = null;
				result = ZvitInterface.UniCrypt.UniCryptWrapper.CryptEncrypt(req, out eReq, _ServerCert, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd);
				if (result != 0)
				{
					MsgBox.Show("Помилка шифрування запиту: " + result.ToString());
					return;
				}
				try
				{
					req = inet.InvokeServer(Globals.UserID, eReq); //Отправка запроса
				}
				catch (Exception ex)
				{
					MsgBox.Show("Помилка виклику сервера: " + ex.Message);
					return;
				}

				if (ZvitInterface.UniCrypt.UniCryptWrapper.Buffer_GetType(req) == ZvitInterface.UniCrypt.VALRERELBuffType.Encrypted)
				{
					result = ZvitInterface.UniCrypt.UniCryptWrapper.GetCryptCert(ref req, ref serverCert);
					if (result != 0)
					{
						MsgBox.Show("Помилка розбору відповіді, помилка отримання сертифікату шифрування: " + result.ToString());
						return;
					}
				}
				else
					serverCert = _ServerCert;

				//Расшифровка и проверка ответа
				result = ZvitInterface.UniCrypt.UniCryptWrapper.CryptDecrypt(req, ref eReq, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd, serverCert);
				if (result != 0)
				{
					MsgBox.Show("Помилка розшифрування відповіді: " + result.ToString());
                    return;
				}

				string errMsg;
				res = ZvitInterface.CertAdmHelper.DocFromResp(eReq, out errMsg);
				if (res == null)
				{
					MsgBox.Show(errMsg);
					return;
				}

				//Разбор асинхронного документа
				xmlNode = res.SelectSingleNode("result/data/req");
				if (xmlNode == null || xmlNode.FirstChild == null 
					|| string.IsNullOrEmpty(xmlNode.FirstChild.Value))
					return;
				// The XML fields hold base64 text, which is decoded into raw bytes.
				v81Msg = Convert.FromBase64String(xmlNode.FirstChild.Value);

				xmlNode = res.SelectSingleNode("result/data/kvt");
				if (xmlNode == null || xmlNode.FirstChild == null 
					|| string.IsNullOrEmpty(xmlNode.FirstChild.Value))
					kvt = null;
				else
					kvt = Convert.FromBase64String(xmlNode.FirstChild.Value);

				xmlNode = res.SelectSingleNode("result/data/notarized");
				if (xmlNode == null || xmlNode.FirstChild == null 
					|| string.IsNullOrEmpty(xmlNode.FirstChild.Value))
					scan = null;
				else
					scan = Convert.FromBase64String(xmlNode.FirstChild.Value);
				xmlNodeList = res.SelectNodes("result/data/file");
				List<string> addFile;
				// addFile stays null when there are no file nodes. Nodes with empty text are
				// skipped.
				if (xmlNodeList == null || xmlNodeList.Count == 0)
					addFile = null;
				else
				{
					addFile = new List<string>();
					foreach (XmlNode addFileNode in xmlNodeList)
					{
						if (addFileNode.FirstChild != null
							&& !string.IsNullOrEmpty(addFileNode.FirstChild.Value))
							addFile.Add(addFileNode.FirstChild.Value);
					}
				}

				v81Msg = ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(v81Msg, false, out opInfo, false, false);
				doc = inet.GetReq(Globals.CurrentFirm, v81Msg);
				if (doc == null)
					return;

				ZvitInterface.UniCrypt.UAExtCertInfo? sign;
				// Uses the last signer in the list. If that certificate cannot be parsed, sign is
				// left null and the request still opens.
				if (opInfo.Signers == null || opInfo.Signers.Count == 0)
					sign = null;
				else
				{
					ZvitInterface.UniCrypt.UAExtCertInfo acertinfo = default(ZvitInterface.UniCrypt.UAExtCertInfo);
					if (ZvitInterface.UniCrypt.UniCryptWrapper.UCL_Cert_GetExtStructB(opInfo.Signers[opInfo.Signers.Count-1].Cert, ref acertinfo) == 0)
						sign = acertinfo;
					else
						sign = null;
				}
		
				//Формирование обёртки для представления
				CertAdmReqExtEditParams par = new CertAdmReqExtEditParams(
					Convert.ToInt64(row["Id"]), row["IJCode"] != DBNull.Value ? (long?)Convert.ToInt64(row["IJCode"]) : null,
					Convert.ToInt32(row["SttInsp"]), Convert.ToInt32(row["SttGate"]), 
					Convert.ToDateTime(row["ImpDate"]),
					_CertBuffer, _CertSKeyBuffer, _ServerCert, _CertSKeyPwd,
					addFile, v81Msg, scan, kvt, sign);
	
				//Зачисление в БД о просмотре

				result = ZvitInterface.UniCrypt.UniCryptWrapper.CryptEncrypt(inet.MakeOpenedReq(Convert.ToInt64(row["Id"])), out eReq, _ServerCert, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd);
				if (result != 0)
				{
					MsgBox.Show("Помилка шифрування запиту: " + result.ToString());
					return;
				}
				try
				{
					inet.InvokeServer(Globals.UserID, eReq);
				}
				catch (Exception ex)
				{
					MsgBox.Show("Помилка виклику сервера: " + ex.Message);
					return;
				}

				EvreTix.Doc.DocManager.OpenDocView(doc, par, SubSystems.Cert);
			}
			finally
			{
				Globals.MainWindow.HideWait(waitHndl);
			}
		}

		static void StartWaitThread(Thread th)
		{
			// Runs th and blocks the caller until it finishes. It first waits silently up to 30 ×
			// 10 ms = 300 ms. If the thread is still running, it shows a wait indicator and pumps
			// messages every 10 ms to keep the window responsive. Because messages are pumped,
			// other handlers such as clicks or a queued timer refresh can run during the wait.
			Application.DoEvents();

			th.Start();
			for (int i = 0; i < 30; ++i)
			{
				if (th.Join(10))
					return;
			}

			object waitHndl = Globals.MainWindow.ShowWait("Зачекайте...");
			while (!th.Join(10))
				Application.DoEvents();

			Globals.MainWindow.HideWait(waitHndl);
		}

		private void ugReq_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// Colouring rules: a nonzero Diffs gives a moccasin row; HaveMoney = 1 in the incoming
			// view overrides that with green. Unopened rows (WasOpened = 0) get blue text, and
			// every other row, including a null WasOpened, gets black text.
			DataRow dr = (e.Row.ListObject as DataRowView).Row;
			if (!dr.IsNull("Diffs") && Convert.ToInt16(dr["Diffs"]) != 0)
			{
				e.Row.Appearance.BackColor = Color.Moccasin;
			}
			if (!dr.IsNull("HaveMoney") && Convert.ToInt16(dr["HaveMoney"]) == 1 && !_Archive)
			{
				e.Row.Appearance.BackColor = Color.LightGreen;
			}
			if (!dr.IsNull("WasOpened") && Convert.ToInt16(dr["WasOpened"]) == 0)
			{
				e.Row.Appearance.ForeColor = Color.Blue;
			}
			else
			{
				e.Row.Appearance.ForeColor = Color.Black;
			}
		}

		private void ugReq_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			// Enables "change dates" only when the active row has both dates, its ReIssue is not
			// 1, and every selected row has the same EDRPOU. Neighbouring pairs are compared, so a
			// single mismatch anywhere is found. Example: A, A, B fails at the second pair.
			if (ugReq.ActiveRow == null || ugReq.ActiveRow.IsFilterRow || !ugReq.ActiveRow.IsDataRow)
				return;

			bool differentOrgs = false;
			object[] selectedRows = GridController.GetSelectedRows(ugReq, false);
			DataRow activeRow = ((DataRowView)ugReq.ActiveRow.ListObject).Row;

			for (int i = 0; selectedRows != null && i < selectedRows.Length - 1; i++)
			{
				DataRow firstRow = ((DataRowView)((UltraGridRow)selectedRows[i]).ListObject).Row;
				DataRow secondRow = ((DataRowView)((UltraGridRow)selectedRows[i + 1]).ListObject).Row;

				if (firstRow["EDRPOU"].ToString() != secondRow["EDRPOU"].ToString())
				{
					differentOrgs = true;
					break;
				}
			}

			ButtonTool item = Globals.MainWindow.GetButtonToolByName("admreg_change_cert_dates");
			if (activeRow["DateStart"] == DBNull.Value || activeRow["DateEnd"] == DBNull.Value
				|| differentOrgs || Convert.ToInt32(activeRow["ReIssue"]) == 1)
				item.SharedProps.Enabled = false;
			else
				item.SharedProps.Enabled = true;

			// Remembers the active request so it can be selected again after a reload.
			lastID = Convert.ToInt32(activeRow["Id"]);
		}
		#endregion

		#region Menu handlers
		public void groupby_action_Execute(ToolBase tool)
		{
			StateButtonTool stateButtonTool = tool as StateButtonTool;
			_GroupBoxEnabled = stateButtonTool.Checked;
			ugReq.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
			// When grouping is switched off, every sort indicator is cleared. The loop relies on a
			// cleared column dropping out of SortedColumns. The remembered request is then made
			// active again.
			if (!_GroupBoxEnabled)
			{
				UltraGridBand band = ugReq.DisplayLayout.Bands[0];
				while (band.SortedColumns.Count > 0)
					band.SortedColumns[0].SortIndicator = SortIndicator.None;
				if(lastID > 0)
				{
					foreach (UltraGridRow row in ugReq.Rows)
					{
						if (row.IsDataRow && (Convert.ToInt32(row.Cells["Id"].Value) == lastID))
						{
							ugReq.ActiveRow = row;
							return;
						}
					}
				}
			}
		}

		void SetSummaries()
		{
			SummarySettings[] sum;

			sum = new SummarySettings[1];

			UltraGridBand band = ugReq.DisplayLayout.Bands[0];
			// Clears the summaries first so repeated refreshes do not stack them. The single count
			// summary sits on the band's second column.
			band.Summaries.Clear();
			sum[0] = band.Summaries.Add(SummaryType.Count, band.Columns[1], SummaryPosition.UseSummaryPositionColumn);
			sum[0].DisplayFormat = "Записів = {0}";
		}

		void DoAction(DataRow row, ActionParams ap)
		{
			// Performs one action on one row, using ActionParams prepared once per batch. Accept,
			// Reject and AutoAccept repeat OpenDocView's fetch and "opened" notice, then call
			// par.AcceptReject instead of opening the viewer. Comment and ChangeDates each send
			// one encrypted request signed with the chosen signer's name. Any early return counts
			// neither success nor fail, so the batch totals can be lower than the number of
			// selected rows.
			byte[] req;
			byte[] eReq;
			byte[] serverCert = null;
			ICertAdm inet = MELVILIA.Config.MELVILIAEnvironment.GetObject<ICertAdm>();
			//Если нет сертификата или сервера, не запускаем (1 раз)
			if (!CheckLogin() || !CheckServerCert())
				return;

			int result;
			XmlDocument res;
			XmlNode xmlNode;
			XmlNodeList xmlNodeList;
			byte[] v81Msg;
			byte[] kvt;
			byte[] scan;
			OpInfo opInfo;
			ZvitInterface.ZDocumentImplData doc;

			switch(ap.ActionName)
			{
				case "Accept": case "Reject": case "AutoAccept":
					//Формирование запроса на асинхронный документ
					req = inet.MakeGetReqReq(
						Convert.ToInt64(row["Id"]),
							row["IJCode"] != DBNull.Value ? (long?)Convert.ToInt64(row["IJCode"]) : null);

					//Шифрование
					result = ZvitInterface.UniCrypt.UniCryptWrapper.CryptEncrypt(req, out eReq, _ServerCert, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd);
					if (result != 0)
					{
						MsgBox.Show("Помилка шифрування запиту: " + result.ToString());
						return;
					}

					try
					{
						req = inet.InvokeServer(Globals.UserID, eReq); //Отправка запроса
					}
					catch (Exception ex)
					{
						MsgBox.Show("Помилка виклику сервера: " + ex.Message);
						return;
					}

					if (ZvitInterface.UniCrypt.UniCryptWrapper.Buffer_GetType(req) == ZvitInterface.UniCrypt.VALRERELBuffType.Encrypted)
					{
						result = ZvitInterface.UniCrypt.UniCryptWrapper.GetCryptCert(ref req, ref serverCert);
						if (result != 0)
						{
							MsgBox.Show("Помилка розбору відповіді, помилка отримання сертифікату шифрування: " + result.ToString());
							return;
						}
					}
					else
						serverCert = _ServerCert;

					//Проверка и расшифровка ответа
					result = ZvitInterface.UniCrypt.UniCryptWrapper.CryptDecrypt(req, ref eReq, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd, serverCert);
					if (result != 0)
					{
						MsgBox.Show("Помилка розшифрування відповіді: " + result.ToString());
						return;
					}
					
					string errMsg;
					res = ZvitInterface.CertAdmHelper.DocFromResp(eReq, out errMsg);
					if (res == null)
					{
						MsgBox.Show(errMsg);
						return;
					}

					//Разбор асинхронного документа
					xmlNode = res.SelectSingleNode("result/data/req");
					if (xmlNode == null || xmlNode.FirstChild == null 
						|| string.IsNullOrEmpty(xmlNode.FirstChild.Value))
						return;
					v81Msg = Convert.FromBase64String(xmlNode.FirstChild.Value);

					xmlNode = res.SelectSingleNode("result/data/kvt");
					if (xmlNode == null || xmlNode.FirstChild == null 
						|| string.IsNullOrEmpty(xmlNode.FirstChild.Value))
						kvt = null;
					else
						kvt = Convert.FromBase64String(xmlNode.FirstChild.Value);

					xmlNode = res.SelectSingleNode("result/data/notarized");
					if (xmlNode == null || xmlNode.FirstChild == null 
						|| string.IsNullOrEmpty(xmlNode.FirstChild.Value))
						scan = null;
					else
						scan = Convert.FromBase64String(xmlNode.FirstChild.Value);
					xmlNodeList = res.SelectNodes("result/data/file");
					List<string> addFile;
					if (xmlNodeList == null || xmlNodeList.Count == 0)
						addFile = null;
					else
					{
						addFile = new List<string>();
						foreach (XmlNode addFileNode in xmlNodeList)
						{
							if (addFileNode.FirstChild != null
								&& !string.IsNullOrEmpty(addFileNode.FirstChild.Value))
								addFile.Add(addFileNode.FirstChild.Value);
						}
					}

					v81Msg = ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(v81Msg, false, out opInfo, false, false);
					doc = inet.GetReq(Globals.CurrentFirm, v81Msg);
					if (doc == null)
						return;

					ZvitInterface.UniCrypt.UAExtCertInfo? sign;
					if (opInfo.Signers == null || opInfo.Signers.Count == 0)
						sign = null;
					else
					{
						ZvitInterface.UniCrypt.UAExtCertInfo acertinfo = default(ZvitInterface.UniCrypt.UAExtCertInfo);
						if (ZvitInterface.UniCrypt.UniCryptWrapper.UCL_Cert_GetExtStructB(opInfo.Signers[opInfo.Signers.Count-1].Cert, ref acertinfo) == 0)
							sign = acertinfo;
						else
							sign = null;
					}
		
					//Формирование обёртки для представления
					CertAdmReqExtEditParams par = new CertAdmReqExtEditParams(
						Convert.ToInt64(row["Id"]), row["IJCode"] != DBNull.Value ? (long?)Convert.ToInt64(row["IJCode"]) : null,
						Convert.ToInt32(row["SttInsp"]), Convert.ToInt32(row["SttGate"]), 
						Convert.ToDateTime(row["ImpDate"]),
						_CertBuffer, _CertSKeyBuffer, _ServerCert, _CertSKeyPwd,
						addFile, v81Msg, scan, kvt, sign);

					result = ZvitInterface.UniCrypt.UniCryptWrapper.CryptEncrypt(inet.MakeOpenedReq(Convert.ToInt64(row["Id"])), out eReq, _ServerCert, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd);
					if (result != 0)
					{
						MsgBox.Show("Помилка шифрування запиту: " + result.ToString());
						return;
					}
					try
					{
						inet.InvokeServer(Globals.UserID, eReq);
					}
					catch (Exception ex)
					{
						MsgBox.Show("Помилка виклику сервера: " + ex.Message);
						return;
					}
					// The only place where the batch counters change. AcceptReject's boolean
					// result decides which counter is incremented.
					if (par.AcceptReject(doc, ap))
						success++;
					else
						fail++;
					break;
				case "Comment":
					// A null comment is sent as an empty string.
					req = inet.AddARCommentReq(Convert.ToInt64(row["Id"]), ap.Message ?? "", ap.SelCertName);

					result = ZvitInterface.UniCrypt.UniCryptWrapper.CryptEncrypt(req, out eReq, _ServerCert, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd);
					if (result != 0)
					{
						MsgBox.Show("Помилка шифрування запиту: " + result.ToString());
						return;
					}
					try
					{
						req = inet.InvokeServer(Globals.UserID, eReq);
					}
					catch (Exception ex)
					{
						// The error is reported and the case then ends, just as it would after a
						// successful call.
						MsgBox.Show("Помилка виклику сервера: " + ex.Message);
					}

					break;
				case "ChangeDates":
					// Sends the start and end dates chosen in ActionParamsInit. Every selected row
					// gets the same pair.
					req = inet.SaveDatesReq(Convert.ToInt64(row["Id"]), ap.CertDtStart, ap.CertDtEnd, ap.SelCertName);

					result = ZvitInterface.UniCrypt.UniCryptWrapper.CryptEncrypt(req, out eReq, _ServerCert, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd);
					if (result != 0)
					{
						MsgBox.Show("Помилка шифрування запиту: " + result.ToString());
						return;
					}
					try
					{
						req = inet.InvokeServer(Globals.UserID, eReq);
					}
					catch (Exception ex)
					{
						MsgBox.Show("Помилка виклику сервера: " + ex.Message);
					}
					break;
			}
		}

		private ActionParams ActionParamsInit(string actionName)
		{
			// Collects user input once per batch: a reject reason, a comment, or new dates for the
			// active row. It then makes sure the operator is logged in and picks the signing key.
			// A cancelled dialog at any step returns null, and the caller then skips the whole
			// batch.
			ActionParams ap = new ActionParams();
			ap.ActionName = actionName;

			if (actionName == "Reject")
			{
				//Запрашиваем комментарий для отправки
				using (EvreTix.RTFDoc.FormInput input = EvreTix.RTFDoc.FormInput.RunArm(Properties.Resources.AnswerText))
				{
					if (input.ShowDialog(Globals.MainWindow.Win32Window) != DialogResult.OK)
						return null;
					// The fixed header line is placed above the operator's reason in the message
					// sent for a rejection.
					ap.Message = "ДОКУМЕНТ ВІДХИЛЕНО\r\n\r\n" + input.GetText;
				}
			}

			if (actionName == "Comment")
			{
				using (EvreTix.RTFDoc.FormInput input = EvreTix.RTFDoc.FormInput.RunArmComment(Properties.Resources.CommentText))
				{
					if (input.ShowDialog(Globals.MainWindow.Win32Window) != DialogResult.OK)
						return null;
					ap.Message = input.GetText ?? string.Empty;
				}
			}
		
			if (actionName == "ChangeDates")
			{
				// Dates are read from the active row only. Casting DBNull to DateTime would throw,
				// but the change-dates tool is disabled for rows missing either date.
				DataRow row = ((UltraGridRow)ugReq.ActiveRow)?.ListObject == null ? null : ((DataRowView)ugReq.ActiveRow.ListObject).Row;

				if (row == null)
					return null;

				using (FormCertReqExtDateEdit dateEditForm = new Helper.FormCertReqExtDateEdit((DateTime)row["DateStart"], (DateTime)row["DateEnd"]))
				{
					if (dateEditForm.ShowDialog(Globals.MainWindow.Win32Window) != DialogResult.OK)
						return null;
					ap.CertDtStart = dateEditForm.GetDateStart();
					ap.CertDtEnd = dateEditForm.GetDateEnd();
				}
			}
		
			if (!CheckLogin() || !CheckServerCert())
				return null;

			//Читаем из базы имеющийся сертификат организации нужного класса
			ZvitInterface.ICert _MELVILIACert = MELVILIA.Config.MELVILIAEnvironment.GetObject<ICert>();
			ZvitData.CertDS.CERTIFDataTable org_certs = ZvitShared.Helpers.MailerCommons.GetOrgCertBySignLevel(Globals.Ctx, DocSignState.OrgEncipher, true);

			EvreTix.Doc.DocSigner.CertSKeyInfo certSInfo = null;
			// In office mode a stored template key may be used instead of asking the operator.
			if (Globals.IsVALRERELCertReqOffice)
				certSInfo = EvreTix.Doc.DocSigner.GetCertKeyInfoBySignInfo(DocSignState.OrgEncipher, null, 
                    ZvitInterface.CertAppointment.Template, null);

			// Auto-accept always goes through the selection dialog. FormSelectCert receives a flag
			// telling it the dialog is for auto-accept.
			if (certSInfo != null && actionName != "AutoAccept")
			{
				ap.SelCertBuffer = certSInfo.CertSk.Cert;
				ap.SelSKeyBuffer = certSInfo.CertSk.Sk;
				ap.SelSKeyPwd = certSInfo.CertSk.Pwd;
                ap.SelCertName = certSInfo.CertSk.SignerName;
			}
			else
			{
				using (FormSelectCert frSelCert = new FormSelectCert(ZvitInterface.DocSignState.OrgEncipher, org_certs, actionName == "AutoAccept", null))
				{
					if (frSelCert.ShowDialog(Globals.MainWindow.Win32Window) != DialogResult.OK)
						return null;

					ap.SelCertBuffer = frSelCert.SelCertBuffer;
					ap.SelSKeyBuffer = frSelCert.SelSKeyBuffer;
					ap.SelSKeyPwd = frSelCert.SelSKeyPwd;
					ap.SelCertName = frSelCert.CertName;
				}
			}

			return ap;
		}

		void accept_cert_Execute(ToolBase tool)
		{
			// Before anything is sent, warns about rows with an empty PersName unless their
			// ReqType contains the word tested below. Those rows are listed by file name, and
			// answering No cancels the whole batch.
			fail = success = 0;
			var selectedRows = GridController.GetSelectedRows(ugReq, false);
			if (selectedRows == null)
				return;

			var emptyFileds = new List<string>();
			foreach (UltraGridRow row in selectedRows)
			{
				if (String.IsNullOrEmpty(row.Cells["PersName"].Value.ToString())
					&& !row.Cells["ReqType"].Value.ToString().Contains("печатки"))
                    emptyFileds.Add(row.Cells["FName"].Value.ToString());
			}

			if (emptyFileds.Count > 0)
			{
				string msg;
				if (emptyFileds.Count == 1)
					msg = "Заявка " + emptyFileds[0] + " має незаповнені обов'язкові поля. Погодити її?";
				else
					msg = "Заявки " + string.Join(",", emptyFileds.ToArray()) + " мають незаповнені обов'язкові поля. Погодити їх?";
				var result = MsgBox.Show(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (result == DialogResult.No)
					return;
			}

			object waitHndl = Globals.MainWindow.ShowWait("Зачекайте...");
			Application.DoEvents();
			try
			{
				// The key and any input are obtained once and reused for every selected row.
				ActionParams ap = ActionParamsInit("Accept");
				if (ap == null)
					return;
				foreach (Object obj in selectedRows)
				{
					UltraGridRow row = obj as UltraGridRow;

					if (row != null && row.IsDataRow)
					{
						DoAction((row.ListObject as DataRowView).Row, ap);
					}
				}
			}
			finally
			{
				// The summary is shown only if at least one row reached AcceptReject. The grid is
				// refreshed even when the batch was cancelled.
				if (success > 0 || fail > 0)
					MsgBox.Show(string.Format("Заявок передано:\nУспішно: {0}\nНевдало: {1}", success, fail));

				Globals.MainWindow.HideWait(waitHndl);
				RefreshView();
			}
		}

		void reject_cert_Execute(ToolBase tool)
		{
			// Same flow as accept_cert_Execute, except that there is no empty-field warning and
			// the reject reason is requested first.
			fail = success = 0;
			Object[] selected = GridController.GetSelectedRows(ugReq, false);
			if (selected == null)
				return;

			object waitHndl = Globals.MainWindow.ShowWait("Зачекайте...");
			Application.DoEvents();
			try
			{
				ActionParams ap = ActionParamsInit("Reject");
				if (ap == null)
					return;
				foreach (Object obj in selected)
				{
					UltraGridRow row = obj as UltraGridRow;

					if (row != null && row.IsDataRow)
					{
						DoAction((row.ListObject as DataRowView).Row, ap);
					}
				}
			}
			finally
			{
				if (success > 0 || fail > 0)
					MsgBox.Show(string.Format("Заявок передано:\nУспішно: {0}\nНевдало: {1}", success, fail));

				Globals.MainWindow.HideWait(waitHndl);
				RefreshView();
			}
		}


		private void uceAnswer_CheckedChanged(object sender, EventArgs e)
		{
			// Toggling the "awaiting client answer" filter reloads the incoming list at once.
			RefreshView();
		}

        private void admreg_add_comment_Execute(ToolBase tool)
        {
			Object[] selected = GridController.GetSelectedRows(ugReq, false);
			if (selected == null)
				return;

			ActionParams ap;

			// A single comment dialog and key selection serve every selected row.
			ap = ActionParamsInit("Comment");
			if (ap != null)
			{
				foreach (Object obj in selected)
				{
					UltraGridRow row = obj as UltraGridRow;

					if (row != null && row.IsDataRow)
					{
						DoAction((row.ListObject as DataRowView).Row, ap);
					}
					lastID = Convert.ToInt32(row.Cells["Id"].Value);
				}
			}
			RefreshView();
		}

		DateTime ConcatDateTime(UltraDateTimeEditor date, UltraDateTimeEditor time, bool from)
		{
			// Joins the date part of one editor with the hours and minutes of another. A lower
			// bound gets second 0 and an upper bound gets second 59, so the last minute is fully
			// inside the range. Example: date the 31st with time 23:59 gives 23:59:59 as the upper
			// bound. Without a time, the bounds become 00:00:00 and 23:59:59. Without a date, the
			// lower bound is DateTime.MinValue and the upper bound is the current time.
			DateTime d, t;
			if (from)
			{
				if (date.Value != null)
				{
					d = (DateTime)date.Value;
					if(time.Value != null)
					{
						t = (DateTime)time.Value;
						return new DateTime(d.Year, d.Month, d.Day, t.Hour, t.Minute, 0);
					}
					return new DateTime(d.Year, d.Month, d.Day,0, 0, 0);
				}

				return new DateTime();
			}
			else
			{
				if (date.Value != null)
				{
					d = (DateTime)date.Value;
					if (time.Value != null)
					{
						t = (DateTime)time.Value;
						return new DateTime(d.Year, d.Month, d.Day, t.Hour, t.Minute, 59);
					}
					return new DateTime(d.Year, d.Month, d.Day, 23, 59, 59);
				}

				return DateTime.Now;

			}
		}

		private void admreg_copyText_Execute(ToolBase tool)
		{
			// Copies the text of the selected cells, separated by tabs, with the final tab
			// removed. Example: cells "A" and "B" become "A\tB".
			if (ugReq.Selected.Cells.Count > 0)
			{
				StringBuilder sb = new StringBuilder();
				var selCell = ugReq.Selected.Cells;
				for (int i = 0; i < selCell.Count; i++)
				{
					if (selCell[i].Selected)
						sb.Append(selCell[i].Text + "\t");
				}

				if (!string.IsNullOrEmpty(sb.ToString()))
					Clipboard.SetText(sb.ToString().Remove(sb.ToString().Length - 1));
			}
		}

		private void admreg_change_cert_dates_Execute(ToolBase tool)
		{
			object[] selectedRows = GridController.GetSelectedRows(ugReq, false);

			if (selectedRows == null)
				return;

			// All selected rows must have the same certificate term counted in whole years,
			// DateEnd.Year − DateStart.Year, compared between neighbours. Example: Y→Y+2 and
			// Y+1→Y+3 are both 2 and are accepted; Y→Y+1 next to them is refused.
			for (int i = 0; i < selectedRows.Length - 1; i++)
			{
				DataRow firstRow = ((DataRowView)((UltraGridRow)selectedRows[i]).ListObject).Row;
				DataRow secondRow = ((DataRowView)((UltraGridRow)selectedRows[i + 1]).ListObject).Row;
				int firstYear = Convert.ToDateTime(firstRow["DateEnd"]).Year - Convert.ToDateTime(firstRow["DateStart"]).Year;
				int secondYear = Convert.ToDateTime(secondRow["DateEnd"]).Year - Convert.ToDateTime(secondRow["DateStart"]).Year;

				if (firstYear != secondYear)
				{
					MsgBox.Show("Оберіть заявки з однаковим терміном дії сертифіката");
					return;
				}
			}

			ActionParams ap;
			// The new dates are asked for once, for the active row, and then applied to every
			// selected row.
			ap = ActionParamsInit("ChangeDates");

			if (ap != null)
			{
				foreach (Object obj in selectedRows)
				{
					UltraGridRow row = obj as UltraGridRow;

					if (row != null && row.IsDataRow)
					{
						DoAction((row.ListObject as DataRowView).Row, ap);
					}
					lastID = Convert.ToInt32(row.Cells["Id"].Value);
				}
			}

			RefreshView();
		}
		#endregion
		#region Grid Displaying and operating with columns

		private void show_grid_controller_Execute(ToolBase tool)
		{
			// Saves and reloads first so the column chooser starts from the current layout. After
			// the dialog the chosen layout is saved and loaded again. Empty columns are then
			// hidden among the visible or grouped ones, and the group box, sort reset and
			// active-row restore are applied again to the reloaded layout.
			SaveSettings();
			LoadSettings();
			UltraGridBand generalGridBand = ugReq.DisplayLayout.Bands[0];
			ugReq.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
			if (!_GroupBoxEnabled)
			{
				while (generalGridBand.SortedColumns.Count > 0)
					generalGridBand.SortedColumns[0].SortIndicator = SortIndicator.None;
				if (lastID > 0)
				{
					foreach (UltraGridRow row in ugReq.Rows)
					{
						if (row.IsDataRow && (Convert.ToInt32(row.Cells["Id"].Value) == lastID))
						{
							ugReq.ActiveRow = row;
							break;
						}
					}
				}
			}
			_GrdCtrl.HideEmptyColumns = _HideEmptyColumns;
			_GrdCtrl.AllowHideEmptyColumns = true;
			_GrdCtrl.Show();
			SaveSettings();
			_GrdCtrl.LoadView();
			// Columns that are visible in the controller or used for grouping are collected. They
			// are the only candidates for hiding when empty.
			List<string> visColKeys = new List<string>();
			generalGridBand = ugReq.DisplayLayout.Bands[0];
			
			foreach(var item in generalGridBand.Columns)
			{
				if (_GrdCtrl.CheckDTControllerVisState(item.Key) || item.IsGroupByColumn)
					visColKeys.Add(item.Key);
			}

			DoHideEmptyColumns(generalGridBand, visColKeys);
			ugReq.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
			if (!_GroupBoxEnabled)
			{
				while (generalGridBand.SortedColumns.Count > 0)
					generalGridBand.SortedColumns[0].SortIndicator = SortIndicator.None;
				if (lastID > 0)
				{
					foreach (UltraGridRow row in ugReq.Rows)
					{
						if (row.IsDataRow && (Convert.ToInt32(row.Cells["Id"].Value) == lastID))
						{
							ugReq.ActiveRow = row;
							break;
						}
					}
				}
			}
			ugReq.DisplayLayout.Bands[0].Columns["AutoProlong"].Hidden = !Globals.IsVALRERELCertAutoProlong;
			SaveSettings();
		}

		void DoHideEmptyColumns(UltraGridBand band, List<string> visColKeys)
		{
			// Does nothing while hiding empty columns is turned off.
			if (!HideEmptyColumns)
				return;
			_GrdCtrl.DoHideEmptyColumns(visColKeys);
		}
		#endregion

		#region Configuration settings
		private void UCCertExtReq_Load(object sender, EventArgs e)
		{
			// Replaces the controller created in the constructor. LoadSettings then fills it, and
			// the group box is shown if the loaded layout already groups by a column.
			_GrdCtrl = new GridController(ugReq);
			LoadSettings();
			CheckEnableGroupBox();
		}

		public void LoadSettings()
		{
			// Reads the configuration named after the control type, firm and user. For example,
			// firm 5 and user 12 give "UCCertExtReq5@12". If that configuration does not exist,
			// the one named by the type alone is used. Any exception is ignored, and the previous
			// values stay in place.
			try
			{
				_GrdCtrl.LoadView(false, false);
				string defaultConfigName = GetType().Name;
				string configName =
					defaultConfigName
					+ Globals.CurrentFirm.ToString()
					+ "@" + Globals.UserID.ToString();
				if (!UserConfig.IsConfigExists(configName))
					configName = defaultConfigName;

				string hideEmptyColsStr;
				UserConfig.GetParam(UserConfig.GetConfig(configName), SETK_HIDE_EMPTY_COLUMNS, out hideEmptyColsStr);
				if (string.IsNullOrEmpty(hideEmptyColsStr))
					_HideEmptyColumns= true;
				else
					_HideEmptyColumns= Convert.ToBoolean(hideEmptyColsStr);

				_GrdCtrl.CreateDTController(false);
			}
			catch
			{
			}
		}

		void SaveSettings()
		{
			// Always writes to the per-firm, per-user name. Before calling SaveView it tells the
			// controller which columns of the first band are hidden, because the loop breaks after
			// one band. The map is set back to null afterwards.
			Dictionary<string, string> config;
			try
			{
				config = UserConfig.GetConfig(GetType().Name + Globals.CurrentFirm.ToString() + "@" + Globals.UserID.ToString());
				UserConfig.SetParam(config, SETK_HIDE_EMPTY_COLUMNS, HideEmptyColumns);
				UserConfig.SaveConfig(GetType().Name + Globals.CurrentFirm.ToString() + "@" + Globals.UserID.ToString(), config);

				_GrdCtrl.OuterHiddenSettings = new Dictionary<string, bool>();
				foreach (var band in ugReq.DisplayLayout.Bands)
				{
					foreach (UltraGridColumn col in band.Columns)
						_GrdCtrl.OuterHiddenSettings.Add(col.Key, !_GrdCtrl.CheckDTControllerVisState(col.Key));
					break;
				}
				_GrdCtrl.SaveView();
				_GrdCtrl.OuterHiddenSettings = null;
			}
			catch
			{
			}
		}
		#endregion
		private void CheckEnableGroupBox()
		{
			// Shows the group box if any column of the loaded layout is grouped. This method never
			// resets the flag to false.
			foreach (var column in ugReq.DisplayLayout.Bands[0].Columns)
				if (column.IsGroupByColumn)
				{
					_GroupBoxEnabled = true;
					break;
				}

			ugReq.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
		}
		#endregion
		#region refresh timer

		void SetTimer()
		{
			// 600000 ms is ten minutes. AutoReset makes the timer fire repeatedly until StopTimer
			// disposes it.
			refreshTimer = new System.Timers.Timer(600000);
			refreshTimer.Elapsed +=  new ElapsedEventHandler(gridRefresh);
			refreshTimer.AutoReset = true;
			refreshTimer.Enabled = true;
		}

		public void StartTimer()
		{
			if (_IsActive)
				return;

			_IsActive = true;
			SetTimer();
		}

		public void StopTimer()
		{
			if (!_IsActive)
				return;

			_IsActive = false;
			refreshTimer.Stop();
			refreshTimer.Dispose();
		}

		void gridRefresh(Object source, ElapsedEventArgs e)
		{
			// Elapsed is raised on a pool thread, so BeginInvoke posts the refresh to the
			// control's UI thread.
			this.BeginInvoke(new MethodInvoker(GridRefresh));
		}

		void GridRefresh()
		{
			// Each tick reloads the list, marks paid organisations, sends the auto-prolong request
			// when that option is on, and then runs auto-accept. Auto-accept returns at once while
			// it is off.
			RefreshView();
			SetHaveMoney();
			if (Globals.IsVALRERELCertAutoProlong)
				SetAutoProlong();
			AutoAcceptExecute(_AutoAcceptParams);
		}
		#endregion

		private string IssuerIDToString(string issuerid)
		{
			// Maps known issuer identifiers to display names. Any other value is returned
			// unchanged, so the grid shows the raw identifier.
			switch (issuerid) {
				case "UA-36865753-0114":
					return "КНЕДП ТОВ \"Центр сертифікації ключів Україна\"";
				case "UA-30404750-09":
					return "КНЕДП \"Masterkey\" ТОВ \"Арт-Мастер\"";
				case "UA-39384476":
					return "КНЕДП ІДД ДПС";
				case "UA-21579381":
					return "ЦСК Укрзалізниці";
				case "UA-09807750-0002":
					return "КНЕДП Публічного акціонерного товариства \"УкрСиббанк\"";
				case "UA-39787008-2015":
					return "КНЕДП органів юстиції України";
				case "UA-14360570-1":
					return "КНЕДП \"ПРИВАТБАНК\"";
				case "UA-39034634-3":
					return "КНЕДП ТОВ \"КС\"";
                case "UA-33406510":
                    return "ТОВ УСЦ";
            }
            return issuerid;
		}

		private void SetHaveMoney()
		{
			// Skips the check before login, while the grid is grouped, and in the archive view. It
			// checks ordinary requesters and then smart-id requesters. An error from either is
			// shown, _Executed is still set so the first-refresh path does not retry, and the grid
			// is then refreshed to show the new HaveMoney flags.
			if (!_WasLogin || _GroupBoxEnabled || _Archive)
				return;
			try
			{
				SetHaveMoney(false);
				SetHaveMoney(true);
			}
			catch (Exception ex)
			{
				MsgBox.Show(ex.Message, MessageBoxIcon.Error);
			}
			_Executed = true;
			RefreshView();
		}

		private void SetHaveMoney(bool isSmartId)
		{
			// Collects the distinct organisation codes of rows whose IsSmartId matches the flag,
			// treating DBNull as 0. It asks the external payment service which of them have paid,
			// splits them into paid (haveMoneys) and unpaid (what is left in edrpous), and sends
			// both lists to the server through HaveMoneyReq.
			var edrpous = new List<string>();
			var haveMoneys = new List<string>();

			foreach (UltraGridRow row in ugReq.Rows)
			{
				// The EDRPOU is used when present, otherwise the DRFO. Example: an empty Edrpou
				// with Drfo "123" gives "123". Rows with neither are skipped.
				string edrpou = string.IsNullOrEmpty(row.Cells["Edrpou"].Value.ToString()) ? row.Cells["Drfo"].Value.ToString() : row.Cells["Edrpou"].Value.ToString();
				if (!string.IsNullOrEmpty(edrpou))
				{
					if (!edrpous.Contains(edrpou))
					{
						bool boolIsSmartId = Convert.ToInt32(row.Cells["IsSmartId"].Value == DBNull.Value ? 0 : row.Cells["IsSmartId"].Value) != 0;
						if (isSmartId == boolIsSmartId)
						{
							edrpous.Add(edrpou);
						}
					}
				}
			}
			if (edrpous.Count == 0)
				return;
			List<PaymentEntry> entries = new List<PaymentEntry>();
            ICertAdm inet = MELVILIA.Config.MELVILIAEnvironment.GetObject<ICertAdm>();
			string checkingUrl = ZvitInterface.ObjHelper.GetGlobalConfig.GetValue("ISUSCCERTREQOFFICE_APIURL_PROLONG");
			// A configured address that does not already contain "sert.php" gets "/sert.php"
			// appended.
			if (!string.IsNullOrEmpty(checkingUrl))
			{
                if (!checkingUrl.Contains("sert.php"))
					checkingUrl += "/sert.php";
			}
			byte[] response;
			try
			{
				response = inet.UploadValues(checkingUrl,
					edrpous, _CertSerial, Globals.UserID);
			}
			catch (System.Net.WebException)
			{
				// A network failure becomes CertAdmRemoteException naming the address. The
				// parameterless SetHaveMoney catches it and shows it.
				throw new ZvitInterface.CertAdmRemoteException("Не вдалось з'єднатись з " + checkingUrl);
			}

			// The reply is decoded as Windows-1251 and parsed as JSON. Entries are read only when
			// status contains "ok" and data is present; otherwise entries stays empty and every
			// code is reported as unpaid.
			string content =
                System.Text.Encoding.GetEncoding("windows-1251")
                .GetString(response);

			if (string.IsNullOrEmpty(content))
				return;

			Newtonsoft.Json.Linq.JObject contentObject = Newtonsoft.Json.Linq.JObject.Parse(content);

			if (contentObject["status"].Value<string>().Contains("ok") && contentObject["data"] != null)
			{
				Newtonsoft.Json.JsonSerializer serializer = new Newtonsoft.Json.JsonSerializer();
				entries = contentObject.SelectToken("data").ToObject<List<PaymentEntry>>(serializer);
			}

			foreach (PaymentEntry entry in entries)
			{
				if (!haveMoneys.Contains(entry.edrpou))
					if (entry.payment_type.HasValue)
						if (entry.payment_type == 1 && !isSmartId || entry.payment_type != 1 && isSmartId)
						{
							haveMoneys.Add(entry.edrpou);
							edrpous.Remove(entry.edrpou);
						}
			}

			// Each code is quoted and any apostrophe inside it is doubled, then the codes are
			// joined with commas. Example: O'K and 77 become 'O''K','77'.
			int result = ZvitInterface.UniCrypt.UniCryptWrapper.CryptEncrypt(
                inet.HaveMoneyReq(string.Join(",", haveMoneys.Select(e => "'" + e.Replace("'", "''") + "'").ToArray()),
                string.Join(",", edrpous
                    .Select(e => "'" + e.Replace("'", "''") + "'").ToArray()), isSmartId), 
                out byte[] req, _ServerCert, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd);
			if (result != 0)
			{
				MsgBox.Show("Помилка шифрування запиту: " + result.ToString());
				return;
			}
			try
			{
                // A server failure is only reported. The grid colours update only after the next
                // reload.
                inet.InvokeServer(Globals.UserID, req);
			}
			catch (Exception ex)
			{
				MsgBox.Show("Помилка виклику сервера: " + ex.Message);
			}
		}

		private void auto_accept_cert_on_Execute(ToolBase tool)
		{
			// Asks for the signing key once. It stops the timer, runs one full refresh cycle
			// including auto-accept right away, and restarts the timer so the next tick comes ten
			// minutes later. Finally it switches the visible buttons.
			_AutoAcceptParams = ActionParamsInit("AutoAccept");
			if (_AutoAcceptParams == null)
				return;

			StopTimer();
			_AutoAccept = true;
			GridRefresh();
			StartTimer();
			SetActiveAutoAcceptOperation(false, true);
		}

		private void auto_accept_cert_off_Execute(ToolBase tool)
		{
			// Only clears the auto-accept state after confirmation. The timer keeps running for
			// the ordinary refreshes.
			if (MsgBox.Show("Зупинити автоматичне погодження?", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				_AutoAcceptParams = null;
				_AutoAccept = false;
				SetActiveAutoAcceptOperation(true, false);
			}
		}

		private void AutoAcceptExecute(ActionParams autoAcceptParams)
		{
			// Asks the server for auto-accept candidates and runs DoAction on each returned row
			// with the stored key. The grid is refreshed afterwards even if the call failed.
			if (autoAcceptParams == null || !_AutoAccept)
				return;

			object waitHndl = Globals.MainWindow.ShowWait("Зачекайте...");
			Application.DoEvents();
			try
			{
				DataTable dt = null;

				dt = GetRst(false, true);

				if (dt != null && dt.Rows.Count > 0)
				{
					foreach (DataRow row in dt.Rows)
					{
						DoAction(row, autoAcceptParams);
					}
				}
			}
			finally
			{
				Globals.MainWindow.HideWait(waitHndl);
				RefreshView();
			}
		}

		private void SetAutoProlong()
		{
            // Sends the auto-prolong request. Encryption and server failures are ignored without
            // any message.
            ICertAdm inet = MELVILIA.Config.MELVILIAEnvironment.GetObject<ICertAdm>();
			byte[] req = inet.AutoProlongReq();
			byte[] eReq = null;
			if (ZvitInterface.UniCrypt.UniCryptWrapper.CryptEncrypt(req, out eReq,
				_ServerCert, _CertBuffer, _CertSKeyBuffer, _CertSKeyPwd) != 0)
				return;

			try
			{
                inet.InvokeServer(Globals.UserID, eReq);
			}
			catch
			{
			}
		}

		public static void SetActiveAutoAcceptOperation(bool autoAcceptOn, bool autoAcceptOff)
        {
			// Static because it only touches the main window's toolbar. BeginUpdate and EndUpdate
			// batch the changes on the toolbars manager of whichever button exists. When the
			// auto-prolong option is off, both buttons are hidden and disabled.
			if (Globals.MainWindow != null && Globals.IsVALRERELCertAutoProlong)
			{
				var autoAcceptOnItem = Globals.MainWindow.GetButtonToolByName("auto_accept_cert_on");
				var autoAcceptOffItem = Globals.MainWindow.GetButtonToolByName("auto_accept_cert_off");
				ButtonTool item = autoAcceptOnItem ?? autoAcceptOffItem;
				if (item == null)
					return;

				try
				{
					item.ToolbarsManager.BeginUpdate();

					if (autoAcceptOnItem != null)
						autoAcceptOnItem.SharedProps.Enabled = autoAcceptOnItem.SharedProps.Visible = autoAcceptOn;
					if (autoAcceptOffItem != null)
						autoAcceptOffItem.SharedProps.Enabled = autoAcceptOffItem.SharedProps.Visible = autoAcceptOff;
				}
				finally
				{
					item.ToolbarsManager.EndUpdate();
				}
			}
			else if (Globals.MainWindow != null)
            {
				var autoAcceptOnItem = Globals.MainWindow.GetButtonToolByName("auto_accept_cert_on");
				var autoAcceptOffItem = Globals.MainWindow.GetButtonToolByName("auto_accept_cert_off");

				if (autoAcceptOnItem != null)
					autoAcceptOnItem.SharedProps.Enabled = autoAcceptOnItem.SharedProps.Visible = false;
				if (autoAcceptOffItem != null)
					autoAcceptOffItem.SharedProps.Enabled = autoAcceptOffItem.SharedProps.Visible = false;
			}
		}

        private void exportExcel_Execute(ToolBase tool)
        {
            // Exports the grid as it is currently shown.
            ExportUltraGridToExcel ex = new ExportUltraGridToExcel(ugReq);
            ex.Export();
        }
        private void admreg_org_payments_Execute(ToolBase tool)
        {
            // Looks up the payment history for the active row's EDRPOU (or DRFO when it is empty),
            // together with the login certificate's serial and smartid=1, and shows it in a
            // dialog. Spaces are removed from the configured address; when none is configured, a
            // built-in default address is used. Any connection error shows a generic message.
            DataRow row = ((UltraGridRow)ugReq.ActiveRow)?.ListObject == null ? null : ((DataRowView)ugReq.ActiveRow.ListObject).Row;
            if (row == null)
                return;
            string result;
			string checkingUrl = ZvitInterface.ObjHelper.GetGlobalConfig.GetValue("ISUSCCERTREQOFFICE_APIURL_PROLONG");
			if (!string.IsNullOrEmpty(checkingUrl))
			{
                if (!checkingUrl.Contains("sert.php"))
					checkingUrl += "/sert.php";
			}
			try
            {
                using (ZvitInterface.Utl.ZvitWebClient webClient = new ZvitInterface.Utl.ZvitWebClient())
                {
                    result = webClient.DownloadString((!string.IsNullOrEmpty(checkingUrl) ? checkingUrl.Replace(" ", "") : "https://api.cert-service.example/cert/sert.php")
                        + "?edrpou=" + ((string.IsNullOrEmpty(row["Edrpou"].ToString())) ? row["Drfo"] : row["Edrpou"]) + "&serial=" + _CertSerial + "&smartid=1");
                }
            }
            catch
            {
                MsgBox.Show("Не вдалось з'єднатись з сервером. Спробуйте пізніше");
                return;
            }
			using (FormPaymentsHistory formPayHistory = new FormPaymentsHistory(result))
			{
				// The dialog's own Text serves as a format string, with {0} replaced by the EDRPOU
				// and {1} by the organisation name.
				formPayHistory.Text = string.Format(formPayHistory.Text, row["Edrpou"], row["OrgName"]);
				formPayHistory.ShowDialog();
			}
        }
    }
}
