using System;

namespace ZvitInterface
{
	[Serializable]
	public class CertUtils
	{
		/// <summary>
		/// The signer's role a certificate is for, by its type (the DocSignState the register keeps in SIGNLEVEL);
		/// unknown when the type names no signer's role.
		/// </summary>
		public static string TypeToStr(int type, string unknown = "")
		{
			switch ((DocSignState)type)
			{
				case DocSignState.SIGN_DIRECTOR:
					return Doc.DocSigner.Directors;
				case DocSignState.SIGN_ACCOUNTANT:
					return Doc.DocSigner.Accountant;
				case DocSignState.SIGN_EMPLOYEE:
					return Doc.DocSigner.Employee;
				case DocSignState.SIGN_INDIVIDUAL:
					return Doc.DocSigner.Individual;
				case DocSignState.SIGN_REGISTRATOR:
					return Doc.DocSigner.Recorder;
				case DocSignState.SIGN_STAMP:
					return Doc.DocSigner.Stamp;
				case DocSignState.SIGN_COMPLITE_ANYBODY:
				case DocSignState.SIGN_ANYBODY:
					return Doc.DocSigner.Anybody;
				default:
					return unknown;
			}
		}

		/// <summary>The role of a certificate whose extended key usage carries its type; the types are numbered as in TypeToStr.</summary>
		public static string Type7ToStr(int type, string unknown = "")
		{
			return TypeToStr(type, unknown);
		}

		/// <summary>
		/// The symbol a request type gives its files' names: S for a key that only signs, C for one that only encrypts,
		/// none for the others (both uses, or a request with no use in its name).
		/// </summary>
		/// <summary>
		/// The secret key among the files of the keys' folder that matches the certificate under the password (the
		/// crypto library's check); null when the folder holds none.
		/// </summary>
		public static byte[] GetSKeyFromDirWithPassword(string dir, byte[] certData, string pwd)
		{
			if (string.IsNullOrEmpty(dir) || certData == null || !System.IO.Directory.Exists(dir))
				return null;
			foreach (string file in System.IO.Directory.GetFiles(dir))
			{
				byte[] sKey = System.IO.File.ReadAllBytes(file);
				if (ZvitInterface.UniCrypt.UniCryptWrapper.CheckSKMatchCert(sKey, certData, pwd) == 0)
					return sKey;
			}
			return null;
		}

		/// <summary>
		/// The signer's role a certificate's title (position) names, for a certificate whose type names none: the
		/// director's (director, head), the accountant's, the stamp's (seal), else an employee's; unknown with no title.
		/// The second argument (the organisation) is not read: no caller gives one.
		/// </summary>
		public static DocSignState GetIDDCertType(string title, string organization)
		{
			if (string.IsNullOrEmpty(title))
				return DocSignState.StateSignerUnk;
			string t = title.ToLowerInvariant();
			if (t.Contains("директор") || t.Contains("керівник") || t.Contains("голова"))
				return DocSignState.SIGN_DIRECTOR;
			if (t.Contains("бухгалтер"))
				return DocSignState.SIGN_ACCOUNTANT;
			if (t.Contains("печатка") || t.Contains("печать"))
				return DocSignState.SIGN_STAMP;
			return DocSignState.SIGN_EMPLOYEE;
		}

		public static string GetReqTypeSymbol(CertReqTypes reqType)
		{
			string name = reqType.ToString();
			if (name.EndsWith("_ForDocSign"))
				return "S";
			if (name.EndsWith("_ForDataCrypt"))
				return "C";
			return string.Empty;
		}

		/// <summary>The request type that a request type stands for: the type itself.</summary>
		public static CertReqTypes GetEqCertReqType(CertReqTypes reqType)
		{
			return reqType;
		}

		/// <summary>The file name of a document's card: its card code with the extension (12345.PCK).</summary>
		public static string GetFileName(long cardCode, string extension)
		{
			return cardCode.ToString() + "." + extension;
		}

		public static string GetFileName(ZDocumentImplData doc, string extension)
		{
			return GetFileName(doc.FCardCode, extension);
		}

		/// <summary>
		/// The file name of a certificate request's document or key: the organisation's code and the person's DRFO (each
		/// once, the empty ones left out) joined by "_", then the request type's symbol with the request's card code, and
		/// the extension (12345678_1234567890_S501.PCK), as FormSelectJKSConvert names the key files.
		/// </summary>
		public static string GetFileName(ZDocumentImplData doc, CertReqTypes reqType, string code, string drfo, string extension)
		{
			var parts = new System.Collections.Generic.List<string>();
			if (!string.IsNullOrEmpty(code))
				parts.Add(code);
			if (!string.IsNullOrEmpty(drfo) && drfo != code)
				parts.Add(drfo);
			parts.Add(GetReqTypeSymbol(reqType) + doc.FCardCode);
			return string.Join("_", parts) + "." + extension;
		}

		/// <summary>A certificate's serial or public key's id with the spaces and the leading zeros taken out, as the register keeps it.</summary>
		public static string TrimPublicKeyId(string publicKeyId)
		{
			if (publicKeyId == null)
				return null;
			string result = publicKeyId.Replace(" ", string.Empty).TrimStart('0');
			return result.Length == 0 && publicKeyId.Length > 0 ? "0" : result;
		}

		/// <summary>
		/// The partner's certificate for the exchange (encryption) among the register's rows of the EDRPOU: of the issuer
		/// type asked (any when negative), the one that ends last; data is null when the row holds no certificate's bytes.
		/// </summary>
		public static bool GetCertForExchange(ZvitData.CertDS.CERTIFDataTable certs, ACSKType acsk, string edrpou, out long code, out string drfo, out string name, out byte[] data)
		{
			code = 0;
			drfo = name = null;
			data = null;
			ZvitData.CertDS.CERTIFRow found = null;
			foreach (ZvitData.CertDS.CERTIFRow row in certs)
			{
				if (row.RowState == System.Data.DataRowState.Deleted || row.IsEDRPOUNull() || row.EDRPOU != edrpou)
					continue;
				if (row.IsFORCRYPTNull() || row.FORCRYPT == 0)
					continue;
				if ((int)acsk >= 0 && (row.IsISSUERTYPENull() || row.ISSUERTYPE != (short)acsk))
					continue;
				if (found == null || (!row.IsDTENDNull() && (found.IsDTENDNull() || row.DTEND > found.DTEND)))
					found = row;
			}
			if (found == null)
				return false;
			code = found.CODE;
			drfo = found.IsDRFONull() ? null : found.DRFO;
			name = found.IsNAMENull() ? null : found.NAME;
			data = found.IsCERTDATANull() ? null : found.CERTDATA;
			return true;
		}

		/// <summary>
		/// The partner's certificate among the downloaded ones: the first whose owner has the EDRPOU (read by the signing
		/// library); false when none.
		/// </summary>
		public static bool GetCertForExchange(System.Collections.Generic.List<byte[]> certs, string edrpou, ref string drfo, ref string name, ref byte[] data)
		{
			foreach (byte[] cert in certs)
			{
				UniCrypt.UACertInfo info = new UniCrypt.UACertInfo();
				if (UniCrypt.UniCryptWrapper.UCL_Cert_GetStructB(cert, ref info) != 0 || info.EDRPOU != edrpou)
					continue;
				drfo = info.DRFO;
				name = info.Name;
				data = cert;
				return true;
			}
			return false;
		}
	}
}
