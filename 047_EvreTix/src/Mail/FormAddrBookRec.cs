/*
 * Edits one address-book row in a modal dialog and reports whether the user confirmed it. ShowForm
 * builds the form around a row owned by the caller. The Load handler sets up the panels by
 * RCVTYPE, copies the row's fields into the controls, fills the certificate list and shrinks the
 * window. Shown then runs GetCertMsg to find the counterparty's certificate, or offers to download
 * it. The pickers and certificate helpers fill the shared fields _KGInn, _KGDept and _CertInn.
 * btOK_Click checks them for each RCVTYPE and writes into the row in place. GetCertMsg and the
 * start of btOK_Click can also change the row before the dialog closes.
 */
using Common.UI;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using MELVILIA.Report;
using MELVILIA.VbScript;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.Adm.Cert;
using EvreTix.Org;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.UniCrypt;
using ZvitShared.Resource;
using static ZvitData.MailAddrBookDS;

namespace EvreTix.Mail
{
	/// <summary>
	/// Summary description for frmAddrBookRec.
	/// </summary>
	public class FormAddrBookRec : FormZBase
	{
		/// <summary>
		/// Set by the Load handler for each RCVTYPE and passed to FormSelectCert when the user
		/// picks a certificate.
		/// </summary>
		private SelectMode certSelectMode;
		private MailAddrBookDS.ADDRBOOKRow _DataRow;
		private bool _AllowSelectPartner;

		/// <summary>
		/// Static, so every instance shares it. The constructor sets it to true. When it is false,
		/// GetCertMsg returns without offering to download a missing certificate.
		/// </summary>
		public static bool probeLoadCert { get; set; }

		private System.ComponentModel.IContainer components;
		private UltraLabel lblName;
		private UltraTextEditor edName;
		private UltraLabel ultraLabel2;
		private UltraTextEditor edEMail;
		private UltraLabel ultraLabel1;
		private UltraTextEditor edCert;
		private UltraCheckEditor cbUseSpecOp;
		private UltraCheckEditor cbCrypt;
		private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo1;
		private Panel panel1;
		private Panel pnlZvit;
		private Panel panel3;
		private Panel pnlUseCrypt;
		private UltraLabel ultraLabel3;
		private Panel pnlSO;
		private UltraCheckEditor cbWebService;
		private UltraLabel ultraLabel4;
		private UltraTextEditor edWebServiceAddr;
		private UltraListView ulvCerts;
		private SimpleButton btOK;
		private SimpleButton btCancel;
		private SimpleButton ubManageCerts;

		/// <summary>
		/// Показывает форму добавления записи в адресную книгу (кореспондента)
		/// </summary>
		/// <param name="owner">Форма владелец</param>
		/// <param name="row">Запись</param>
		/// <param name="allowSelectPartner">Разрешить выбирать кореспондентов из справочника (контрагенты, пользователи системы)</param>
		/// <returns></returns>
		public static bool ShowForm(IWin32Window owner, MailAddrBookDS.ADDRBOOKRow row, bool allowSelectPartner)
		{
			// Stays null if ShowWaitScreen throws, so the finally block only hides a screen that
			// was actually shown.
			object waitScreen = null;

			using (FormAddrBookRec form = new FormAddrBookRec(row, allowSelectPartner))
			{
				try
				{
					// Processes pending window messages before the wait screen and dialog appear.
					System.Windows.Forms.Application.DoEvents();
					waitScreen = Client.Globals.MainWindow.ShowWaitScreen();

					form.ShowDialog(owner);

					// True only when btOK_Click set DialogResult to OK. The Cancel button, closing
					// the window, or the Load handler's default branch all give false.
					return form.DialogResult == DialogResult.OK;
				}
				finally
				{
					if (waitScreen != null)
					{
						Client.Globals.MainWindow.HideWait(waitScreen);
					}
				}
			}
		}
		
		// ИНН контрагента указанный в адресе
		private string _KGInn = string.Empty;
		//ИНН контрагента которому принадлежит вюираемый сертификат
		private string _CertInn = string.Empty;
		//DEPT номер подразделения контрагента в 1С
		private string _KGDept = string.Empty;
		
		/// <summary>
		/// Открывает форму добавления записи в адресную книгу (кореспондента)
		/// </summary>
		/// <param name="row">Запись</param>
		/// <param name="allowSelectPartner">Разрешить выбирать кореспондентов из справочника (контрагенты, пользователи системы)</param>
		public FormAddrBookRec(MailAddrBookDS.ADDRBOOKRow row, bool allowSelectPartner)
		{
			// Resets the shared flag on every new form, so a download prompt is offered again for
			// each dialog.
			probeLoadCert = true;
			_DataRow = row;
            _AllowSelectPartner = allowSelectPartner;
            InitializeComponent();

            // The button style is applied in every interop mode except WebForms.
            if (Client.Globals.InteropMode != PrgInteropMode.WebForms)
                Common.UI.CustomControls.SetButtonsStyle(btCancel, ubManageCerts);
        }

