using System;
using ZvitData;

namespace ZvitInterface
{
	[Serializable]
	public class DoneSignInfo
	{
		public ZvitInterface.CertSk CertSk;
		public string Drfo;
		public string EDRPOU;
		public string PosName;
		public ZvitInterface.DocSignState SignState;
		public string SignerName;
		/// <summary>The certificate's code in the register, where the signature was made by a registered certificate.</summary>
		public long CertCode;
		public string Serial;
		/// <summary>The answer of an approval made in place of a signature (full response, refusal), with its comment.</summary>
		public ZvitInterface.DocSendStt Response;
		public string Comment;
		/// <summary>The last signature before this one that names its signer.</summary>
		public DoneSignInfo LastSignInfo;

		/// <summary>
		/// The name of a signer's level as the journal's notes put it before the signer's code and name: the director's,
		/// the chief accountant's, the stamp's (grouped as RDUtils groups them), any other a plain signature.
		/// </summary>
		public static string GetSignLevelName(DocSignState signState)
		{
			switch (signState)
			{
				case DocSignState.Director:
				case DocSignState.Dir:
					return "Директор";
				case DocSignState.Buh:
				case DocSignState.Accountant:
					return "Головний бухгалтер";
				case DocSignState.Stamp:
				case DocSignState.SignState_Stamp:
				case DocSignState.StateSignerStamp:
					return "Печатка";
				default:
					return "Підпис";
			}
		}

		public DoneSignInfo()
		{
		}

		/// <summary>A signature made with the key at the signing stage.</summary>
		public DoneSignInfo(CertSk certSk, DocSignState signState)
		{
			CertSk = certSk;
			SignState = signState;
		}

		/// <summary>A signature read from a received message: the signer named by the signature's certificate.</summary>
		public DoneSignInfo(ref ZvitInterface.UniCrypt.UAExtCertInfo cert, DocSignState signState)
		{
			SignState = signState;
			SignerName = cert.Name;
			Drfo = cert.DRFO;
			EDRPOU = cert.EDRPOU;
			PosName = cert.Title;
			Serial = cert.serialNumber;
		}

		/// <summary>An approval at the signing stage (no key): the answer, who gave it and the comment.</summary>
		public DoneSignInfo(DocSignState signState, DocSendStt response, string drfo, string signerName, string comment)
		{
			SignState = signState;
			Response = response;
			Drfo = drfo;
			SignerName = signerName;
			Comment = comment;
		}

		/// <summary>A signature by the registered certificate of this code (0 when none) and serial.</summary>
		public DoneSignInfo(long certCode, DocSignState signState, string serial, string drfo, string signerName, string posName)
		{
			CertCode = certCode;
			SignState = signState;
			Serial = serial;
			Drfo = drfo;
			SignerName = signerName;
			PosName = posName;
		}

		/// <summary>A signature by the registered certificate of this code, its serial, codes and name taken from its first row.</summary>
		public DoneSignInfo(long certCode, DocSignState signState, CertDS.CERTIFDataTable certTable, string posName)
			: this(certCode, signState, null, null, null, posName)
		{
			if (certTable != null && certTable.Count > 0)
			{
				Serial = certTable[0].SERIAL;
				Drfo = certTable[0].DRFO;
				SignerName = certTable[0]["ISNAME"] as string;
			}
		}

		/// <summary>The signer's name: the one given, else the key's certificate's.</summary>
		public string GetSignerName()
		{
			if (!string.IsNullOrEmpty(SignerName))
				return SignerName;
			return CertSk != null ? CertSk.SignerName : null;
		}
	}
}
