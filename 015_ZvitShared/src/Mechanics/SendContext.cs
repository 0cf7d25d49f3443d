using System;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitData;
using ZvitInterface;
using ZvitShared.GUIDispatchers;
using ZvitShared.Helpers;
using ZvitShared.Resource;

namespace ZvitShared.Mechanics
{
	/// <summary>
	/// What one sending of mail works with: the context of the firm and user it sends for, the firm's mail settings and
	/// key, the address type and whether the mail is encrypted or goes through the special operator.
	/// </summary>
	public class SendContext : IDisposable
	{
		public SendContext(Ctx context)
		{
			Ctx = context;
		}

		public Ctx Ctx { get; }

		/// <summary>
		/// The firm's key the sending signs and decrypts with.
		/// </summary>
		public CertSk OrgCertSk;

		/// <summary>
		/// The firm's mail settings the sending goes by (its address, the servers); Mailer.GetMailSettings gives them.
		/// </summary>
		public ZvitData.MailAddrBookDS.MAILSERVERSRow MailSettings;

		protected object _WaitObject;
		protected MailAddrType _AddrType;
		protected bool _HideMsgBoxes;
		protected bool _SoEnabled;
		protected OrgDS.ORGRow _OrgRow;

		public object WaitObject => _WaitObject;

		public MailAddrType AddrType => _AddrType;

		public bool HideMsgBoxes => _HideMsgBoxes;

		public bool SoEnabled => _SoEnabled;

		public OrgDS.ORGRow OrgRow => _OrgRow;

		/// <summary>Encrypts the sent blocks for the recipients' certificates.</summary>
		public bool CryptMail { get; set; }

		public bool UseCadesCrypt { get; set; }

		public SpecOpUse SpecOpUse { get; set; }

		/// <summary>The special operator's interface, when the sending goes through it.</summary>
		public ISpecOp OpIntf { get; set; }

		/// <summary>The form and card of the document being sent.</summary>
		public long formcode;

		public long CardCode;

		/// <summary>
		/// Readies the sending: the mail settings (the firm's when none are given), the firm's key where the mail is
		/// encrypted and the special operator's use; false, with the result to report, where one of them fails.
		/// </summary>
		public bool Init(object wait, MailAddrType addrType, bool soEnabled, bool hideMsgBoxes, bool forceCrypt,
			MailAddrBookDS.MAILSERVERSRow mailSettings, out Mailer.SendResult errorCode)
		{
			errorCode = Mailer.SendResult.SendNo;
			_WaitObject = wait;
			_AddrType = addrType;
			_HideMsgBoxes = hideMsgBoxes;
			_SoEnabled = soEnabled;
			MailSettings = mailSettings ?? new Mailer(Ctx).GetMailSettings();
			CryptMail = forceCrypt || (MailSettings != null && !MailSettings.IsCRYPTMAILNull() && MailSettings.CRYPTMAIL != 0);
			if (!InitOrgCert(null))
			{
				errorCode = Mailer.SendResult.SendNoCiferCert;
				return false;
			}
			if (!InitSpecOp(!hideMsgBoxes))
			{
				errorCode = Mailer.SendResult.SendErr;
				return false;
			}
			if (SpecOpUse == SpecOpUse.Required)
				OpIntf = MELVILIAEnvironment.GetObject<ISpecOp>();
			return true;
		}

		/// <summary>
		/// The firm's key for the sending: the one of the given certificate, else the firm's encryption key the keys'
		/// cache holds; needed only where the mail is encrypted.
		/// </summary>
		protected bool InitOrgCert(CertDS.CERTIFRow certRow)
		{
			if (certRow != null && !certRow.IsSERIALNull())
				OrgCertSk = Ctx.KeysCache.Get(certRow.SERIAL, CertAppointment.cadEcrypt) ?? OrgCertSk;
			if (!CryptMail)
				return true;
			if (OrgCertSk == null)
			{
				CertDS.CERTIFDataTable certs = MailerCommons.GetOrgCertBySignLevelForEncipher(Ctx, DocSignState.desValid, true)
					?? new CertDS.CERTIFDataTable();
				foreach (CertDS.CERTIFRow row in certs)
				{
					if (row.IsSERIALNull())
						continue;
					OrgCertSk = Ctx.KeysCache.Get(row.SERIAL, CertAppointment.cadEcrypt);
					if (OrgCertSk != null)
						break;
				}
			}
			return OrgCertSk != null;
		}

		/// <summary>Whether the sending goes through the special operator: required where the caller asks for it.</summary>
		protected bool InitSpecOp(bool showMessages)
		{
			SpecOpUse = _SoEnabled ? SpecOpUse.Required : SpecOpUse.Default;
			return true;
		}

		/// <summary>The firm's mail settings hold its address and an outgoing server; tells the user where not.</summary>
		public bool CheckMailSettings()
		{
			bool ok = MailSettings != null && !MailSettings.IsEMAILNull() && MailSettings.EMAIL.Length != 0
				&& !MailSettings.IsSMTP_SERVERNull() && MailSettings.SMTP_SERVER.Length != 0;
			if (!ok && !_HideMsgBoxes)
				MsgBox.Show(MailResource.ChkMailError, MessageBoxIcon.Error);
			return ok;
		}

		/// <summary>
		/// Lets the firm's key go once the sending is over.
		/// </summary>
		public void Dispose()
		{
			OrgCertSk = null;
		}
	}
}