		/// <summary>
		/// Records drfo as _CertInn, shows "drfo name" and refills the list for that code. The
		/// e-mail is replaced only when canResetEmail is set, data parses (the call returns 0) and
		/// the certificate holds an e-mail.
		/// </summary>
		private void UpdateCertInfo(string drfo, string name, byte[] data, bool canResetEmail)
		{
			_CertInn = drfo;
			edCert.Text = drfo + " " + name;

			if (string.IsNullOrEmpty(drfo) == false)
			{
				RefreshCertList(drfo, null);
			}

			UACertInfo certInfo = new UACertInfo();
			if (data != null && UniCryptWrapper.UCL_Cert_GetStructB(data, ref certInfo) == 0 && string.IsNullOrEmpty(certInfo.Email) == false)
			{
				if (canResetEmail)
				{
					edEMail.Text = certInfo.Email.Trim();
				}
			}

			// Must run after RefreshCertList, because it reads the refreshed item count. For
			// example, when the user declines the download, GetCertMsg passes null data; if the
			// registry has no certificates for _KGInn, the e-mail is blanked even when
			// canResetEmail is false.
			if (data == null && ulvCerts.Items.Count == 0)
			{
				edEMail.Text = string.Empty;
			}
		}

		/// <summary>
		/// When certif is null, queries the registry by selIpn and clears the list if nothing comes
		/// back. Otherwise it shows the given table as is.
		/// </summary>
		private void RefreshCertList(string selIpn, CertDS.CERTIFDataTable certif)
		{
			if (certif == null)
			{
				CertDS certDS = ZvitInterface.ObjHelper.GetCert.GetSertReestr(0, selIpn);
				if (certDS == null)
				{
					ulvCerts.Items.Clear();
					return;
				}
				certif = certDS.CERTIF;
			}

			ulvCerts.Items.Clear();

			foreach (CertDS.CERTIFRow row in certif)
			{
				// Lists only rows whose FORCRYPT is null or nonzero and that have an EDRPOU value.
				if (row.IsFORCRYPTNull() || row.FORCRYPT != 0)
				{
					if (row.IsEDRPOUNull() == false)
					{
							UltraListViewItem item = ulvCerts.Items.Add(null, row.EDRPOU); // ключевая колонка для 1 и 4 формы

							// Red marks a certificate that is not yet valid or already expired,
							// compared with today's date.
							if (row.DTFROM > DateTime.Today || row.DTEND < DateTime.Today)
							{
								item.Appearance.Image = Resources.closesmallred;
							}
							else
							{
								item.Appearance.Image = Resources.chk2;
							}

							// The certificate CODE rides in Tag for later lookup.
							item.Tag = row.CODE;
							item.SubItems["cert_drfo"].Value = row.IsDEPTNull() ? string.Empty : row.DEPT;
							item.SubItems["cert_sn"].Value = row.IsSNNull() ? string.Empty : row.SN;

							// "осталось дней"
							int leftdays = (row.DTEND - DateTime.Now.Date).Days;
							// Whole days from today to DTEND, floored at 0. DTEND ten days ahead
							// shows 10, and an expired one shows 0.
							item.SubItems["cert_dtbeg"].Value = leftdays > 0 ? leftdays : 0;

							// "действует до"
							item.SubItems["cert_dtend"].Value = row.DTEND;

							// "ЦСК"
							if (row.CERTTYPE == 0)
							{
								item.SubItems["cert_cc"].Value = "УСЦ";
							}
							else if (row.CERTTYPE == 9)
							{
								item.SubItems["cert_cc"].Value = "КНЕДП «Україна»";
							}
					}
				}
			}
		}

