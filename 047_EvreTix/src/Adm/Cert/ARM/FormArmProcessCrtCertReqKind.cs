/*
 * Dialog where an operator enters organisation, address and contact-person data and picks one of
 * three certificate request kinds. Editor events validate fields, turn invalid ones red and call
 * EnableOkBtn. EnableOkBtn shows the new-request button once every required field passes, and
 * shows the renew and reissue buttons only after a certificate for the EDRPOU has been found in
 * the registry. Certificates come from local .crt/.cer/.jks files or from LoadCertFromInternet.
 * Both paths verify each certificate in SetNewCertRow, save the accepted rows through
 * CreateCertData and can prefill the form with FillFromCert. A caller reads NewCertReq,
 * CertReissue and CreateReqParams once the dialog closes.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.Org;
using ZvitInterface;
using ZvitInterface.UniCrypt;

namespace EvreTix.Adm.Cert.ARM
{
	public partial class FormArmProcessCrtCertReqKind : FormZBase
	{
		/// <summary>
		/// Set by the three kind buttons. Those buttons carry DialogResult.OK, so the Click handler
		/// runs and then the dialog closes. If both flags are false, the renew button was pressed.
		/// </summary>
		private bool _NewCertReq;
		public bool NewCertReq
		{
			get { return _NewCertReq; }
			set { _NewCertReq = value; }
		}

		private bool _CertReissue;
		public bool CertReissue
		{
			get { return _CertReissue; }
			set { _CertReissue = value; }
		}

		/// <summary>
		/// Form-level table, so rows from earlier loads in this dialog stay in it. SetNewCertRow's
		/// duplicate check sees those rows as well.
		/// </summary>
		private CertDS certDS = new CertDS();

		private CertReqParams reqParams;
		private string orgKoatu;
		/// <summary>
		/// Set only by the city picker when the locality code matches the literal there. It
		/// disables the area editor.
		/// </summary>
		private bool _IsCapital;
		/// <summary>
		/// Stays false until an EDRPOU editor button has run the registry lookup, so at
		/// construction only the new-request button can become visible.
		/// </summary>
		bool certDownloaded;

		public FormArmProcessCrtCertReqKind()
		{
			InitializeComponent();
			EnableOkBtn();
			this.reqParams = new CertReqParams(false);
			// One reqParams instance is kept for the form's lifetime. CreateReqParams overwrites
			// its fields and returns this same object each time.
			this.reqParams.orgInfo = new ReqOrgInfo();
		}

		private void utbNewCert_Click(object sender, EventArgs e)
		{
			this._NewCertReq = true;
			this._CertReissue = false;
		}

		private void utbProLong_Click(object sender, EventArgs e)
		{
			this._NewCertReq = false;
			this._CertReissue = false;
		}

		private void utbReissueCert_Click(object sender, EventArgs e)
		{
			this._NewCertReq = false;
			this._CertReissue = true;
		}

		private void FormProcessCrtCertReqKind_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				this.DialogResult = DialogResult.Cancel;
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
		}

		#region Дані ор-ції, уповн.особи

		public CertReqParams CreateReqParams(out bool cancelGenRequest)
		{
			// Never set to true here; callers always receive false.
			cancelGenRequest = false;
			this.reqParams.PIBOsob = uTEdPIBOsob.Text;
			this.reqParams.TelOsob = uTEdTelOsob.Text;
			this.reqParams.DialogPswd = uTEdDialogPswd.Text;

			this.reqParams.orgInfo.Edrpou = uTEdEdrpou.Text;
			this.reqParams.orgInfo.OrgName = uTEdOrgName.Text;
			this.reqParams.orgInfo.OrgCity = uTEdCity.Text;
			this.reqParams.orgInfo.OrgZip = uTEdZip.Text;
			this.reqParams.orgInfo.OrgObl = uTEdArea.Text;
			// Both address fields receive the same single editor value.
			this.reqParams.orgInfo.ShortAddress = uTEdAddress.Text;
			this.reqParams.orgInfo.Address = uTEdAddress.Text;
			this.reqParams.orgInfo.Jur = this.rBtJur.Checked;

			return this.reqParams;
		}

		/// <summary>
		/// The designer wires this to ValueChanged rather than TextChanged, and does the same for
		/// the PIB and phone handlers below.
		/// </summary>
		private void uTEdEdrpou_TextChanged(object sender, EventArgs e)
		{
			this.uTEdEdrpou.Appearance.ForeColor = CheckEdrpou(this.uTEdEdrpou.Text) ? Color.Black : Color.Red;
			this.EnableOkBtn();
		}

		private void uTEdPIBOsob_TextChanged(object sender, EventArgs e)
		{
			uTEdPIBOsob.Appearance.ForeColor = CheckUkrainianLetters(this.uTEdPIBOsob.Text) ? Color.Black : Color.Red;
			this.EnableOkBtn();
		}

		private void uTEdTelOsob_TextChanged(object sender, EventArgs e)
		{
			this.uTEdTelOsob.Appearance.ForeColor = OrgFunc.PhoneCheck(this.uTEdTelOsob.Text) ? Color.Black : Color.Red;
			this.EnableOkBtn();
		}

		private void uTEd_TextChanged(object sender, EventArgs e)
		{
			this.EnableOkBtn();
		}

		private void EnableOkBtn()
		{
			// The area may be empty only when the city text is exactly "КИЇВ". CheckFields repeats
			// the stricter checks on format and content.
			bool fieldsFilled = (this.uTEdEdrpou.TextLength > 0)
									&& (this.uTEdOrgName.TextLength > 0)
									&& (this.uTEdPIBOsob.TextLength > 0)
									&& (this.uTEdTelOsob.TextLength > 0)
									&& (this.uTEdDialogPswd.Text.Trim().Length > 0)
									&& ((this.uTEdArea.TextLength > 0) || (this.uTEdCity.Text == "КИЇВ"))
									&& (this.uTEdCity.TextLength > 0)
									&& CheckFields();

			this.utbNewCert.Visible = fieldsFilled;
			// Renew and reissue need an existing certificate in addition to valid fields.
			this.utbProLong.Visible = fieldsFilled && certDownloaded;
			this.utbReissueCert.Visible = fieldsFilled && certDownloaded;
		}

		private void uTEdEdrpou_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			if (e.Button.Key == "open")
			{
				OpenFileDialog ofd = new OpenFileDialog();
				ofd.Filter = "Файли сертифікатів (*.crt;*.cer;*.jks)|*.crt;*.cer;*.jks";
				// The filter has a single entry, so FilterIndex 2 names no existing entry.
				ofd.FilterIndex = 2;
				ofd.Multiselect = true;
				ofd.DereferenceLinks = true;

				if (ofd.ShowDialog() != DialogResult.OK)
					return;

				List<byte[]> bufferList = new List<byte[]>();

				foreach (string fileName in ofd.FileNames)
				{
					// Each file is read in full before InputFileChecker decides whether to use it.
					// Files that fail the check are skipped without a message.
					var buff = File.ReadAllBytes(fileName);

					if (InputFileChecker.CheckFile(fileName, new string[] { ".crt", ".cer", ".jks" }, 51200L, true))
					{
						// A .jks container may hold several certificates, and each one is unpacked
						// into bufferList. A non-zero result code reports the error and adds
						// nothing.
						if (Path.GetExtension(fileName).ToUpper() == ".JKS")
						{
							byte[][] cert = null;

							var rr = UniCryptWrapper.GetCertsFromPBContainer(buff, ref cert, true);
							if (rr != 0)
								MsgBox.Show("Помилка розбору файлу: " + rr + ", " + fileName);
							else
							{
								if (cert != null)
								{
									foreach (byte[] crt in cert)
									{
										bufferList.Add(crt);
									}
								}
							}
						}
						else
							bufferList.Add(buff);
					}
				}

				if (bufferList.Count > 0)
				{
					// Only the first buffer prefills the form, but every buffer goes to
					// CreateCertData.
					var rr = bufferList[0];
					FillFromCert(rr);

					// The EDRPOU is written to the global current firm and to its org record, and
					// the org cache is reset. This happens before saving so the registry query
					// below uses the new code.
					ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU = this.uTEdEdrpou.Text;

					IOrg orgHelper = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
					orgHelper.SetColValueByOrgID("EDRPOU", Globals.CurrentFirm, this.uTEdEdrpou.Text);
					orgHelper.SetColValueByOrgID("JUR", Globals.CurrentFirm, this.rBtJur.Checked ? 1 : 0);
					orgHelper.ResetOrgCache(Globals.CurrentFirm);

					CreateCertData(bufferList);
				}
			}
			else if (e.Button.Key == "load")
			{
				// Same rule as CheckFields: 8, 9 or 10 digits, or a value OrgHelper.IsPassport
				// accepts. For example, "1234567" is rejected unless IsPassport accepts it.
				if (!CheckEdrpou(this.uTEdEdrpou.Text))
				{
					ZvitClientInterface.MsgBox.Show("Введіть код ЄДРПОУ");
					return;
				}

				ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU = this.uTEdEdrpou.Text;

				IOrg orgHelper = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
				orgHelper.SetColValueByOrgID("EDRPOU", Globals.CurrentFirm, this.uTEdEdrpou.Text);
				orgHelper.SetColValueByOrgID("JUR", Globals.CurrentFirm, this.rBtJur.Checked ? 1 : 0);
				orgHelper.ResetOrgCache(Globals.CurrentFirm);

				LoadCertFromInternet();
			}

			// Runs for either key, and also when no file produced a buffer. It is skipped only
			// when the file dialog is cancelled. The registry query, not the load result, decides
			// whether certDownloaded is set.
			CertDS certInfo = ZvitInterface.ObjHelper.GetCert.GetSertReestr(2, Globals.CurrentFirmEDRPOU,
				ZvitInterface.CertAppointment.AUTHENTICATION, true);
			certDownloaded = certInfo != null && certInfo.CERTIF.Rows.Count > 0;
			// The first registry row fills the form only if the organisation name is still empty,
			// so user-entered data is not overwritten.
			if (certDownloaded && string.IsNullOrEmpty(this.uTEdOrgName.Text))
			{
				byte[] cert = ZvitInterface.ObjHelper.GetCert.GetCertData(certInfo.CERTIF[0].CODE);
				FillFromCert(cert);
			}

			EnableOkBtn();
			this.uTEdPIBOsob.Focus();
		}

		private void FillFromCert(byte[] cert)
		{
			UAExtCertInfo certInfo = default(UAExtCertInfo);

			if (cert != null)
			{
				// A null buffer or a non-zero parse result leaves every field unchanged.
				var rr = UniCryptWrapper.UCL_Cert_GetExtStructB(cert, ref certInfo);

				if (rr == 0)
				{
					this.uTEdEdrpou.Text = certInfo.EDRPOU;
					// An empty organisation name makes the holder's Name the organisation name and
					// switches the radio buttons to the individual option.
					if (string.IsNullOrEmpty(certInfo.OrganizationName))
					{
						this.uTEdOrgName.Text = certInfo.Name;
						this.rBtFiz.Checked = true;
						this.rBtJur.Checked = false;
					}
					else
						this.uTEdOrgName.Text = certInfo.OrganizationName;

					this.uTEdZip.Text = certInfo.PostalCode;
					uTEdArea.Text = certInfo.Obl;
					// The city editor receives the certificate's Rayon value.
					uTEdCity.Text = certInfo.Rayon;
					uTEdAddress.Text = certInfo.Adres;
				}
			}
		}

		private void LoadCertFromInternet()
		{
			try
			{
				// Resolved from the environment on each call, so no helper instance is kept
				// between loads.
				ICert certHelper = MELVILIA.Config.MELVILIAEnvironment.GetObject<ICert>();
				List<byte[]> certList = null;

				// заповнюю отримані дані сертифікат
				certHelper.LoadCertFromInternet(Globals.UserID, Globals.CurrentFirmEDRPOU, out certList, false);
				// The method does not fill the form from the first downloaded certificate when
				// nothing could be saved. Any exception here is reported to the user.
				if (certList == null || certList.Count == 0 || !CreateCertData(certList))
				{
					ZvitClientInterface.MsgBox.Show("Не вдалося завантажити жодного сертифіката");
					return;
				}

				// Like the file path, the form is prefilled only when the organisation name is
				// empty.
				if (string.IsNullOrEmpty(this.uTEdOrgName.Text))
				{
					byte[] cert = certList[0];
					FillFromCert(cert);
				}
			}
			catch (Exception ex)
			{
				ZvitClientInterface.MsgBox.Show("Помилка завантаження сертифікатів: " + ex.Message);
			}
		}

		private bool CreateCertData(List<byte[]> bufferList)
		{
			if (bufferList.Count == 0)
			{
				return false;
			}
			try
			{
				// Counts buffers that SetNewCertRow refused. For example, with 3 buffers and 1
				// duplicate, r_count is 1, so the table is saved; with 3 refusals, nothing is
				// saved and the method returns false.
				int r_count = 0;

				for (int i = 0; i < bufferList.Count; i++)
				{
					byte[] cert_buff = bufferList[i];
					if (!SetNewCertRow(certDS.CERTIF, cert_buff))
						r_count++;
				}

				//запис сертифікатів в репозиторій
				if (r_count == bufferList.Count)
				{
					return false;
				}
				else
				{
					// Saves the whole CERTIF table, including rows kept from earlier calls on this
					// form.
					ZvitInterface.ObjHelper.GetCert.SaveCertReestr(certDS.CERTIF);
				}
			}
			catch
			{
				certDS.CERTIF.RejectChanges();
				return false;
			}
			finally
			{
				// AcceptChanges runs after saving; when saving throws, the new rows are rejected
				// first and the method returns false.
				certDS.CERTIF.AcceptChanges();
			}

			return true;
		}

		private bool SetNewCertRow(CertDS.CERTIFDataTable CERTIF, byte[] cert_buff)
		{
			UAExtCertInfo certInfo = default(UAExtCertInfo);
			// A certificate is refused when it cannot be parsed, when CertVerify fails or reports
			// it invalid, when its key identifier is already in the table, or when the type and
			// ACSK check below matches. A refusal adds no row.
			var rr = UniCryptWrapper.UCL_Cert_GetExtStructB(cert_buff, ref certInfo);

			if (rr != 0)
				return false;

			bool valid = false;
			if ((rr = UniCryptWrapper.CertVerify(cert_buff, ref valid)) != 0 || !valid)
				return false;

			string strFilter = certInfo.subjectKeyIdentifier;

			// The filter compares the SERIAL column with the subject key identifier, which is also
			// stored in SERIAL below.
			DataRow[] rowCurrSertif = CERTIF.Select(string.Format("SERIAL='{0}'", strFilter));
			if (rowCurrSertif != null && rowCurrSertif.Length != 0)
			{
				// такий сертифікат уже встановлено
				return false;
			}

			int certACSK = UniCryptWrapper.GetCertACSK(certInfo.iUserSerialNumber);
			if (certInfo.Type == 5 && certACSK == 0)			//якщо сертифікат 2-го рівня з нулл номером
			{
				//такий сертифікат не встановлюємо
				return false;
			}

			CertDS.CERTIFRow certRow = null;
			certRow = CERTIF.NewCERTIFRow();
			certRow.CERTBLOCK = 0;
			// The row is added before its columns are filled. An exception in the following steps
			// leaves a partial row, which CreateCertData's catch removes with RejectChanges.
			CERTIF.AddCERTIFRow(certRow);
			certRow.SERIAL = certInfo.subjectKeyIdentifier;
			certRow.CERTDATA = cert_buff;
			certRow.DTFROM = certInfo.GetDateBeg;
			certRow.DTEND = certInfo.GetDateEnd;
			certRow.DTIMP = DateTime.Now.Date;
			certRow.EDRPOU = certInfo.EDRPOU;
			// FORCRYPT is 1 if any of the three encipherment or agreement bits is set. FORSIGN
			// depends only on the digitalSignature bit.
			if ((certInfo.KeyUsage & (Org.KeyUsage.keyEncipherment | Org.KeyUsage.dataEncipherment | Org.KeyUsage.keyAgreement)) != 0)
				certRow.FORCRYPT = 1;
			else
				certRow.FORCRYPT = 0;

			if ((certInfo.KeyUsage & Org.KeyUsage.digitalSignature) != 0)
				certRow.FORSIGN = 1;
			else
				certRow.FORSIGN = 0;

			if (string.IsNullOrEmpty(certInfo.DRFO))
			{
				certRow.DRFO = certInfo.EDRPOU;
				// certInfo's DRFO is also overwritten locally. A certificate without DRFO
				// therefore makes DRFO equal EDRPOU in the SIGNLEVEL choice below and gets level 2
				// when its ACSK is neither 0 nor 9.
				certInfo.DRFO = certInfo.EDRPOU;
			}
			else
			{
				certRow.DRFO = certInfo.DRFO;
			}

			var sb = GetFullNameFromCertif(certInfo);
			// Дозаповнюю поля 
			certRow.ISNAME = sb.ToString();
			certRow.ISSUERNAME = certInfo.issuer;
			certRow.EMAIL = certInfo.Email;
			certRow.CERTTYPE = certACSK;
			certRow.SIGNLEVEL = -1;
			certRow.SN = certInfo.serialNumber;
			certRow.ISKEYINDEVICE = (short)(certInfo.isKeyInDevice == 1 ? 1 : 0);
			certRow.ISSMARTID = (short) ((bool) certInfo.IsKeyOnSmartId ? 1 : 0);
			// A unit name longer than 4 characters is dropped. For example, "ABCDE" gives an empty
			// DEPT, while "IT" is kept as it is.
			certRow.DEPT = (!string.IsNullOrEmpty(certInfo.OrganizationalUnitName) && (certInfo.OrganizationalUnitName.Length > 4))
							? string.Empty : certInfo.OrganizationalUnitName;

			// For ACSK 0 or 9, the certificate Type becomes the level. Otherwise the level is 2
			// when DRFO equals EDRPOU and -1 in all other cases.
			if (certACSK == 0 || certACSK == 9)
			{
				certRow.SIGNLEVEL = certInfo.Type;
			}
			else
				if (certInfo.DRFO == certInfo.EDRPOU)
					certRow.SIGNLEVEL = 2;
				else
					certRow.SIGNLEVEL = -1;

			return true;
		}

		private StringBuilder GetFullNameFromCertif(UAExtCertInfo cert_info)
		{
			StringBuilder sb = new StringBuilder();
			// If Surname is "A" and GivenName is "B", the result is "A B". If Surname already
			// contains a space, it is used alone. If either part is missing, Name is used instead.
			if (!string.IsNullOrEmpty(cert_info.Surname) && !string.IsNullOrEmpty(cert_info.GivenName))
			{
				if (!cert_info.Surname.Contains(" "))
				{
					sb.Append(cert_info.Surname);
					sb.Append(" ");
					sb.Append(cert_info.GivenName);
				}
				else
				{
					sb.Append(cert_info.Surname);
				}
			}
			else
			{
				sb.Append(cert_info.Name);
			}
			return sb;
		}

		#endregion 

		private void uTEdArea_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			if (e.Button.Key == "show")
			{
				Dictionary<string, object> dict = FormZvitSpr.GetRecord("hbregion", null);
				// Checks Count > 1 rather than > 0, so a record with a single entry counts as no
				// choice, and NAME is read only after this check.
				if (dict.Count > 1)
				{
					this.uTEdArea.Text = dict["NAME"].ToString();
				}
			}
			else
			{
				// Any key other than "show", which is the "X" button, clears the editor.
				this.uTEdArea.Clear();
			}

			EnableOkBtn();
		}

		private void uTEdCity_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			if (e.Button.Key == "show")
			{
				// The current area text is used to find the region code that narrows the locality
				// picker. If no region matches, ObID stays null and the picker is not narrowed.
				var regionDict = ZvitInterface.ObjHelper.GetRefBook.GetRecordDirect("HBREGION", "NAME", uTEdArea.Text);
				long? ObID = null;
				if(regionDict.Count > 0)
					ObID = Convert.ToInt64(regionDict["CODE"]);

				Dictionary<string, object> dict = FormZvitSpr.GetRecord("hblocality", null, null, ObID);
				if (dict.Count > 1)
				{
					this.uTEdCity.Text = dict["NAME"].ToString();
					orgKoatu = dict["C_KOATU"].ToString();
					if (!string.IsNullOrEmpty(orgKoatu) && orgKoatu == "8000000000")
					{
						this._IsCapital = true;
					}
					else
					{
						this._IsCapital = false;
					}
					// Choosing the matched locality disables the area editor. Clearing the city
					// does not re-enable it or reset _IsCapital.
					uTEdArea.Enabled = !this._IsCapital;
				}
			}
			else
			{
				this.uTEdCity.Clear();
			}

			EnableOkBtn();
		}

		private bool CheckFields()
		{
			// Every check runs without stopping early. The result is true only if the EDRPOU is
			// valid, the organisation name is not blank, the PIB is not blank and passes both
			// character checks, and the phone passes OrgFunc.PhoneCheck.
			bool moreErrors = false;

			if (!CheckEdrpou(this.uTEdEdrpou.Text))
			{
				moreErrors = true;
			}

			if (string.IsNullOrEmpty(this.uTEdOrgName.Text.Trim()))
			{
				moreErrors = true;
			}

			string PIB = this.uTEdPIBOsob.Text;

			if (string.IsNullOrEmpty(PIB.Trim()))
			{
				moreErrors = true;
			}
			else if (!CheckUkrainianLetters(PIB) || !CheckSpecSymbols(PIB))
			{
				moreErrors = true;
			}

			if (!OrgFunc.PhoneCheck(this.uTEdTelOsob.Text))
				moreErrors = true;

			return !moreErrors;
		}

		private bool CheckEdrpou(string edrpou)
		{
			return Regex.IsMatch(edrpou, "^[0-9]{10}$") ||
							Regex.IsMatch(edrpou, "^[0-9]{9}$") ||
							Regex.IsMatch(edrpou, "^[0-9]{8}$") ||
							OrgHelper.IsPassport(edrpou);
		}

		private bool CheckUkrainianLetters(string PIB)
		{
			// A character fails only when it is outside both numeric code ranges (or is one of the
			// four codes excluded from each range) and is also none of the listed punctuation or
			// explicit characters. For example, in "A-5" the '5' falls outside both ranges and is
			// not listed, so the result is false. An empty string returns true.
			for (int i = 0; i < PIB.Length; i++)
				//початок перевірки правильності введення ПІБ
				if (((PIB[i] < 1072 || PIB[i] > 1103) || PIB[i] == 1099 || PIB[i] == 1101 || PIB[i] == 1098 ||
					  PIB[i] == 1105) &&
					 ((PIB[i] < 1040 || PIB[i] > 1071) || PIB[i] == 1067 || PIB[i] == 1069 || PIB[i] == 1066 ||
					  PIB[i] == 1025) &&
					 ((PIB[i] != ' ') && (PIB[i] != '.')) && (PIB[i] != '\u0406') && (PIB[i] != '\u0456') &&
					 (PIB[i] != '\u0407') && (PIB[i] != '\u0457') && (PIB[i] != '\u0404') && (PIB[i] != '\u0454') &&
					 (PIB[i] != '\u0490') && (PIB[i] != '\u0491') && (PIB[i] != '\'') && (PIB[i] != '`') &&
					 (PIB[i] != '‘') && (PIB[i] != '-') && (PIB[i] != '(') && (PIB[i] != ')'))
					return false;

			return true;
			//кінець перевірки правильності введення ПІБ
		}

		private bool CheckSpecSymbols(string PIB)
		{
			var pibSymbols = PIB;

			foreach (var symb in pibSymbols)
			{
				// Broader than CheckUkrainianLetters: letters in any script and any whitespace are
				// accepted along with the listed punctuation, while digits and other symbols fail.
				if ((!Char.IsLetter(symb)) && (!Char.IsWhiteSpace(symb)) && (symb != '-') && (symb != '\'') && (symb != '`')
					 && (symb != '‘') && (symb != '.') && (symb != '(') && (symb != ')'))
					return false;
			}

			return true;
		}
	}
}
