using System;
using System.Linq;
using ZvData;
using ZvitData;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The mail's address book, published for IZMail: the addresses of ADDRBOOK (by kind, RCVTYPE, for an organisation,
	/// RCVORG, or for all) and an organisation's mail servers (MAILSERVERS) of the database that global.xml names, and the
	/// locks of the firms' receiving methods that this server's sessions hold. The members
	/// for which no table or query is known yet throw NotImplementedException.
	/// </summary>
	public class ZMail : MarshalByRefObject, IZMail
	{
		// The firms' receiving methods held, with the user and the session (the client's BlockUserID) holding each.
		private static readonly System.Collections.Generic.Dictionary<(int Method, long Firm), (long User, object Session)> RcvLocks =
			new System.Collections.Generic.Dictionary<(int Method, long Firm), (long User, object Session)>();

		private const string SelectAddr = "SELECT CODE, CERTSERIAL, DTEND, RCVDEPT, RCVEMAIL, RCVNAME, RCVPARENT, USECRYPT, USESPECOP,"
			+ " WEBSERVICEADDR, WEBSERVICE, RCVORG, RCVTYPE, TESTADDR FROM ADDRBOOK";

		public MailAddrBookDS.ADDRBOOKDataTable GetAddrByCode(long id)
		{
			var addr = new MailAddrBookDS.ADDRBOOKDataTable();
			DB.FillTableNC(addr, SelectAddr + " WHERE CODE = @code", "code", id);
			return addr;
		}

		/// <summary>The addresses of the kind for the organisation (its own and those of no organisation), of the department when one is given.</summary>
		public MailAddrBookDS.ADDRBOOKDataTable GetAddrListByType(MailAddrType partner, long currentFirm, string empty = default, bool p4 = default, string sNDDEPT = default)
		{
			var addr = new MailAddrBookDS.ADDRBOOKDataTable();
			string sql = SelectAddr + " WHERE RCVTYPE = @type AND (RCVORG IS NULL OR RCVORG = @org)";
			if (string.IsNullOrEmpty(sNDDEPT))
				DB.FillTableNC(addr, sql + " ORDER BY CODE", "type", (int)partner, "org", currentFirm);
			else
				DB.FillTableNC(addr, sql + " AND RCVDEPT = @dept ORDER BY CODE", "type", (int)partner, "org", currentFirm, "dept", sNDDEPT);
			return addr;
		}

		/// <summary>
		/// Whether the address's mail services are free to use: false for one whose services the state bans (the decree of
		/// 15.05.2017 №133/2017 its callers' warning names), whose address they mark red and warn of; the comment tells why. No
		/// list of such domains or of their mail servers is held here (no table, setting or resource of the repository names
		/// one), so no domain is listed and every address passes with an empty comment.
		/// </summary>
		public bool CheckDomainMailAddress(string mail, ref string comment)
		{
			comment = string.Empty;
			return true;
		}
		public bool CheckExistsEdrpouInAddrBook(string edrpou, long currentFirm, ZvitInterface.MailAddrType fNS) { throw new NotImplementedException(); }
		/// <summary>
		/// Whether the e-mail is a government body's: one the book holds for an exchange's participant (AddrLocal, the
		/// bodies whose addresses FormAddrBookRec alone lets through this check).
		/// </summary>
		public bool CheckIsGovEmail(object text)
		{
			return Convert.ToInt64(DB.ExecuteScalarNC("SELECT COUNT(*) FROM ADDRBOOK WHERE RCVTYPE = @type AND UPPER(RCVEMAIL) = UPPER(@mail)",
				"type", (int)MailAddrType.AddrLocal, "mail", Convert.ToString(text))) > 0;
		}
		/// <summary>
		/// Whether the firm's mail is free of the receive threads' locks of the session (the sender of the tax invoices then
		/// hides its progress, as the comparisons take a lock only when it is free).
		/// </summary>
		public bool CheckMailLocks(object currentFirm, object blockUserID)
		{
			lock (RcvLocks)
				return !RcvLocks.Any(l => l.Key.Firm == Convert.ToInt64(currentFirm) && Equals(l.Value.Session, blockUserID));
		}
		/// <summary>
		/// The mail servers of the settings tried as the firm's mail uses them (Перевірити in the settings' mail page): the
		/// incoming one (POP3, or IMAP where the protocol says so) connected to and logged in to with its log-in, else the
		/// address; the outgoing one (SMTP) connected to and, as sending does, logged in to only where its log-in is asked
		/// (SmtpAuth), with its log-in, else the address. A refusal is thrown with the server's answer, which the settings show.
		/// </summary>
		public void CheckMailSettings(ZvitInterface.MailChkParams testParams, object userID)
		{
			using (MailKit.MailService incoming = testParams.PopProto == MailProto.IMAP4 ? (MailKit.MailService)new MailKit.Net.Imap.ImapClient() : new MailKit.Net.Pop3.Pop3Client())
			{
				Connect(incoming, testParams.Pop3Srv, testParams.Pop3Port, testParams.Pop3SSL);
				incoming.Authenticate(string.IsNullOrEmpty(testParams.Pop3User) ? testParams.EMail : testParams.Pop3User, testParams.Pop3Pwd ?? string.Empty);
				incoming.Disconnect(true);
			}
			using (var outgoing = new MailKit.Net.Smtp.SmtpClient())
			{
				Connect(outgoing, testParams.SmtpSrv, testParams.SmtpPort, testParams.SmtpSSL);
				if (testParams.SmtpAuth)
					outgoing.Authenticate(string.IsNullOrEmpty(testParams.SmtpUser) ? testParams.EMail : testParams.SmtpUser, testParams.SmtpPwd ?? string.Empty);
				outgoing.Disconnect(true);
			}
		}

		private static void Connect(MailKit.MailService client, string host, int port, bool ssl)
		{
			client.Connect(host, port, ssl ? MailKit.Security.SecureSocketOptions.SslOnConnect : MailKit.Security.SecureSocketOptions.None);
		}
		public ZvitData.MailAddrBookDS.CHKADDRDataTable ChkAddrByType(ZvitInterface.MailAddrType system, long currentFirm, string p3, string p4 = default) { throw new NotImplementedException(); }
		/// <summary>The organisation's addresses of the codes no longer sent through the special operator (USESPECOP 0).</summary>
		public void ClearAddrbspecOpForOrg(object currentFirm, long[] p2)
		{
			foreach (long code in p2)
				DB.ExecuteNC("UPDATE ADDRBOOK SET USESPECOP = 0 WHERE CODE = @code AND RCVORG = @org", "code", code, "org", Convert.ToInt64(currentFirm));
		}
		/// <summary>The server's mail log (mail.log in its folder) deleted.</summary>
		public void DeleteMailLog()
		{
			System.IO.File.Delete(MailLog);
		}

		private static string MailLog
		{
			get { return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mail.log"); }
		}
		public ZvitData.MailAddrBookDS.ADDRBOOKDataTable GetAddrListByTypeConcrete(long currentFirm, string empty, object p3, object p4, string ipn) { throw new NotImplementedException(); }
		public System.Collections.Generic.List<ZvitInterface.OrgMailbox> GetAllMailboxes() { throw new NotImplementedException(); }
		/// <summary>
		/// The partners' addresses of the organisation (AddrPartner), narrowed by the conditions of the book's grid on its
		/// columns (the partner's EDRPOU RCVPARENT where the book is opened for one partner). What p2 asks is not known.
		/// </summary>
		public ZvitData.MailAddrBookDS.ADDRBOOKDataTable GetAllPartnerAddr(object currentFirm, bool p2, ZvitInterface.FilteringConditions filterParams)
		{
			var addr = new MailAddrBookDS.ADDRBOOKDataTable();
			var sql = new System.Text.StringBuilder(SelectAddr + " WHERE RCVTYPE = @type AND (RCVORG IS NULL OR RCVORG = @org)");
			var prms = new System.Collections.Generic.List<object> { "type", (int)MailAddrType.AddrPartner, "org", Convert.ToInt64(currentFirm) };
			foreach (FilteringCondition c in filterParams ?? new FilteringConditions())
			{
				if (!addr.Columns.Contains(c.FldName))
					continue;
				string column = addr.Columns[c.FldName].ColumnName, p = "@p" + prms.Count / 2, value = Convert.ToString(c.Val);
				prms.Add(p.Substring(1));
				switch (c.Operation)
				{
					case ZvitInterface.RstCommon.ConditionType.Empty:
					case ZvitInterface.RstCommon.ConditionType.NoEmpty:
						// a string column's blank is also the empty text; another column's only its null
						bool text = addr.Columns[column].DataType == typeof(string), empty = c.Operation == ZvitInterface.RstCommon.ConditionType.Empty;
						prms.Add("");
						sql.Append(empty ? " AND (" + column + " IS NULL" + (text ? " OR " + column + " = " + p : "") + ")"
							: " AND " + column + (text ? " <> " + p : " IS NOT NULL"));
						break;
					case ZvitInterface.RstCommon.ConditionType.CONTAINS: prms.Add("%" + value + "%"); sql.Append(" AND " + column + " LIKE " + p); break;
					case ZvitInterface.RstCommon.ConditionType.CONTAINS_BEGIN: prms.Add(value + "%"); sql.Append(" AND " + column + " LIKE " + p); break;
					case ZvitInterface.RstCommon.ConditionType.Like: prms.Add(value.Replace('*', '%')); sql.Append(" AND " + column + " LIKE " + p); break;
					case ZvitInterface.RstCommon.ConditionType.NOT_EQUAL: prms.Add(c.Val); sql.Append(" AND " + column + " <> " + p); break;
					case ZvitInterface.RstCommon.ConditionType.Less: prms.Add(c.Val); sql.Append(" AND " + column + " < " + p); break;
					case ZvitInterface.RstCommon.ConditionType.LessOrEqual: prms.Add(c.Val); sql.Append(" AND " + column + " <= " + p); break;
					case ZvitInterface.RstCommon.ConditionType.GreaterOrEqual: prms.Add(c.Val); sql.Append(" AND " + column + " >= " + p); break;
					default: prms.Add(c.Val); sql.Append(" AND " + column + " = " + p); break;
				}
			}
			DB.FillTableNC(addr, sql + " ORDER BY CODE", prms.ToArray());
			return addr;
		}
		public byte[] GetGateCertByGovType(int iTempVal, string gateSender) { throw new NotImplementedException(); }
		/// <summary>The server's mail log (mail.log in its folder); null where there is none.</summary>
		public byte[] GetMailLog()
		{
			return System.IO.File.Exists(MailLog) ? System.IO.File.ReadAllBytes(MailLog) : null;
		}
		/// <summary>The organisation's mail servers (MAILSERVERS).</summary>
		public ZvitData.MailAddrBookDS.MAILSERVERSDataTable GetMailSettings(long currentFirm)
		{
			var servers = new MailAddrBookDS.MAILSERVERSDataTable();
			DB.FillTableNC(servers, "SELECT * FROM MAILSERVERS WHERE IDORG = @org ORDER BY CODE", "org", currentFirm);
			return servers;
		}
		public long GetPartnerRecCode(object firmCode, object eDRPOU, bool p3, object dept, bool p5) { throw new NotImplementedException(); }
		/// <summary>
		/// Takes the firm's receiving method (RcvMethod) for the user's session: refused (false) while another user holds it;
		/// the user who holds it is given it again.
		/// </summary>
		public bool LockRcvThreads(object c12, object currentFirm, object userID, object blockUserID)
		{
			var key = (Method: Convert.ToInt32(c12), Firm: Convert.ToInt64(currentFirm));
			lock (RcvLocks)
			{
				if (RcvLocks.TryGetValue(key, out var holder))
					return holder.User == Convert.ToInt64(userID);
				RcvLocks[key] = (Convert.ToInt64(userID), blockUserID);
				return true;
			}
		}
		public ZvitInterface.Mail.MailHeader ParseDocOperHdr(long docCode, ZvitInterface.DocSendStt tmnSnd) { throw new NotImplementedException(); }
		public void ParseOpBlock(object cODE, bool p2, ZvitInterface.SignCheckParams checkparams, object userID, ref ZvitInterface.MessageParsingData.OpInfo opInfo, bool p6) { throw new NotImplementedException(); }
		/// <summary>
		/// The address book's changed rows, as its list sends them, written to ADDRBOOK (a new row numbered from
		/// GEN_ADDRBOOK_ID); gives the addresses of the kind again.
		/// </summary>
		public ZvitData.MailAddrBookDS.ADDRBOOKDataTable SaveAddrList(ZvitData.MailAddrBookDS.ADDRBOOKDataTable addrBook, ZvitInterface.MailAddrType system, long currentFirm, string empty = default, long code = default, bool p6 = default)
		{
			addrBook.TableName = "ADDRBOOK";
			DB.Update(addrBook);
			return GetAddrListByType(system, currentFirm);
		}
		public void SaveCacheToken(object gooole, string storeKey, object content, string appId, string tenantId) { throw new NotImplementedException(); }
		public void SaveCecheToken(object gmail, object key, object p3, object p4, object p5) { throw new NotImplementedException(); }
		/// <summary>
		/// An organisation's mail servers as the organisation wizard fills them: a new row added (its code the table's), a
		/// changed one written by its code, a deleted one removed.
		/// </summary>
		public void SaveMailSettings(object dtbl)
		{
			var servers = (MailAddrBookDS.MAILSERVERSDataTable)dtbl;
			foreach (System.Data.DataRow row in servers.Rows)
			{
				if (row.RowState == System.Data.DataRowState.Deleted)
				{
					DB.ExecuteNC("DELETE FROM MAILSERVERS WHERE CODE = @code", "code", row["CODE", System.Data.DataRowVersion.Original]);
					continue;
				}
				if (row.RowState != System.Data.DataRowState.Added && row.RowState != System.Data.DataRowState.Modified)
					continue;
				var names = new System.Collections.Generic.List<string>();
				var prms = new System.Collections.Generic.List<object>();
				foreach (System.Data.DataColumn column in servers.Columns)
					if (column.ColumnName != "CODE")
					{
						names.Add(column.ColumnName);
						prms.AddRange(new object[] { column.ColumnName, row[column] });
					}
				if (row.RowState == System.Data.DataRowState.Added)
					DB.ExecuteNC("INSERT INTO MAILSERVERS (" + string.Join(", ", names) + ") VALUES (@" + string.Join(", @", names) + ")", prms.ToArray());
				else
				{
					prms.AddRange(new object[] { "CODE", row["CODE"] });
					DB.ExecuteNC("UPDATE MAILSERVERS SET " + string.Join(", ", names.ConvertAll(n => n + " = @" + n)) + " WHERE CODE = @CODE", prms.ToArray());
				}
			}
		}
		public void SaveNotDecrypted(object mf, object firmEDRPOU, object firmDept) { throw new NotImplementedException(); }
		/// <summary>
		/// An e-mail sent from the organisation's address through its outgoing server (its MAILSERVERS row's SMTP server,
		/// port, encryption and log-in, as the client's mailer sends): to the recipient's addresses, with the subject, the
		/// text (HTML where asked) and the attachments given either way. The server's refusal is thrown with its answer.
		/// </summary>
		public void SendEmail(ZvitInterface.EmailSendOptions options)
		{
			var servers = GetMailSettings(options.IdOrg);
			if (servers.Count == 0 || servers[0].IsSMTP_SERVERNull() || servers[0].IsEMAILNull())
				throw new InvalidOperationException(string.Format(ZvitShared.Resource.MailResource.ChkMailError, "SMTP"));
			var settings = servers[0];
			var message = new MimeKit.MimeMessage();
			message.From.Add(MimeKit.MailboxAddress.Parse(settings.EMAIL));
			foreach (string address in (options.Recipient ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
				message.To.Add(MimeKit.MailboxAddress.Parse(address.Trim()));
			message.Subject = options.Subject ?? string.Empty;
			var builder = new MimeKit.BodyBuilder();
			if (options.IsHtml)
				builder.HtmlBody = options.Text;
			else
				builder.TextBody = options.Text ?? string.Empty;
			foreach (var (name, content) in options.Attachments ?? new System.Collections.Generic.List<(string name, byte[] content)>())
				builder.Attachments.Add(name, content);
			foreach (ZMailAttachFile file in options.AttachFiles ?? new System.Collections.Generic.List<ZMailAttachFile>())
				builder.Attachments.Add(file.FileName, file.Data);
			message.Body = builder.ToMessageBody();
			using (var client = new MailKit.Net.Smtp.SmtpClient())
			{
				bool ssl = !settings.IsSMTP_SSLNull() && settings.SMTP_SSL != 0;
				Connect(client, settings.SMTP_SERVER, settings.IsSMTP_PORTNull() || settings.SMTP_PORT == 0 ? (ssl ? 465 : 25) : (int)settings.SMTP_PORT, ssl);
				if (!settings.IsSMTP_AUTHNull() && settings.SMTP_AUTH != 0)
					client.Authenticate(settings.IsSMTP_LOGINNull() ? settings.EMAIL : settings.SMTP_LOGIN, settings.IsSMTP_PASSNull() ? string.Empty : settings.SMTP_PASS);
				client.Send(message);
				client.Disconnect(true);
			}
		}
		/// <summary>Frees the firm's receiving method that the session holds.</summary>
		public void UnlockRcvThreads(object c12, object currentFirm, object blockUserID)
		{
			var key = (Method: Convert.ToInt32(c12), Firm: Convert.ToInt64(currentFirm));
			lock (RcvLocks)
				if (RcvLocks.TryGetValue(key, out var holder) && Equals(holder.Session, blockUserID))
					RcvLocks.Remove(key);
		}
		/// <summary>
		/// The address's certificate (from the register or downloaded from the centre): the address keeps its owner's code
		/// (EDRPOU, a person's DRFO), which the exchange finds its certificates by (CERTSERIAL), and its end (DTEND); the
		/// certificate goes to the register (CERTIF) for the exchange where the register lacks its key's identifier.
		/// </summary>
		public void UpdateAddrCert(long code, byte[] certData, ZvitInterface.UniCrypt.UAExtCertInfo certExt)
		{
			DB.ExecuteNC("UPDATE ADDRBOOK SET CERTSERIAL = @owner, DTEND = @end WHERE CODE = @code",
				"owner", string.IsNullOrEmpty(certExt.EDRPOU) ? certExt.DRFO : certExt.EDRPOU, "end", certExt.GetDateEnd, "code", code);
			new Cert().AddToReestr(certData, certExt);
		}
		public void UpdateCertSerial(long partnerCode, object eDRPOU) { throw new NotImplementedException(); }
	}
}