		/// <summary>
		/// Нажатие на кнопку Ок
		/// </summary>
		private void btOK_Click(object sender, EventArgs e)
		{
			// The e-mail format is checked for every type when the field is filled. An empty
			// e-mail passes here.
			if (!string.IsNullOrEmpty(edEMail.Text) && !OrgFunc.EMailCheck(edEMail.Text))
			{
				MsgBox.Show(Resources.WrongEmailConfig, MessageBoxButtons.OK, MessageBoxIcon.Error);
				edEMail.Focus();
				return;
			}

			// The government-address check is skipped only for RCVTYPE 1.
			if (_DataRow.RCVTYPE != 1 && (!string.IsNullOrEmpty(edEMail.Text) && ZvitInterface.ObjHelper.GetIMail.CheckIsGovEmail(edEMail.Text)))
			{
				MsgBox.Show(Resources.WrongEMail, MessageBoxButtons.OK, MessageBoxIcon.Error);
				edEMail.Focus();
				return;
			}

			// Per-type checks. Types not listed, such as 1 and 4, pass straight to the combo check
			// below.
			switch (_DataRow.RCVTYPE)
			{
				case 2:		// Контрагенты
					// RCVPARENT is written before the certificate check, so it stays in the row
					// even when the method returns early.
					_DataRow.RCVPARENT = _KGInn;
					if (string.IsNullOrEmpty(_KGDept) == false)
					{
						_DataRow.RCVDEPT = _KGDept;
					}
					if (string.IsNullOrEmpty(_CertInn) || string.IsNullOrEmpty(edName.Text) || string.IsNullOrEmpty(edCert.Text))
					{
						MsgBox.Show(this, NaklResource.NoCert, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					// Duplicate check only for rows not yet saved (CODE 0 or less). It looks up
					// sub-system addresses with the same RCVPARENT and RCVDEPT, and any match
					// stops the save.
					if (_DataRow.CODE <= 0)
					{
						object obj = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IZMail));
						ZvitInterface.IZMail zMail = obj as ZvitInterface.IZMail;
						MailAddrBookDS.ADDRBOOKDataTable dataTable = zMail.GetAddrListByType(MailAddrType.SubSystems, Client.Globals.CurrentFirm, ((DataRow)_DataRow)["RCVPARENT"].ToString(), true, ((DataRow)_DataRow)["RCVDEPT"].ToString());
						if (dataTable != null && dataTable.Count > 0)
						{
							MsgBox.Show(this, "Даний запис вже існує", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
					}
					break;

				case 6:		// ПДР
					_DataRow.RCVPARENT = _KGInn;
					// Type 6 needs a certificate. Encryption is unchecked and focus moves to the
					// certificate button.
					if (string.IsNullOrEmpty(_CertInn))
					{
						cbCrypt.Checked = false;
						MsgBox.Show("Вкажіть сертифікат адресата!");
						ubManageCerts.Select();
						return;
					}
					break;

				case 3:		// ЮЛ, ФЛ, ФОП
					// For type 3 the e-mail is required, but certificates only when encryption is
					// checked.
					if (cbCrypt.Checked && ulvCerts.Items.Count == 0)
					{
						MsgBox.Show(this, "Не обрано сертифікати!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					if (!string.IsNullOrEmpty(edEMail.Text))
					{
						if (!OrgFunc.EMailCheck(edEMail.Text))
						{
							MsgBox.Show(this, Resources.WrongEmailConfig, MessageBoxButtons.OK, MessageBoxIcon.Error);
							edEMail.Focus();
							return;
						}
					}
					else
					{
						MsgBox.Show(this, "Заповніть поле: \"E-mail\"", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						edEMail.Focus();
						return;
					}
					break;
			}

			// In this mode types 1 and 4 need an entry chosen in the combo. This check lets the
			// code below read SelectedRow without a null test.
			if (Client.Globals.InZvit && ultraCombo1.SelectedRow == null)
			{
				if (_DataRow.RCVTYPE == 1 || _DataRow.RCVTYPE == 4)  // Орган ЕИСЭД и Робочая группа ПДА
				{
					MsgBox.Show("Оберіть орган", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			// Reached only after every check has passed. From here on the row is updated without
			// any more early returns.
			_DataRow.RCVNAME = edName.Text;
			_DataRow.RCVEMAIL = edEMail.Text;
			_DataRow.CERTSERIAL = _CertInn;

			if (Client.Globals.InZvit)
			{
				// For types 1 and 4 this overwrites any RCVPARENT set earlier with the chosen
				// combo entry's CODE.
				if (_DataRow.RCVTYPE == 1 || _DataRow.RCVTYPE == 4)	// Орган и Кор все типы
				{
					// Добавляем параметром код органа или типа кор для сокращения связанных запросов
					_DataRow.RCVPARENT = ultraCombo1.SelectedRow.Cells["CODE"].Value.ToString(); 

					// Добавляем информацию о доступности органа для отправки ему через службу обмена
					if (cbWebService.Checked && !string.IsNullOrEmpty(edWebServiceAddr.Text))	
					{
						// The web-service pair is stored only when the box is checked and the
						// address is not empty; otherwise both fields are nulled.
						_DataRow.WEBSERVICE = 1;
						_DataRow.WEBSERVICEADDR = edWebServiceAddr.Text.Trim();
					}
					else
					{
						_DataRow.SetWEBSERVICENull();
						_DataRow.SetWEBSERVICEADDRNull();
					}
				}
			}

			// Добавляем признак, что данный адрес использует спецоперации
			if (cbUseSpecOp.Checked )
				_DataRow.USESPECOP = 1;
			else
				_DataRow.SetUSESPECOPNull();

			// Добавляем признак, что организация использует шифрование
			_DataRow.USECRYPT = (short)(cbCrypt.Checked ? 1 : 0);

			// Setting DialogResult closes the modal dialog and makes ShowForm return true.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Выбор кореспондента из справочника (контрагенты, пользователи системы)
		/// </summary>
		private void SelectPartner()
		{
			// Контрагенты 1С 
			Dictionary<string, object> record = FormZvitSpr.GetRecord(47, _KGInn);
			// A record with one or no entries is ignored, which leaves the current partner and
			// certificate unchanged.
			if (record.Count > 1)	// если не кнопка очистить
			{
				if (record.ContainsKey("NUM"))
				{
					_KGInn = record["NUM"].ToString();
					// DEPT is kept only when it is not null; otherwise the previous _KGDept stays.
					if (record["DEPT"] != null)
					{
						_KGDept = record["DEPT"].ToString();
					}
					if (record.ContainsKey("NAME"))
						edName.Text = record["NAME"].ToString();
					else
						edName.Text = _KGInn;
				}

				// Passes true, so the chosen partner's certificate e-mail may replace the typed
				// one.
				GetCertMsg(true);
			}
		}

		/// <summary>
		/// Проверяет наличие сертификата контрагента локально. В случае его отсутствия
		/// предлагает загрузить его из интернета
		/// </summary>
		private void GetCertMsg(bool canResetEmail)
		{
			// Works only for type 2. It looks for the certificate locally first; on success it
			// writes CERTSERIAL into the row at once and refreshes the display.
			string certSerial, certInfo;
			byte[] data;

			if (_DataRow != null && _DataRow.RCVTYPE == 2) // Контрагент в полях кому, от кого и т.п.
			{
				if (PartnerCertHelper.GetCert(_KGInn, false, out certSerial, out certInfo, out data))
				{
					_DataRow.CERTSERIAL = certSerial;
					UpdateCertInfo(certSerial, certInfo, data, canResetEmail);
				}
				else
				{
					if ( ! probeLoadCert)
						return;

					// Answering No still refreshes the display from the registry with no
					// certificate data.
					if (MsgBox.Show(MailResource.PromptDowloadCert, MessageBoxButtons.YesNo) != DialogResult.Yes)
					{
						UpdateCertInfo(_KGInn, string.Empty, null, canResetEmail);
						return;
					}

					if (string.IsNullOrEmpty(_KGInn) || _DataRow.RCVTYPE != 2)
					{
						return;
					}

					IZMail mail = MELVILIAEnvironment.GetObject<IZMail>();
					LoadCertResult loadResult = LoadCertResult.None;

					// A failed update only marks the result. The registry is still queried below,
					// and an empty result turns the mark into NotFound. For example, a failed
					// update followed by an empty registry shows the not-found message, not the
					// connection error.
					if (MELVILIAEnvironment.GetObject<ICert>().UpdatePartnerCert(Client.Globals.CurrentFirm, Client.Globals.UserID, new PartnerInfo(_KGInn, null)) == PartnerCertState.Failed)
					{
						// ошибка, соединение с сервером
						loadResult = LoadCertResult.ErrorConnectACSK;
					}
					
					CertDS.CERTIFDataTable cert = ObjHelper.GetCert.GetCertReestr(_KGInn, _KGInn, certsign: CertAppointment.Crypt, onlyLast: true);
					if (cert.Count == 0)
					{
						loadResult = LoadCertResult.NotFound;
					}
					else
					{
						if (cert[0].IsCERTDATANull())
							cert[0].CERTDATA = ObjHelper.GetCert.GetCertData(cert[0].CODE);
						data = cert[0].CERTDATA;
						certSerial = cert[0].DRFO;
						certInfo = cert[0].ISNAME;
					}

					if (loadResult == LoadCertResult.ErrorConnectACSK)
					{
						MsgBox.Show(Resources.LoadCertErrorConnectACSK, MessageBoxIcon.Error);
						return;
					}

					if (loadResult == LoadCertResult.NotFound)
					{
						MsgBox.Show(Resources.LoadCertErrorNotFoundInACSK, MessageBoxIcon.Error);
						return;
					}

					UAExtCertInfo extInfo = new UAExtCertInfo();

					// Saves and reports success only when the downloaded bytes parse. If they do
					// not, the method ends without any message.
					if (loadResult == LoadCertResult.None 
						&& data != null 
						&& UniCryptWrapper.UCL_Cert_GetExtStructB(data, ref extInfo) == 0)
					{
						_DataRow.CERTSERIAL = certSerial;
						mail.UpdateAddrCert((long)_DataRow.CODE, data, extInfo);
						UpdateCertInfo(certSerial, certInfo, data, canResetEmail);
						
						MsgBox.Show(Resources.LoadCertOk);
					}
				}
			}
		}

		/// <summary>
		/// Выбор кореспондента ПДР (Приват Кабинет ДПС)
		/// </summary>
		private void SelectPdr()
		{
			// Кор ПДР
			Dictionary<string, object> record = FormZvitSpr.GetRecord(219, 0L);
			// Unlike SelectPartner, it does not test the record's size, sets no department and
			// does not look up a certificate.
			if (record.ContainsKey("NUM"))
			{
				_KGInn = record["NUM"].ToString();
				if (record.ContainsKey("NAME"))
					edName.Text = record["NAME"].ToString();
				else
					edName.Text = _KGInn;
            }
		}

		/// <summary>
		/// Type 6 opens its own picker; every other type uses the partner picker.
		/// </summary>
		private void edName_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if (_DataRow.RCVTYPE == 6)
			{
				SelectPdr();
			}
			else
			{
				SelectPartner();
			}
		}

		/// <summary>
		/// The picker is limited to _KGInn only for type 2; other types pass an empty code. The
		/// current _CertInn is passed in as the preselected certificate.
		/// </summary>
		private void ultraTextEditor1_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			string selIpn = string.Empty;

			if (_DataRow != null && _DataRow.RCVTYPE == 2)
			{
				selIpn = _KGInn;
			}

			bool isDrfoForm = _DataRow.RCVTYPE == 6;

			using (FormSelectCert fs = new FormSelectCert(certSelectMode, selIpn, true, _CertInn))
			{
				if (fs.ShowDialog(this) == DialogResult.OK)
				{
					// A picked certificate may replace the e-mail, because canResetEmail is true
					// here.
					UpdateCertInfo(fs.CurRow.DRFO, fs.CurRow.ISNAME, UCAsignCert.GetCertDataByRow(fs.CurRow), true);

					if (isDrfoForm)
					{
						_CertInn = fs.CurRow.DRFO;
					}
				}
				else
				{
					// On cancel the list is rebuilt for the certificate already held.
					if (string.IsNullOrEmpty(_CertInn) == false)
					{
						RefreshCertList(_CertInn, null);
					}
				}
			}

			// Forces a collection after the picker is disposed.
			GcHelper.CollectAndWaitForPendingFinalizers();
		}

		/// <summary>
		/// OK stays disabled while the name is empty. Load calls this once to match the button to
		/// the loaded name.
		/// </summary>
		private void edName_ValueChanged(object sender, EventArgs e)
		{
			if (edName.Text.Length > 0)
				btOK.Enabled = true;
			else
				btOK.Enabled = false;
		}

		/// <summary>
		/// Инициализация контролов
		/// </summary>
		private void FormAddrBookRec_Load(object sender, EventArgs e)
		{
			// Sets up the controls by RCVTYPE. Any type without a case, including 4, cancels the
			// dialog before any field is loaded.
			switch (_DataRow.RCVTYPE)
			{
				case 3:
					edName.ButtonsRight[0].Visible = false;

					pnlUseCrypt.Visible = true;
					certSelectMode = SelectMode.ForDrfo;

					break;

				// Shows the organ panel only when InZvit is set.
				case 1:
					edName.ButtonsRight[0].Visible = false;
					
					pnlSO.Visible = true;
					certSelectMode = SelectMode.ForAll;
					pnlZvit.Visible = Client.Globals.InZvit;

					break;

				case 2:
					if (!_AllowSelectPartner)
					{
						edName.ButtonsRight[0].Visible = false;
					}
					// The name can be changed only through the picker button, which is hidden
					// unless partner selection is allowed.
					edName.ReadOnly = true;

					certSelectMode = SelectMode.ForDrfo;

					lblName.Text = MailResource.AddrCaptionPartner;

					break;

				case 6:
					if (!_AllowSelectPartner)
					{
						edName.ButtonsRight[0].Visible = false;
					}
					edName.ReadOnly = true;
					certSelectMode = SelectMode.ForDrfo;

					lblName.Text = MailResource.AddrCaptionPdr;

					pnlUseCrypt.Visible = false;

					break;

				default:
					DialogResult = DialogResult.Cancel;
					return;
			}

			// Turns the special-operations panel off again when the global setting is off, even
			// though case 1 showed it.
			if (!Client.Globals.UseSpecOP)
				pnlSO.Visible = false;

			if (_DataRow.IsRCVPARENTNull())
				_KGInn = string.Empty;
			else
				_KGInn = _DataRow.RCVPARENT;

			if (_DataRow.IsRCVNAMENull())
				edName.Text = string.Empty;
			else
				edName.Text = _DataRow.RCVNAME;

			if (_DataRow.IsRCVEMAILNull())
				edEMail.Text = string.Empty;
			else
				edEMail.Text = _DataRow.RCVEMAIL;

			if (!_DataRow.IsUSESPECOPNull() && _DataRow.USESPECOP != 0)
				cbUseSpecOp.Checked = true;
			else
				cbUseSpecOp.Checked = false;
			
			if (!_DataRow.IsUSECRYPTNull() && _DataRow.USECRYPT != 0)
				cbCrypt.Checked = true;
			else
				cbCrypt.Checked = false;
			
			// Loads the stored certificate. Type 3 queries by code, type 6 tries a second query
			// and then falls back to the code lookup, and other types use the code lookup with a
			// null check. The label shows the first row's ISNAME.
			if (!_DataRow.IsCERTSERIALNull())
			{
				_CertInn = _DataRow.CERTSERIAL;
				if (_CertInn != string.Empty)
				{
					CertDS.CERTIFDataTable certDataTable = new CertDS.CERTIFDataTable();
					ICert service = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICert)) as ICert;

					if (_DataRow.RCVTYPE == 3) // Юрик, физ, ип
					{
						certDataTable = service.GetSertReestr(0, _CertInn).CERTIF;
					}
					else if (_DataRow.RCVTYPE == 6)		// ПДР
					{
						certDataTable = service.GetSertReestr(_CertInn, _CertInn, null, true);
						if (certDataTable.Rows.Count == 0)
						{
							CertDS ds = service.GetSertReestr(0, _CertInn);
							if (ds != null)
								certDataTable = ds.CERTIF;
						}
					}
					else
					{
						CertDS certDS = service.GetSertReestr(0, _CertInn);
						if (certDS != null)
						{
							certDataTable = certDS.CERTIF;
						}
					}

					if (certDataTable.Rows.Count != 0)
					{
						edCert.Text = _CertInn + " " + ((CertDS.CERTIFRow)certDataTable.Rows[0]).ISNAME;
						RefreshCertList(null, certDataTable);
					}
				}
			}

			if (!_DataRow.IsWEBSERVICENull() && _DataRow.WEBSERVICE != 0)
				cbWebService.Checked = true;
			else
				cbWebService.Checked = false;

			if (!_DataRow.IsWEBSERVICEADDRNull())
				edWebServiceAddr.Text = _DataRow.WEBSERVICEADDR;
			else
				edWebServiceAddr.Text = string.Empty;

			// Sets the OK button's state from the name that was just loaded.
			edName_ValueChanged(sender, e);

			if (Client.Globals.InZvit)
			{
				if (_DataRow.RCVTYPE == 1 || _DataRow.RCVTYPE == 4)	// Орган ЕИСЭД и Робочая группа
				{
					ultraCombo1.Visible = true;

					// Binds the combo to the parts table and shows only the NAME column, 200 wide.
					DataTable parts = MELVILIAEnvironment.GetObject<IReps>().GetParts();
					ultraCombo1.DataSource = parts;
					ultraCombo1.DisplayMember = "NAME";
					ultraCombo1.ValueMember = "CODE";

					// настраиваем колонки
					foreach (UltraGridColumn col in ultraCombo1.DisplayLayout.Bands[0].Columns)
					{
						if (col.Key.Equals("NAME"))
						{
							col.Header.Caption = "Найменування";
							col.Width = 200;
						}
						else
							col.Hidden = true;
					}
				}
			}
			// если орган не отображается - уменьшаем размер окна на размер абзаца

			if (!pnlZvit.Visible)
				this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height - pnlZvit.Height);
			
			// Each hidden panel's height is taken off the client area. A 300-pixel area with
			// hidden panels of 40 and 30 pixels ends at 230.
			if (!pnlSO.Visible)
				this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height - pnlSO.Height);
			
			if (!pnlUseCrypt.Visible)
				this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height - pnlUseCrypt.Height);
		}

		/// <summary>
		/// F4 does the same as the name editor's button. The null arguments are never read by the
		/// handler.
		/// </summary>
		private void edName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F4)
			{
				edName_EditorButtonClick(edName, null);
			}
		}

