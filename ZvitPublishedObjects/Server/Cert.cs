using System;
using System.Data;
using System.Data.Common;
using ZvData;
using ZvitData;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's certificates, published for ICert: the root certificates of the certification centres
	/// that a client adds from a file (table CERTROOT of the database that global.xml names), and the register of
	/// the users' certificates (table CERTIF: the owner, the organisation's EDRPOU, the serial, the period, whether
	/// the key signs or enciphers) written from the organisation's card and found by code or serial.
	/// </summary>
	public class Cert : MarshalByRefObject, ICert
	{
		/// <summary>
		/// Keeps a root certificate: its bytes, the number of its certification centre, its owner, its key
		/// identifier and owner's serial number, its period and when it was added.
		/// </summary>
		public void CertRootAdd(byte[] certBuf, int iACSKNum, string name, string subjectKeyIdentifier, string userSerialNumber, DateTime dateBeg, DateTime dateEnd, DateTime dateAdd)
		{
			DB.ExecuteNC("INSERT INTO CERTROOT (CERTDATA, ACSKNUM, NAME, SUBJKEYID, USERSN, DTBEG, DTEND, DTADD) VALUES (@data, @acsk, @name, @skid, @usn, @beg, @end, @added)",
				"data", certBuf, "acsk", iACSKNum, "name", name, "skid", subjectKeyIdentifier, "usn", userSerialNumber, "beg", dateBeg, "end", dateEnd, "added", dateAdd);
		}

		private const string SelectCerts = "SELECT CODE, DRFO, ISNAME, SIGNLEVEL, EDRPOU, SN, SERIAL, DTFROM, DTEND, FORSIGN, FORCRYPT, CERTTYPE, COALESCE(ISSMARTID, 0) AS ISSMARTID FROM CERTIF";

		/// <summary>
		/// Writes the register's changed rows: a new one takes the next code of GEN_CERTIF_ID, a changed one is written
		/// over its code, a deleted one is dropped; the table comes back with its codes and no changes.
		/// </summary>
		public CertDS.CERTIFDataTable SaveCertReestr(CertDS.CERTIFDataTable cERTIF)
		{
			using (DbConnection con = DB.NewConnect())
				foreach (CertDS.CERTIFRow row in cERTIF.Rows)
				{
					if (row.RowState == DataRowState.Deleted)
					{
						DB.Execute(con, "DELETE FROM CERTIF WHERE CODE = @code", "code", row["CODE", DataRowVersion.Original]);
						continue;
					}
					if (row.RowState == DataRowState.Unchanged)
						continue;
					if (row.RowState == DataRowState.Added)
						row.CODE = DB.Instance.Gen_Id(con, "GEN_CERTIF_ID");
					string sql = row.RowState == DataRowState.Added
						? "INSERT INTO CERTIF (DRFO, ISNAME, SIGNLEVEL, EDRPOU, SN, SERIAL, DTFROM, DTEND, FORSIGN, FORCRYPT, CERTTYPE, ISSMARTID, CERTDATA, CODE) VALUES (@drfo, @isname, @level, @edrpou, @sn, @serial, @from, @end, @sign, @crypt, @type, @smartid, @data, @code)"
						: "UPDATE CERTIF SET DRFO = @drfo, ISNAME = @isname, SIGNLEVEL = @level, EDRPOU = @edrpou, SN = @sn, SERIAL = @serial, DTFROM = @from, DTEND = @end, FORSIGN = @sign, FORCRYPT = @crypt, CERTTYPE = @type, ISSMARTID = @smartid" + (row.IsNull("CERTDATA") ? "" : ", CERTDATA = @data") + " WHERE CODE = @code";
					DB.Execute(con, sql, "drfo", row["DRFO"], "isname", row["ISNAME"], "level", row["SIGNLEVEL"], "edrpou", row["EDRPOU"], "sn", row["SN"],
						"serial", row["SERIAL"], "from", row["DTFROM"], "end", row["DTEND"], "sign", row["FORSIGN"], "crypt", row["FORCRYPT"],
						"type", row["CERTTYPE"], "smartid", row["ISSMARTID"], "data", row["CERTDATA"], "code", row.CODE);
				}
			cERTIF.AcceptChanges();
			return cERTIF;
		}

		public CertDS.CERTIFDataTable GetCertByCode(long certCode)
		{
			return TypedRows.Fill(new CertDS.CERTIFDataTable(), SelectCerts + " WHERE CODE = @code", "code", certCode);
		}

		/// <summary>The certificates of that serial: those that sign (Sign), or all of them (All).</summary>
		public CertDS.CERTIFDataTable GetCertBySerial(string keyId, CertAppointment sign)
		{
			if (sign == CertAppointment.All)
				return TypedRows.Fill(new CertDS.CERTIFDataTable(), SelectCerts + " WHERE SERIAL = @serial ORDER BY CODE", "serial", keyId);
			if (sign == CertAppointment.Sign)
				return TypedRows.Fill(new CertDS.CERTIFDataTable(), SelectCerts + " WHERE SERIAL = @serial AND FORSIGN = 1 ORDER BY CODE", "serial", keyId);
			throw new NotImplementedException();
		}

		public void DeleteCertByCode(int p1)
		{
			DB.ExecuteNC("DELETE FROM CERTIF WHERE CODE = @code", "code", (long)p1);
		}

		/// <summary>
		/// The signing certificates of the organisation of that EDRPOU (EDS), which the automatic processing proposes
		/// before a start; all the certificates of the organisation of that code (the user's card's choice, UCCert); those of
		/// the organisation of that EDRPOU at a signing level (SIGNLEVEL, the level's number) for signing (FORSIGN) or for
		/// encryption (FORCRYPT), as MailerCommons asks for them (the automatic mail's start); the other forms of the call
		/// have no query yet.
		/// </summary>
		public ZvitData.CertDS.CERTIFDataTable GetOrgCertReestr(object currentFirm, object eND_DOC = default, ZvitInterface.CertAppointment sign = default)
		{
			if (currentFirm is string && eND_DOC is CertAppointment && (CertAppointment)eND_DOC == CertAppointment.EDS)
				return TypedRows.Fill(new CertDS.CERTIFDataTable(), SelectCerts + " WHERE EDRPOU = @edrpou AND FORSIGN = 1 ORDER BY CODE", "edrpou", currentFirm);
			if (!(currentFirm is string) && eND_DOC == null)
				return TypedRows.Fill(new CertDS.CERTIFDataTable(), SelectCerts + " WHERE EDRPOU = (SELECT EDRPOU FROM ORG WHERE CODE = @org) ORDER BY CODE", "org", Convert.ToInt64(currentFirm));
			if (currentFirm is string && eND_DOC is DocSignState && (sign == CertAppointment.Sign || sign == CertAppointment.Encipher))
				return TypedRows.Fill(new CertDS.CERTIFDataTable(), SelectCerts + " WHERE EDRPOU = @edrpou AND SIGNLEVEL = @level AND " + (sign == CertAppointment.Sign ? "FORSIGN" : "FORCRYPT") + " = 1 ORDER BY CODE",
					"edrpou", currentFirm, "level", (int)(DocSignState)eND_DOC);
			throw new NotImplementedException();
		}

		/// <summary>
		/// The register's certificates as the certificate manager lists them (the mode its SelectMode's number): all of
		/// them (1, or no code given), a person's by DRFO (0), else an organisation's by EDRPOU; narrowed by the list's
		/// column filters when the grid leaves them to the server (compared, or matched at the start, end or anywhere).
		/// </summary>
		public CertDS GetSertReestr(object edrpou, string currentFirmEDRPOU, CertFilterationParams filterParams)
		{
			int mode = Convert.ToInt32(edrpou);
			var where = new System.Collections.Generic.List<string> { "1 = 1" };
			var args = new System.Collections.Generic.List<object>();
			if (mode != 1 && !string.IsNullOrEmpty(currentFirmEDRPOU))
			{
				where.Add(mode == 0 ? "DRFO = @inn" : "EDRPOU = @inn");
				args.AddRange(new object[] { "inn", currentFirmEDRPOU });
			}
			var columns = new CertDS.CERTIFDataTable().Columns;
			foreach (CertFilterationParams.Cond cond in filterParams == null ? new System.Collections.Generic.List<CertFilterationParams.Cond>() : filterParams.Conds)
			{
				string column = DB.QuoteItent(columns[cond.Column].ColumnName), p = "p" + args.Count;
				object value = cond.DataType == CertFilterDataType.DateTime ? (object)Convert.ToDateTime(cond.Value)
					: cond.DataType == CertFilterDataType.Integer ? (object)Convert.ToInt64(cond.Value) : Convert.ToString(cond.Value);
				string text = Convert.ToString(cond.Value);
				switch (cond.Oper)
				{
					case CertFilterOper.Equals: where.Add(column + " = @" + p); break;
					case CertFilterOper.NotEquals: where.Add(column + " <> @" + p); break;
					case CertFilterOper.LessThan: where.Add(column + " < @" + p); break;
					case CertFilterOper.LessThanOrEqualTo: where.Add(column + " <= @" + p); break;
					case CertFilterOper.GreaterThan: where.Add(column + " > @" + p); break;
					case CertFilterOper.GreaterThanOrEqualTo: where.Add(column + " >= @" + p); break;
					case CertFilterOper.StartsWith: case CertFilterOper.DoesNotStartWith: value = text + "%"; break;
					case CertFilterOper.EndsWith: case CertFilterOper.DoesNotEndWith: value = "%" + text; break;
					case CertFilterOper.Contains: case CertFilterOper.DoesNotContain: value = "%" + text + "%"; break;
					default: throw new NotImplementedException();
				}
				if (cond.Oper >= CertFilterOper.StartsWith)
					where.Add(column + (cond.Oper.ToString().StartsWith("Does") ? " NOT" : "") + " LIKE @" + p);
				args.AddRange(new[] { p, value });
			}
			var ds = new CertDS();
			TypedRows.Fill(ds.CERTIF, SelectCerts + " WHERE " + string.Join(" AND ", where) + " ORDER BY CODE", args.ToArray());
			return ds;
		}

		/// <summary>
		/// The register's certificates of the mode with no appointment named (the wizard's, the address book's, the
		/// signing's look-ups) or with all of them (All, the request pages' certificates to renew), as the certificate manager
		/// lists them; another appointment or the last flag has no query yet.
		/// </summary>
		public CertDS GetSertReestr(object edrpou, string currentFirmEDRPOU, CertAppointment signing = default, bool p4 = default)
		{
			if ((signing != CertAppointment.None && signing != CertAppointment.All) || p4)
				throw new NotImplementedException();
			return GetSertReestr(edrpou, currentFirmEDRPOU, (CertFilterationParams)null);
		}

		/// <summary>
		/// The certificates, with their bytes, of the organisation of the EDRPOU held by the owner of that code (DRFO), as the
		/// address book looks up its own addresses' and a ПДР address's; the newest alone (by its start) when onlyLast. A
		/// level asked has no query yet.
		/// </summary>
		public CertDS.CERTIFDataTable GetSertReestr(string edrpou, string ownerEdrpou, object raiseLevel, bool onlyLast)
		{
			if (raiseLevel != null)
				throw new NotImplementedException();
			CertDS.CERTIFDataTable certs = TypedRows.Fill(new CertDS.CERTIFDataTable(), SelectCerts.Replace(" FROM", ", CERTDATA FROM")
				+ " WHERE EDRPOU = @edrpou AND DRFO = @owner ORDER BY DTFROM DESC, CODE DESC", "edrpou", edrpou, "owner", ownerEdrpou);
			while (onlyLast && certs.Count > 1)
				certs.RemoveCERTIFRow(certs[1]);
			return certs;
		}

		/// <summary>The certificate's own bytes (CERTIF.CERTDATA, as the register saved them), for its details; null when none.</summary>
		public byte[] GetCertData(long cODE)
		{
			return DB.ExecuteScalarNC("SELECT CERTDATA FROM CERTIF WHERE CODE = @code", "code", cODE) as byte[];
		}

		/// <summary>
		/// The organisation's register of certificate requests: empty, as no table keeps requests (the purchase flow's
		/// stand-in makes none, and SaveCertReqReestr has no table to write).
		/// </summary>
		public CertDS.CERTREQDataTable GetSertReqReestr(long currentFirm)
		{
			return new CertDS.CERTREQDataTable();
		}

		/// <summary>The requests' register of a period: empty as the whole (GetSertReqReestr).</summary>
		public CertDS.CERTREQDataTable GetSertReqReestr(long currentFirm, EPeriodType periodType, DateTime? singleDate, DateTime dtBeg, DateTime dtEnd, bool isPrro)
		{
			return GetSertReqReestr(currentFirm);
		}

		// Not written yet: the members below need data-layer queries that the first commit does not show.
		public void ClearProxyMessage() { throw new NotImplementedException(); }
		public ZvitInterface.ZDocumentImplData CreatePD010152(object currentFirm, object userID, object models) { throw new NotImplementedException(); }
		public ZvitInterface.ZDocumentImplData CreatePD010161(object currentFirm, object userID, object models) { throw new NotImplementedException(); }
		public ZvitInterface.ZDocumentImplData CreatePD010182(object currentFirm, object userID, object models) { throw new NotImplementedException(); }
		public ZvitInterface.ZDocumentImplData CreatePD010172(object currentFirm, object userID, object models) { throw new NotImplementedException(); }
		public System.Collections.Generic.Dictionary<string, string> ExtGetAdmRegId(object userID, object currentFirmEDRPOU, System.Collections.Generic.List<string> currentFirm, bool isRRO, bool p5 = default, bool p6 = default) { throw new NotImplementedException(); }
		/// <summary>The certificates' extension service's registration of the administrator: none (the service cannot be reached from here).</summary>
		public System.Collections.Generic.Dictionary<string, string> ExtGetAdmRegId(long userID, string currentFirmEDRPOU, long currentFirm, bool addClientId, bool isRRO, bool p6 = default) { return null; }
		public void GetCertByCryptInfo(System.Collections.Generic.List<ZvitInterface.UniCrypt.UACertInfo> certout, out System.Collections.Generic.List<byte[]> recipients, out System.Collections.Generic.List<ZvitInterface.UniCrypt.UACertInfo> certin) { throw new NotImplementedException(); }
		public ZvitData.CertDS.CERTIFDataTable GetCertForSigners(string currentFirmEDRPOU, object uniqueSigners, ZvitInterface.CertAppointment sign) { throw new NotImplementedException(); }
		/// <summary>
		/// The register's certificates, with their bytes, of the organisation of that EDRPOU held by the owner of the first code
		/// (DRFO; an organisation's own keeps its EDRPOU there; empty: any owner), for encryption (FORCRYPT) as the address
		/// book's card looks up a partner's after its download, for signing (FORSIGN) as the request pages read the types of the
		/// organisation's keys, or with no appointment named or any (Any), as the signing of a template to publish lists the
		/// organisation's keys and the РРО request page the types of those that end soonest; the newest alone (by its start) when
		/// onlyLast. The other forms have no query yet.
		/// </summary>
		public ZvitData.CertDS.CERTIFDataTable GetCertReestr(string empty, string currentFirmEDRPOU, object raiseLevel = default, bool onlyLast = default, ZvitInterface.CertAppointment certsign = default, bool? p6 = default, bool p7 = default, string rcvDEPT = default)
		{
			if (raiseLevel != null || (certsign != CertAppointment.Crypt && certsign != CertAppointment.Sign && certsign != CertAppointment.None && certsign != CertAppointment.Any) || p6 != null || p7 || rcvDEPT != null)
				throw new NotImplementedException();
			bool anyOwner = string.IsNullOrEmpty(empty);
			CertDS.CERTIFDataTable certs = TypedRows.Fill(new CertDS.CERTIFDataTable(), SelectCerts.Replace(" FROM", ", CERTDATA FROM") + " WHERE EDRPOU = @edrpou"
				+ (anyOwner ? "" : " AND DRFO = @owner") + (certsign == CertAppointment.Crypt ? " AND FORCRYPT = 1" : certsign == CertAppointment.Sign ? " AND FORSIGN = 1" : "") + " ORDER BY DTFROM DESC, CODE DESC",
				anyOwner ? new object[] { "edrpou", currentFirmEDRPOU } : new object[] { "edrpou", currentFirmEDRPOU, "owner", empty });
			while (onlyLast && certs.Count > 1)
				certs.RemoveCERTIFRow(certs[1]);
			return certs;
		}
		public ZvitData.CertDS.CERTREQDataTable GetCertReqReestrByCardCode(long fCardCode) { throw new NotImplementedException(); }
		public ZvitData.CertDS.CERTIFDataTable GetCertifForSignInfo(string currentFirmEDRPOU, ZvitInterface.SignInfo p2, ZvitInterface.CertAppointment document) { throw new NotImplementedException(); }
		/// <summary>The certificates' price from the certification centre's billing: none (the service cannot be reached from here).</summary>
		public string GetCertsSum(object userID, object currentFirmEDRPOU, int p3, int certCnt, int certCntCrypt, int p6, bool isSmartId, bool isRRO) { return null; }
		/// <summary>The reissue's price from the certification centre's billing: none (the service cannot be reached from here).</summary>
		public void GetCertsSumReissue(object userID, out double cost, out double vAT) { cost = 0; vAT = 0; }
		/// <summary>
		/// The organisation's certificates (CERTIF, by its EDRPOU) that end by that date, with their owners (DRFO) and ends
		/// (DTEND), as the request pages ask before a new request; what the last flag (the РРО page's true) narrows is not known.
		/// </summary>
		public System.Data.DataTable GetDTEndCertInfo(object currentFirmEDRPOU, System.DateTime iSmartIdEndCert, bool p3)
		{
			return TypedRows.Fill(new CertDS.CERTIFDataTable(), SelectCerts + " WHERE EDRPOU = @edrpou AND DTEND <= @end ORDER BY DTEND, CODE",
				"edrpou", Convert.ToString(currentFirmEDRPOU), "end", iSmartIdEndCert);
		}
		public void GetDealerInfo(object userID, long fCardCode, string addr_rcv) { throw new NotImplementedException(); }
		public long GetFirstOrgCertCode(object eDRPOU) { throw new NotImplementedException(); }
		public object[] GetInfoBySerial(object keyId) { throw new NotImplementedException(); }
		public ZvitInterface.Cert.CertExtInfoSmartId GetInvoiceInfoSmartId(object userID, string edrpou, int p3, int certCnt, int certCntCrypt, int certTermYear, int p7, bool p8 = default) { throw new NotImplementedException(); }
		public string GetLastProxyError() { throw new NotImplementedException(); }
		/// <summary>When the password of the certificate's secret key was last changed (CERTIF.PASSDATE); null when never.</summary>
		public System.DateTime? GetPassDateChange(long certCode)
		{
			return DB.ExecuteScalarNC("SELECT PASSDATE FROM CERTIF WHERE CODE = @code", "code", certCode) as DateTime?;
		}
		/// <summary>
		/// The certificates of the EDRPOU (a person's DRFO) that the certification centre's certificate server publishes: the
		/// server of global.xml's CMPHost and CMPPort, asked over HTTP (?edrpou=), answering with the certificates in PEM.
		/// None found: NotFoundInACSK; the server not reached: FailedToConnectedToACSK. What the last flag asks is not known.
		/// </summary>
		public ZvitInterface.LoadCertResult LoadCertFromInternet(object userID, string currentFirmEDRPOU, out System.Collections.Generic.List<byte[]> certList, bool p4)
		{
			certList = new System.Collections.Generic.List<byte[]>();
			var config = new GlobalConfig();
			string pem;
			try
			{
				using (var web = new ZvitInterface.Utl.ZvitWebClient())
					pem = web.DownloadString(new UriBuilder("http", config.CMPHost, config.CMPPort) { Query = "edrpou=" + Uri.EscapeDataString(currentFirmEDRPOU) }.Uri);
			}
			catch (System.Net.WebException)
			{
				return LoadCertResult.FailedToConnectedToACSK;
			}
			foreach (System.Text.RegularExpressions.Match cert in System.Text.RegularExpressions.Regex.Matches(pem, "-----BEGIN CERTIFICATE-----([^-]*)-----END CERTIFICATE-----"))
				certList.Add(Convert.FromBase64String(cert.Groups[1].Value));
			return certList.Count == 0 ? LoadCertResult.NotFoundInACSK : LoadCertResult.Success;
		}
		/// <summary>The password of the certificate's secret key changed now (CERTIF.PASSDATE), as the change of it in the register saves.</summary>
		public void RefreshPassDateChange(object cODE)
		{
			DB.ExecuteNC("UPDATE CERTIF SET PASSDATE = @date WHERE CODE = @code", "date", DateTime.Now, "code", Convert.ToInt64(cODE));
		}
		public void SaveCertReqReestr(object certDT) { throw new NotImplementedException(); }
		/// <summary>
		/// Loads the certification centres' lists of revoked certificates into the signing engine, in a thread of its own,
		/// for the check by CRL that the organisation's parameters turn on. The engine (UniCryptWrapper) is not there and
		/// holds no list, so the thread loads none and logs the engine's answer.
		/// </summary>
		public void ThreadLoadCrl(int p1, int p2, object signCheckParams, bool p4)
		{
			new System.Threading.Thread(() => MELVILIA.Config.Logger.LogTrace("Cert.ThreadLoadCrl", "no list of revoked certificates is loaded: {0}",
				ZvitInterface.UniCrypt.UniCryptWrapper.GetCryptErrorString(ZvitInterface.UniCrypt.UniCryptWrapper.ErrLibraryNotLoaded))) { IsBackground = true }.Start();
		}
		public void UpdateIsGenCertReq(long fCardCode) { throw new NotImplementedException(); }
		/// <summary>The organisation's certificates sent to the certification centre's service before a reissue: nothing is sent (the service cannot be reached from here).</summary>
		public void UploadOrgCertificates(object currentFirmEDRPOU, object userID) { }
		/// <summary>
		/// Downloads the partner's certificates from the certification centre (LoadCertFromInternet) into the register, as the
		/// partner's card saves one (those whose key identifier it lacks; an owner with no DRFO keeps the EDRPOU there; for
		/// encryption and for signing by the key's usage): CertFound, NoCertificate when the centre has none, Failed when it
		/// is not reached. A call with no partner has no query yet.
		/// </summary>
		public ZvitInterface.PartnerCertState UpdatePartnerCert(long firmCode, long idUser, ZvitInterface.PartnerInfo partnerInfo)
		{
			if (partnerInfo == null)
				throw new NotImplementedException();
			LoadCertResult result = LoadCertFromInternet(idUser, partnerInfo.EDRPOU, out System.Collections.Generic.List<byte[]> downloaded, false);
			if (result != LoadCertResult.Success)
				return result == LoadCertResult.NotFoundInACSK ? PartnerCertState.NoCertificate : PartnerCertState.Failed;
			foreach (byte[] data in downloaded)
			{
				var info = new ZvitInterface.UniCrypt.UAExtCertInfo();
				if (ZvitInterface.UniCrypt.UniCryptWrapper.UCL_Cert_GetExtStructB(data, ref info) == 0)
					AddToReestr(data, info);
			}
			return PartnerCertState.CertFound;
		}
		/// <summary>
		/// A certificate put into the register (CERTIF) unless it holds its key's identifier already, as the partner's card
		/// saves one: an owner with no DRFO keeps the EDRPOU there; for encryption and for signing by the key's usage.
		/// </summary>
		internal void AddToReestr(byte[] data, ZvitInterface.UniCrypt.UAExtCertInfo info)
		{
			if (GetCertBySerial(info.subjectKeyIdentifier, CertAppointment.All).Count > 0)
				return;
			var certs = new CertDS.CERTIFDataTable();
			CertDS.CERTIFRow row = certs.NewCERTIFRow();
			row.CERTDATA = data;
			row.SERIAL = info.subjectKeyIdentifier;
			row.SN = info.serialNumber;
			row.EDRPOU = info.EDRPOU;
			row.DRFO = string.IsNullOrEmpty(info.DRFO) ? info.EDRPOU : info.DRFO;
			row.ISNAME = info.Name;
			row.SIGNLEVEL = info.Type;
			row.DTFROM = info.GetDateBeg;
			row.DTEND = info.GetDateEnd;
			row.FORCRYPT = (info.KeyUsage & (ZvitInterface.UniCrypt.CertKeyUsage.KeyEncipherment | ZvitInterface.UniCrypt.CertKeyUsage.DataEncipherment | ZvitInterface.UniCrypt.CertKeyUsage.KeyAgreement)) != 0 ? 1 : 0;
			row.FORSIGN = (info.KeyUsage & ZvitInterface.UniCrypt.CertKeyUsage.DigitalSignature) != 0 ? 1 : 0;
			row.CERTTYPE = ZvitInterface.UniCrypt.UniCryptWrapper.GetCertACSK(info.iUserSerialNumber);
			certs.AddCERTIFRow(row);
			SaveCertReestr(certs);
		}
		public ZvitData.CertDS.CERTIFDataTable GetCertBySN(string sn) { throw new NotImplementedException(); }
		public ZvitInterface.CertActualPeriod GetCertReqActualPeriod(long cardCode) { throw new NotImplementedException(); }
		/// <summary>
		/// The register's certificates, with their bytes, of the organisation of that EDRPOU or the person of that DRFO, which
		/// the organisation wizard lists beside those the certification centre gives.
		/// </summary>
		public ZvitData.CertDS GetSertData(string edrpouInn)
		{
			var ds = new CertDS();
			TypedRows.Fill(ds.CERTIF, SelectCerts.Replace(" FROM", ", CERTDATA FROM") + " WHERE EDRPOU = @code OR DRFO = @code ORDER BY CODE", "code", edrpouInn);
			return ds;
		}
		public System.Collections.Generic.List<ZvitInterface.PartnerInfo> DownloadCertsAndUpdatePartnerStates(System.Collections.Generic.List<ZvitInterface.PartnerInfo> partners, System.Guid progressId, long currentFirm, long userID) { throw new NotImplementedException(); }
		public ZvitInterface.Cert.CertExtInfo ExtGetAdmRegIdAndCheckMoney(long userID, string currentFirmEDRPOU, bool isCurrFirmJur, int certDaysRemain, long currentFirm) { throw new NotImplementedException(); }
	}
}
