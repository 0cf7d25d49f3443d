using System;
using ZvitData;

namespace ZvitInterface
{
	[Serializable]
	public class CertSk : CertInfo
	{
		public byte[] Sk;
		public ZvitInterface.UniCrypt.UADongleId Token;
		public bool IsSmartID;
		public bool IsKeyOnDevice;
		public bool Sessional;
		public string Pwd;
		/// <summary>The certificate's code in the register (CERTIF.CODE); 0 for a key not of the register.</summary>
		public long CertCode;

		public CertSk()
		{
		}

		/// <summary>A key of the certificate with this serial, for the given use.</summary>
		public CertSk(string serial, CertAppointment appointment, byte[] sk, string pwd)
		{
			Serial = serial;
			CertAppointment = appointment;
			Sk = sk;
			Pwd = pwd;
		}

		/// <summary>
		/// The key of a certificate of the register, with the certificate's owner and role from its row and its body
		/// from the row or, when the row holds none, from the server.
		/// </summary>
		public CertSk(CertDS.CERTIFRow certRow, byte[] sk, string pwd)
		{
			CertCode = certRow.CODE;
			Cert = certRow.IsCERTDATANull() ? ObjHelper.GetCert.GetCertData(certRow.CODE) : certRow.CERTDATA;
			Serial = certRow.IsSERIALNull() ? null : certRow.SERIAL;
			CertDRFO = certRow.IsDRFONull() ? null : certRow.DRFO;
			CertEDRPOU = certRow.IsEDRPOUNull() ? null : certRow.EDRPOU;
			SignerName = certRow.IsISNAMENull() ? null : certRow.ISNAME;
			if (!certRow.IsSIGNLEVELNull())
				SignState = (DocSignState)certRow.SIGNLEVEL;
			bool forSign = !certRow.IsFORSIGNNull() && certRow.FORSIGN != 0;
			bool forCrypt = !certRow.IsFORCRYPTNull() && certRow.FORCRYPT != 0;
			CertAppointment = forSign && forCrypt ? CertAppointment.Universal : forCrypt ? CertAppointment.Encrypt : CertAppointment.Sign;
			IsSmartID = !certRow.IsISSMARTIDNull() && certRow.ISSMARTID != 0;
			IsKeyOnDevice = !certRow.IsISKEYINDEVICENull() && certRow.ISKEYINDEVICE != 0;
			Sk = sk;
			Pwd = pwd;
		}

		/// <summary>A certificate of the register whose key is not read yet (SkLoader's preloaded certificates).</summary>
		public CertSk(CertDS.CERTIFRow certRow)
			: this(certRow, (byte[])null, null)
		{
		}

		/// <summary>The key of a certificate of the register that stays on a key device.</summary>
		public CertSk(CertDS.CERTIFRow certRow, ZvitInterface.UniCrypt.UADongleId token, string pwd)
			: this(certRow, (byte[])null, pwd)
		{
			Token = token;
			IsKeyOnDevice = true;
		}

		/// <summary>The certificate part of this key.</summary>
		public CertInfo CertInfo => this;
	}
}