		/// <summary>
		/// Runs after Load, so any download prompt appears over the visible form. It passes false,
		/// so an e-mail loaded from the row is kept.
		/// </summary>
		private void FormAddrBookRec_Shown(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(edName.Text))
			{
				GetCertMsg(false);
			}
		}

		/// <summary>
		/// Reuses the certificate editor's button handler, whose arguments are unused.
		/// </summary>
		private void ubManageCerts_Click(object sender, EventArgs e)
		{
			ultraTextEditor1_EditorButtonClick(null, null);
		}

		private void edEMail_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Discards typed characters that EmailSymbolCheck rejects.
			if (!OrgFunc.EmailSymbolCheck(e.KeyChar.ToString()))
			{
				e.Handled = true;
				return;
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container only on explicit disposal, then lets the
			// base class finish.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The list's sub-item column keys here must match the keys
		/// RefreshCertList writes. The e-mail editor forces lower case, and the Cancel button
		/// returns Cancel on its own.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAddrBookRec));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			EditorButton editorButton1 = new EditorButton();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			EditorButton editorButton2 = new EditorButton();
			UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new UltraListViewSubItemColumn("cert_drfo");
			UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new UltraListViewSubItemColumn("cert_sn");
			UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new UltraListViewSubItemColumn("cert_dtbeg");
			UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new UltraListViewSubItemColumn("cert_dtend");
			UltraListViewSubItemColumn ultraListViewSubItemColumn5 = new UltraListViewSubItemColumn("cert_cc");
			lblName = new UltraLabel();
			edName = new UltraTextEditor();
			ultraLabel2 = new UltraLabel();
			edEMail = new UltraTextEditor();
			ultraLabel1 = new UltraLabel();
			edCert = new UltraTextEditor();
			cbUseSpecOp = new UltraCheckEditor();
			cbCrypt = new UltraCheckEditor();
			ultraCombo1 = new Infragistics.Win.UltraWinGrid.UltraCombo();
			panel1 = new Panel();
			ulvCerts = new UltraListView();
			pnlZvit = new Panel();
			edWebServiceAddr = new UltraTextEditor();
			cbWebService = new UltraCheckEditor();
			ultraLabel4 = new UltraLabel();
			ultraLabel3 = new UltraLabel();
			panel3 = new Panel();
			btOK = new SimpleButton();
			btCancel = new SimpleButton();
			pnlUseCrypt = new Panel();
			pnlSO = new Panel();
			ubManageCerts = new SimpleButton();
			((ISupportInitialize)(edName)).BeginInit();
			((ISupportInitialize)(edEMail)).BeginInit();
			((ISupportInitialize)(edCert)).BeginInit();
			((ISupportInitialize)(cbUseSpecOp)).BeginInit();
			((ISupportInitialize)(cbCrypt)).BeginInit();
			((ISupportInitialize)(ultraCombo1)).BeginInit();
			panel1.SuspendLayout();
			((ISupportInitialize)(ulvCerts)).BeginInit();
			pnlZvit.SuspendLayout();
			((ISupportInitialize)(edWebServiceAddr)).BeginInit();
			((ISupportInitialize)(cbWebService)).BeginInit();
			panel3.SuspendLayout();
			pnlUseCrypt.SuspendLayout();
			pnlSO.SuspendLayout();
			SuspendLayout();
			// 
			// lblName
			// 
			resources.ApplyResources(lblName, "lblName");
			lblName.Name = "lblName";
			// 
			// edName
			// 
			appearance1.BackColor = Color.Cornsilk;
			edName.Appearance = appearance1;
			edName.BackColor = Color.Cornsilk;
			resources.ApplyResources(editorButton1, "editorButton1");
			edName.ButtonsRight.Add(editorButton1);
			resources.ApplyResources(edName, "edName");
			edName.Name = "edName";
			edName.ValueChanged += new EventHandler(edName_ValueChanged);
			edName.EditorButtonClick += new EditorButtonEventHandler(edName_EditorButtonClick);
			edName.KeyDown += new KeyEventHandler(edName_KeyDown);
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(ultraLabel2, "ultraLabel2");
			ultraLabel2.Name = "ultraLabel2";
			// 
			// edEMail
			// 
			appearance5.BackColor = Color.Cornsilk;
			edEMail.Appearance = appearance5;
			edEMail.BackColor = Color.Cornsilk;
			edEMail.CharacterCasing = CharacterCasing.Lower;
			resources.ApplyResources(edEMail, "edEMail");
			edEMail.Name = "edEMail";
			edEMail.KeyPress += new KeyPressEventHandler(edEMail_KeyPress);
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(ultraLabel1, "ultraLabel1");
			ultraLabel1.Name = "ultraLabel1";
			// 
			// edCert
			// 
			appearance4.BackColor = Color.Cornsilk;
			edCert.Appearance = appearance4;
			edCert.BackColor = Color.Cornsilk;
			resources.ApplyResources(editorButton2, "editorButton2");
			edCert.ButtonsRight.Add(editorButton2);
			resources.ApplyResources(edCert, "edCert");
			edCert.Name = "edCert";
			edCert.ReadOnly = true;
			edCert.EditorButtonClick += new EditorButtonEventHandler(ultraTextEditor1_EditorButtonClick);
			// 
			// cbUseSpecOp
			// 
			resources.ApplyResources(cbUseSpecOp, "cbUseSpecOp");
			cbUseSpecOp.Name = "cbUseSpecOp";
			// 
			// cbCrypt
			// 
			resources.ApplyResources(cbCrypt, "cbCrypt");
			cbCrypt.Name = "cbCrypt";
			// 
			// ultraCombo1
			// 
			ultraCombo1.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			resources.ApplyResources(ultraCombo1, "ultraCombo1");
			ultraCombo1.Name = "ultraCombo1";
			// 
			// panel1
			// 
			panel1.Controls.Add(ubManageCerts);
			panel1.Controls.Add(ulvCerts);
			panel1.Controls.Add(lblName);
			panel1.Controls.Add(edName);
			panel1.Controls.Add(ultraLabel1);
			panel1.Controls.Add(ultraLabel2);
			panel1.Controls.Add(edEMail);
			panel1.Controls.Add(edCert);
			resources.ApplyResources(panel1, "panel1");
			panel1.Name = "panel1";
			// 
			// ulvCerts
			// 
			resources.ApplyResources(ulvCerts, "ulvCerts");
			ulvCerts.MainColumn.Key = "cert_edr";
			ulvCerts.MainColumn.Text = resources.GetString("ulvCerts.MainColumn.Text");
			ulvCerts.MainColumn.VisiblePositionInDetailsView = 0;
			ulvCerts.MainColumn.Width = 80;
			ulvCerts.Name = "ulvCerts";
			ultraListViewSubItemColumn1.DataType = typeof(string);
			ultraListViewSubItemColumn1.Key = "cert_drfo";
			resources.ApplyResources(ultraListViewSubItemColumn1, "ultraListViewSubItemColumn1");
			ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 1;
			ultraListViewSubItemColumn1.Width = 60;
			ultraListViewSubItemColumn2.DataType = typeof(string);
			ultraListViewSubItemColumn2.Key = "cert_sn";
			resources.ApplyResources(ultraListViewSubItemColumn2, "ultraListViewSubItemColumn2");
			ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 3;
			ultraListViewSubItemColumn2.Width = 95;
			ultraListViewSubItemColumn3.DataType = typeof(int);
			ultraListViewSubItemColumn3.Key = "cert_dtbeg";
			resources.ApplyResources(ultraListViewSubItemColumn3, "ultraListViewSubItemColumn3");
			ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 4;
			ultraListViewSubItemColumn3.Width = 70;
			ultraListViewSubItemColumn4.DataType = typeof(DateTime);
			resources.ApplyResources(ultraListViewSubItemColumn4, "ultraListViewSubItemColumn4");
			ultraListViewSubItemColumn4.Key = "cert_dtend";
			ultraListViewSubItemColumn4.VisiblePositionInDetailsView = 5;
			ultraListViewSubItemColumn4.Width = 70;
			ultraListViewSubItemColumn5.Key = "cert_cc";
			resources.ApplyResources(ultraListViewSubItemColumn5, "ultraListViewSubItemColumn5");
			ultraListViewSubItemColumn5.VisiblePositionInDetailsView = 6;
			ultraListViewSubItemColumn5.VisiblePositionInTilesView = 6;
			ultraListViewSubItemColumn5.Width = 100;
			ulvCerts.SubItemColumns.AddRange(new UltraListViewSubItemColumn[] { ultraListViewSubItemColumn1, ultraListViewSubItemColumn2, ultraListViewSubItemColumn3, ultraListViewSubItemColumn4, ultraListViewSubItemColumn5 });
			ulvCerts.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			ulvCerts.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
			// 
			// pnlZvit
			// 
			pnlZvit.Controls.Add(edWebServiceAddr);
			pnlZvit.Controls.Add(cbWebService);
			pnlZvit.Controls.Add(ultraLabel4);
			pnlZvit.Controls.Add(ultraLabel3);
			pnlZvit.Controls.Add(ultraCombo1);
			resources.ApplyResources(pnlZvit, "pnlZvit");
			pnlZvit.Name = "pnlZvit";
			// 
			// edWebServiceAddr
			// 
			resources.ApplyResources(edWebServiceAddr, "edWebServiceAddr");
			edWebServiceAddr.Name = "edWebServiceAddr";
			// 
			// cbWebService
			// 
			resources.ApplyResources(cbWebService, "cbWebService");
			cbWebService.Name = "cbWebService";
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(ultraLabel4, "ultraLabel4");
			ultraLabel4.Name = "ultraLabel4";
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(ultraLabel3, "ultraLabel3");
			ultraLabel3.Name = "ultraLabel3";
			// 
			// panel3
			// 
			panel3.Controls.Add(btOK);
			panel3.Controls.Add(btCancel);
			resources.ApplyResources(panel3, "panel3");
			panel3.Name = "panel3";
			// 
			// btOK
			// 
			resources.ApplyResources(btOK, "btOK");
			btOK.Appearance.Options.UseFont = true;
			btOK.AutoWidthInLayoutControl = true;
			btOK.Name = "btOK";
			btOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			btOK.Click += new EventHandler(btOK_Click);
			// 
			// btCancel
			// 
			resources.ApplyResources(btCancel, "btCancel");
			btCancel.Appearance.Font = (System.Drawing.Font)resources.GetObject("btCancel.Appearance.Font");
			btCancel.Appearance.Options.UseFont = true;
			btCancel.DialogResult = DialogResult.Cancel;
			btCancel.Name = "btCancel";
			btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			// 
			// pnlUseCrypt
			// 
			pnlUseCrypt.Controls.Add(cbCrypt);
			resources.ApplyResources(pnlUseCrypt, "pnlUseCrypt");
			pnlUseCrypt.Name = "pnlUseCrypt";
			// 
			// pnlSO
			// 
			pnlSO.Controls.Add(cbUseSpecOp);
			resources.ApplyResources(pnlSO, "pnlSO");
			pnlSO.Name = "pnlSO";
			// 
			// ubManageCerts
			// 
			resources.ApplyResources(ubManageCerts, "ubManageCerts");
			ubManageCerts.Appearance.Font = (System.Drawing.Font)resources.GetObject("btnOK.Appearance.Font");
			ubManageCerts.Appearance.Options.UseFont = true;
			ubManageCerts.AutoWidthInLayoutControl = true;
			ubManageCerts.Name = "ubManageCerts";
			ubManageCerts.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			ubManageCerts.Click += new EventHandler(ubManageCerts_Click);
			// 
			// FormAddrBookRec
			// 
			AcceptButton = btOK;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btCancel;
			Controls.Add(panel3);
			Controls.Add(pnlZvit);
			Controls.Add(pnlSO);
			Controls.Add(pnlUseCrypt);
			Controls.Add(panel1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			Name = "FormAddrBookRec";
			Load += new EventHandler(FormAddrBookRec_Load);
			Shown += new EventHandler(FormAddrBookRec_Shown);
			((ISupportInitialize)(edName)).EndInit();
			((ISupportInitialize)(edEMail)).EndInit();
			((ISupportInitialize)(edCert)).EndInit();
			((ISupportInitialize)(cbUseSpecOp)).EndInit();
			((ISupportInitialize)(cbCrypt)).EndInit();
			((ISupportInitialize)(ultraCombo1)).EndInit();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((ISupportInitialize)(ulvCerts)).EndInit();
			pnlZvit.ResumeLayout(false);
			pnlZvit.PerformLayout();
			((ISupportInitialize)(edWebServiceAddr)).EndInit();
			((ISupportInitialize)(cbWebService)).EndInit();
			panel3.ResumeLayout(false);
			pnlUseCrypt.ResumeLayout(false);
			pnlUseCrypt.PerformLayout();
			pnlSO.ResumeLayout(false);
			pnlSO.PerformLayout();
			ResumeLayout(false);

		}
		#endregion
	}
}
