// A stand-in for the UniCrypt signing and encryption library (its native engine and key devices), which cannot
// be had here. It holds no keys and signs, encrypts or checks nothing: every operation that needs the engine
// answers ErrLibraryNotLoaded, as the real wrapper does when its engine is not installed, and the callers show
// that as an error. What needs no engine (the error texts, the kind of a buffer, a certificate's details) is done for real.
using System;
using System.Collections.Generic;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class UniCryptWrapper
	{
		/// <summary>
		/// Starts the product's native crypto library for the process. That library is not on this
		/// machine: this stand-in keeps no state, so the programs that start and end it run.
		/// </summary>
		public static void Init()
		{
		}

		/// <summary>Ends the native crypto library of Init (a stand-in, as Init).</summary>
		public static void Terminate()
		{
		}

		/// <summary>Ends the native crypto library at the process's exit, whatever its threads still hold (a stand-in, as Init).</summary>
		public static void TerminateForce(bool waitThreads)
		{
		}

		/// <summary>
		/// The answer of every call that needs the engine: the library is not loaded.
		/// </summary>
		public const int ErrLibraryNotLoaded = -1;

		/// <summary>
		/// The answer of a time-stamp or OCSP server that cannot be reached.
		/// </summary>
		public const int ErrTspConnect = -2;

		/// <summary>
		/// The answer for a buffer that holds no readable certificate.
		/// </summary>
		public const int ErrBadCertificate = -3;

		/// <summary>
		/// The kinds of a key device's slot.
		/// </summary>
		public static class UADongleSlotFlags
		{
			public const UADonglesTokenInfo.SlotFlagsEnum None = UADonglesTokenInfo.SlotFlagsEnum.None;
			public const UADonglesTokenInfo.SlotFlagsEnum UA_DEPOSITORY = UADonglesTokenInfo.SlotFlagsEnum.UADONGLES_SLOT_FLG_DEPOSITORY;
		}

		/// <summary>
		/// False: there is no engine to start.
		/// </summary>
		public static bool IsUniCryptInited
		{
			get { return false; }
		}

		public static void Crypt_ThrdInit()
		{
		}

		public static void Crypt_ThrdTerm()
		{
		}

		public static string GetCryptErrorString(int result)
		{
			switch (result)
			{
				case 0:
					return "Операцію виконано успішно";
				case ErrLibraryNotLoaded:
					return "Бібліотеку криптографічного захисту не завантажено";
				case ErrTspConnect:
					return "Немає з'єднання з сервером позначок часу";
				default:
					return "Помилка криптографічної бібліотеки: " + result;
			}
		}

		/// <summary>The text of a result code (the IFRS register's signing names GetCryptErrorString so).</summary>
		public static string ErrorDescription(int result)
		{
			return GetCryptErrorString(result);
		}

		public static bool IsTSPConnectError(int result)
		{
			return result == ErrTspConnect;
		}

		/// <summary>
		/// The kind of a buffer: a ZIP archive by its signature, a CMS (PKCS#7) structure by its DER sequence,
		/// anything else unknown.
		/// </summary>
		public static VALRERELBuffType Buffer_GetType(byte[] data)
		{
			if (data == null || data.Length < 4)
				return VALRERELBuffType.UnknownType;
			if (data[0] == 0x50 && data[1] == 0x4B && data[2] == 0x03 && data[3] == 0x04)
				return VALRERELBuffType.ZIP;
			if (data[0] == 0x30)
				return VALRERELBuffType.VALREREL_PKCS7_DATA;
			return VALRERELBuffType.UnknownType;
		}

		public static int MakeSign(byte[] data, out byte[] signedData, byte[] sKeyBuffer, byte[] cert, string sKeyPwd, PrgInteropMode interopMode)
		{
			signedData = null;
			return ErrLibraryNotLoaded;
		}

		public static int MakeSign(byte[] data, out byte[] signedData, byte[] sKeyBuffer, UADongleId token, byte[] cert, string sKeyPwd, PrgInteropMode interopMode)
		{
			signedData = null;
			return ErrLibraryNotLoaded;
		}

		public static int MakeSign(byte[] data, out byte[] signedData, byte[] sKeyBuffer, UADongleId token, byte[] cert, string sKeyPwd, bool useOcspTsp, long userID, bool p9, bool p10, bool p11, PrgInteropMode interopMode)
		{
			signedData = null;
			return ErrLibraryNotLoaded;
		}

		/// <summary>Signs with the key (or the token's) as the 12-argument form with p10 and p11 false (the PRRO register's requests).</summary>
		public static int MakeSign(byte[] data, out byte[] signedData, byte[] sKeyBuffer, UADongleId token, byte[] cert, string sKeyPwd, bool useOcspTsp, long userID, bool p9, PrgInteropMode interopMode)
		{
			return MakeSign(data, out signedData, sKeyBuffer, token, cert, sKeyPwd, useOcspTsp, userID, p9, false, false, interopMode);
		}

		public static int MakeSign(byte[] data, out byte[] signedData, byte[] sKeyBuffer, byte[] cert, string sKeyPwd, bool useOcspTsp, long userID, bool p9, bool p10, bool p11, PrgInteropMode interopMode)
		{
			return MakeSign(data, out signedData, sKeyBuffer, null, cert, sKeyPwd, useOcspTsp, userID, p9, p10, p11, interopMode);
		}

		public static int MakeSign(byte[] data, ref byte[] signedData, byte[] sKeyBuffer, UADongleId token, byte[] cert, string sKeyPwd, bool useOcspTsp, long userID, bool p9, bool p10, PrgInteropMode interopMode)
		{
			signedData = null;
			return ErrLibraryNotLoaded;
		}

		/// <summary>Signs with the key of a device connected by Dongles_ConnectKey (its handle) or the key's buffer (needs the engine).</summary>
		public static int MakeSign(byte[] data, out byte[] signedData, byte[] sKeyBuffer, int connectedKey, byte[] cert, string sKeyPwd, bool useOcspTsp, long userID, bool p9, bool p10, bool p11, PrgInteropMode interopMode, bool p13, bool p14, bool p15)
		{
			signedData = null;
			return ErrLibraryNotLoaded;
		}

		public static int MakeSign(byte[] data, out byte[] signedData, byte[] sKeyBuffer, UADongleId token, byte[] cert, string sKeyPwd, bool useOcspTsp, long userID, bool? p9, bool p10, bool p11, PrgInteropMode interopMode, bool p13, bool p14 = false)
		{
			signedData = null;
			return ErrLibraryNotLoaded;
		}

		/// <summary>The signing of the form above whose signed buffer the caller passes by ref (the IFRS register's).</summary>
		public static int MakeSign(byte[] data, ref byte[] signedData, byte[] sKeyBuffer, UADongleId token, byte[] cert, string sKeyPwd, bool useOcspTsp, long userID, bool p9, bool p10, bool p11, PrgInteropMode interopMode, bool p13, bool p14 = false)
		{
			return MakeSign(data, out signedData, sKeyBuffer, token, cert, sKeyPwd, useOcspTsp, userID, (bool?)p9, p10, p11, interopMode, p13, p14);
		}

		/// <summary>
		/// Signs each item of the batch with its own key; each item's Result holds the answer (the engine is not
		/// loaded here, so every item answers ErrLibraryNotLoaded and gets no OutBuf).
		/// </summary>
		public static void MakeSignPacket(long userID, List<MakeSignPacketParams> items)
		{
			foreach (MakeSignPacketParams item in items)
			{
				byte[] signedData;
				item.Result = MakeSign(item.InBuf, out signedData, item.SKBuf, item.Token, item.CertBuf, item.Password, item.UseOCSP_TSP,
					userID, item.AllowOtherCSK, item.IsCertReq, item.CadesSign, item.InteropMode);
				item.OutBuf = signedData;
			}
		}

		public static int CryptEncrypt(byte[] buffer, out byte[] crypt, byte[] serverCert, byte[] certBuffer, byte[] certSKeyBuffer, string certSKeyPwd)
		{
			crypt = null;
			return ErrLibraryNotLoaded;
		}

		/// <summary>Encrypts the buffer for the receiver's certificate with the sender's key (file or device).</summary>
		public static int CryptEncrypt(long userID, byte[] buffer, ref byte[] crypt, byte[] receiverCert, byte[] certBuffer, byte[] certSKeyBuffer, UADongleId token, string certSKeyPwd, bool p9 = default)
		{
			crypt = null;
			return ErrLibraryNotLoaded;
		}

		/// <summary>The same, in the form of the online publishing (OnlineManager) that takes the result by out and passes no ninth value.</summary>
		public static int CryptEncrypt(long userID, byte[] buffer, out byte[] crypt, byte[] receiverCert, byte[] certBuffer, byte[] certSKeyBuffer, UADongleId token, string certSKeyPwd)
		{
			crypt = null;
			return CryptEncrypt(userID, buffer, ref crypt, receiverCert, certBuffer, certSKeyBuffer, token, certSKeyPwd, false);
		}

		public static int CryptDecrypt(byte[] buffer, ref byte[] decrypted, byte[] certBuffer, byte[] certSKeyBuffer, string certSKeyPwd, byte[] senderCert)
		{
			decrypted = null;
			return ErrLibraryNotLoaded;
		}

		/// <summary>Decrypts the buffer with the user's key (file or device), the sender's certificate given.</summary>
		public static int CryptDecrypt(long userID, byte[] buffer, ref byte[] decrypted, byte[] certBuffer, byte[] certSKeyBuffer, UADongleId token, string certSKeyPwd, byte[] senderCert)
		{
			decrypted = null;
			return ErrLibraryNotLoaded;
		}

		/// <summary>Decrypts a CAdES block with the user's key (file or device); its content and the sender's public key come back.</summary>
		public static int CadesDecrypt(long userID, byte[] encryptedBlock, ref byte[] decContent, ref byte[] senderPublicKey, byte[] sKeyBuffer, UADongleId token, string sKeyPwd, byte[] selectedCert)
		{
			decContent = null;
			senderPublicKey = null;
			return ErrLibraryNotLoaded;
		}

		public static int CadesDecrypt(byte[] encryptedBlock, out byte[] decContent, out byte[] xades, byte[] sKeyBuffer, string sKeyPwd, byte[] selectedCert)
		{
			decContent = null;
			xades = null;
			return ErrLibraryNotLoaded;
		}

		public static int CadesCheckSign(byte[] data, out List<byte[]> certificates, out List<UATSInfo> timeStamps, out byte[] content)
		{
			certificates = new List<byte[]>();
			timeStamps = new List<UATSInfo>();
			content = null;
			return ErrLibraryNotLoaded;
		}

		/// <summary>The CAdES signature's check with its contents, time stamps and OCSP answers (the engine's; not loaded here).</summary>
		public static int CadesCheckSign(byte[] data, bool checkContent, ref List<byte[]> contents, ref UATSInfo mainTspInfo, ref List<UATSInfo> signTspInfos,
			ref List<UAOCSPCertInfo> ocspCertInfos, ref byte[] signerTsp)
		{
			return ErrLibraryNotLoaded;
		}

		/// <summary>The detached signatures merged with the data into one signature (the engine's; not loaded here).</summary>
		public static int MergeSignedData(byte[] data, List<byte[]> signs, bool detached, ref byte[] mergedSign)
		{
			return ErrLibraryNotLoaded;
		}

		/// <summary>The signers of a CAdES signature as the engine reads them (not loaded here).</summary>
		public static int CadesGetInfo(byte[] data, out UACadesInfo info)
		{
			info = null;
			return ErrLibraryNotLoaded;
		}

		public static int P7SFromCades(byte[] cades, out byte[] p7s, out List<byte[]> certs)
		{
			p7s = null;
			certs = new List<byte[]>();
			return ErrLibraryNotLoaded;
		}

		public static int SignCheckValid(byte[] buffer, out byte[] content, out byte[] signerCert, out int confirmDegree)
		{
			content = null;
			signerCert = null;
			confirmDegree = 0;
			return ErrLibraryNotLoaded;
		}

		/// <summary>The signed buffer's content and the signer's certificate (the check's confirmation degree left out).</summary>
		public static int SignCheckValid(byte[] buffer, ref byte[] content, ref byte[] signerCert)
		{
			return SignCheckValid(buffer, out content, out signerCert, out int _);
		}

		/// <summary>The content of a block under a time-stamp (the engine reads it).</summary>
		public static int Timestamp_RemoveP(byte[] buffer, out byte[] content)
		{
			content = null;
			return ErrLibraryNotLoaded;
		}

		/// <summary>The content of a transportable (encrypted for transport) block (the engine opens it).</summary>
		public static int SkipTransportable(byte[] buffer, ref byte[] content)
		{
			return ErrLibraryNotLoaded;
		}

		/// <summary>The kind of a buffer as Buffer_GetType reads it: 0.</summary>
		public static int Buffer_GetTypeEx(byte[] data, ref VALRERELBuffType type)
		{
			type = Buffer_GetType(data);
			return 0;
		}

		public static int SignCheckValidExt(byte[] fileBytes, byte[] signature, ref byte[] cert)
		{
			return ErrLibraryNotLoaded;
		}

		public static int UA1_GetTimestampInfo(byte[] timeStamp, out UATSInfo tsInfo)
		{
			tsInfo = null;
			return ErrLibraryNotLoaded;
		}

		/// <summary>
		/// Checks an X.509 certificate (DER or PEM) by its chain to the trusted root certificates (the machine's, the
		/// engine's own roots being absent): valid where the chain holds. 0 where the certificate could be read.
		/// </summary>
		public static int CertVerify(byte[] certBuffer, ref bool valid)
		{
			System.Security.Cryptography.X509Certificates.X509Certificate2 x509;
			if (!TryReadCert(certBuffer, out x509))
				return ErrBadCertificate;
			using (var chain = new System.Security.Cryptography.X509Certificates.X509Chain())
			{
				chain.ChainPolicy.RevocationMode = System.Security.Cryptography.X509Certificates.X509RevocationMode.NoCheck;
				valid = chain.Build(x509);
			}
			return 0;
		}

		/// <summary>
		/// The owner's and the issuer's details of an X.509 certificate (DER or PEM). Reading them needs no
		/// engine: the subject's and issuer's names and the extensions are read from the certificate.
		/// </summary>
		public static int UCL_Cert_GetStructB(byte[] cert, ref UACertInfo certInfo)
		{
			System.Security.Cryptography.X509Certificates.X509Certificate2 x509;
			if (!TryReadCert(cert, out x509))
				return ErrBadCertificate;
			Dictionary<string, string> subject = NameParts(x509.SubjectName);
			Dictionary<string, string> issuer = NameParts(x509.IssuerName);
			certInfo = new UACertInfo
			{
				Name = Part(subject, "CN"),
				Email = Part(subject, "E"),
				UnitName = Part(subject, "OU"),
				Title = Part(subject, "T"),
				DRFO = Code(Part(subject, "SERIALNUMBER"), "TINUA-"),
				EDRPOU = Code(Part(subject, "OID.2.5.4.97"), "NTRUA-"),
				GetDateBeg = x509.NotBefore,
				GetDateEnd = x509.NotAfter,
				Issuer = Part(issuer, "CN"),
				IssuerSN = Part(issuer, "SERIALNUMBER"),
				Serial = x509.SerialNumber,
				SN = x509.SerialNumber,
				subjectKeyIdentifier = SubjectKeyIdentifier(x509)
			};
			return 0;
		}

		/// <summary>The owner's details of an X.509 certificate in the short form (as UCL_Cert_GetStructB reads them).</summary>
		public static int UCL_Cert_GetExtStructB(byte[] cert, out UACertInfo certInfo)
		{
			certInfo = null;
			return UCL_Cert_GetStructB(cert, ref certInfo);
		}

		/// <summary>
		/// The extended details of an X.509 certificate: the organisation, the key's usage, the key identifiers.
		/// </summary>
		public static int UCL_Cert_GetExtStructB(byte[] cert, ref UAExtCertInfo certInfo)
		{
			System.Security.Cryptography.X509Certificates.X509Certificate2 x509;
			if (!TryReadCert(cert, out x509))
				return ErrBadCertificate;
			Dictionary<string, string> subject = NameParts(x509.SubjectName);
			Dictionary<string, string> issuer = NameParts(x509.IssuerName);
			certInfo = new UAExtCertInfo
			{
				Name = Part(subject, "CN"),
				Email = Part(subject, "E"),
				OrganizationName = Part(subject, "O"),
				OrganizationalUnitName = Part(subject, "OU"),
				Title = Part(subject, "T"),
				Surname = Part(subject, "SN"),
				GivenName = Part(subject, "G"),
				Obl = Part(subject, "S"),
				Rayon = Part(subject, "L"),
				Adres = Part(subject, "STREET"),
				PostalCode = Part(subject, "PostalCode"),
				Tel = Part(subject, "OID.2.5.4.20"),
				UserSerialNumber = Part(subject, "SERIALNUMBER"),
				DRFO = Code(Part(subject, "SERIALNUMBER"), "TINUA-"),
				EDRPOU = Code(Part(subject, "OID.2.5.4.97"), "NTRUA-"),
				iName = Part(issuer, "CN"),
				iOrganizationName = Part(issuer, "O"),
				issuerID = Part(issuer, "SERIALNUMBER"),
				iUserSerialNumber = Part(issuer, "SERIALNUMBER"),
				GetDateBeg = x509.NotBefore,
				GetDateEnd = x509.NotAfter,
				serialNumber = x509.SerialNumber,
				subjectKeyIdentifier = SubjectKeyIdentifier(x509)
			};
			foreach (System.Security.Cryptography.X509Certificates.X509Extension ext in x509.Extensions)
				if (ext is System.Security.Cryptography.X509Certificates.X509KeyUsageExtension)
					certInfo.KeyUsage = (int)((System.Security.Cryptography.X509Certificates.X509KeyUsageExtension)ext).KeyUsages;
				else if (ext.Oid.Value == "2.5.29.35" && ext.RawData.Length > 6)
					certInfo.authorityKeyIdentifier = BitConverter.ToString(ext.RawData, 6).Replace("-", string.Empty);
			return 0;
		}

		private static bool TryReadCert(byte[] cert, out System.Security.Cryptography.X509Certificates.X509Certificate2 x509)
		{
			x509 = null;
			if (cert == null || cert.Length == 0)
				return false;
			try
			{
				x509 = new System.Security.Cryptography.X509Certificates.X509Certificate2(cert);
				return true;
			}
			catch (System.Security.Cryptography.CryptographicException)
			{
				return false;
			}
		}

		/// <summary>
		/// The attributes of a name by their short keys (CN, O, OU, E, SERIALNUMBER; others as OID.n.n.n).
		/// </summary>
		private static Dictionary<string, string> NameParts(System.Security.Cryptography.X509Certificates.X500DistinguishedName name)
		{
			Dictionary<string, string> parts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string line in name.Decode(System.Security.Cryptography.X509Certificates.X500DistinguishedNameFlags.UseNewLines)
				.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = line.IndexOf('=');
				if (eq <= 0)
					continue;
				string key = line.Substring(0, eq).Trim();
				string value = line.Substring(eq + 1).Trim().Trim('"');
				switch (key.ToUpperInvariant())
				{
					case "OID.2.5.4.5": case "2.5.4.5": case "SERIALNUMBER": key = "SERIALNUMBER"; break;
					case "EMAIL": case "EMAILADDRESS": case "OID.1.2.840.113549.1.9.1": key = "E"; break;
					case "2.5.4.97": key = "OID.2.5.4.97"; break;
					case "2.5.4.20": key = "OID.2.5.4.20"; break;
					case "OID.2.5.4.4": case "2.5.4.4": case "SURNAME": key = "SN"; break;
					case "OID.2.5.4.42": case "2.5.4.42": case "GIVENNAME": case "GN": key = "G"; break;
					case "OID.2.5.4.9": case "2.5.4.9": key = "STREET"; break;
					case "OID.2.5.4.17": case "2.5.4.17": case "POSTALCODE": key = "PostalCode"; break;
				}
				parts[key] = value;
			}
			return parts;
		}

		private static string Part(Dictionary<string, string> parts, string key)
		{
			string value;
			return parts.TryGetValue(key, out value) ? value : string.Empty;
		}

		/// <summary>
		/// A tax number or a register code kept in a name with its prefix (TINUA-, NTRUA-): the code alone.
		/// </summary>
		private static string Code(string value, string prefix)
		{
			return value.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) ? value.Substring(prefix.Length) : string.Empty;
		}

		private static string SubjectKeyIdentifier(System.Security.Cryptography.X509Certificates.X509Certificate2 x509)
		{
			foreach (System.Security.Cryptography.X509Certificates.X509Extension ext in x509.Extensions)
				if (ext is System.Security.Cryptography.X509Certificates.X509SubjectKeyIdentifierExtension)
					return ((System.Security.Cryptography.X509Certificates.X509SubjectKeyIdentifierExtension)ext).SubjectKeyIdentifier;
			return string.Empty;
		}

		/// <summary>
		/// The certification centre that issued a certificate; 0: not known.
		/// </summary>
		public static int GetCertACSK(byte[] cert)
		{
			return 0;
		}

		public static int GetCertACSK(string issuerSerialNumber)
		{
			return 0;
		}

		public static int GetCryptInfo(byte[] buffer, out List<UACertInfo> certInfos)
		{
			certInfos = new List<UACertInfo>();
			return ErrLibraryNotLoaded;
		}

		public static int GetCryptCert(ref byte[] buffer, ref byte[] certBuffer)
		{
			return ErrLibraryNotLoaded;
		}

		public static int CheckSKMatchCert(byte[] sKey, byte[] cert)
		{
			return ErrLibraryNotLoaded;
		}

		/// <summary>Whether the key on the device matches the certificate (needs the engine).</summary>
		public static int CheckSKMatchCert(UADongleId token, byte[] cert, string sKeyPwd)
		{
			return ErrLibraryNotLoaded;
		}

		public static int CheckSKMatchCert(byte[] sKey, byte[] cert, string sKeyPwd)
		{
			return ErrLibraryNotLoaded;
		}

		public static int ChangeKeyPassword(string oldPwd, byte[] sKey, string newPwd, ref byte[] newSKey)
		{
			return ErrLibraryNotLoaded;
		}

		public static int GetCertIdByKey(byte[] key, string password, out string keyId1, out string keyId2)
		{
			keyId1 = null;
			keyId2 = null;
			return ErrLibraryNotLoaded;
		}

		public static int GetCertsFromPBContainer(byte[] container, ref byte[][] certs, bool p3)
		{
			return ErrLibraryNotLoaded;
		}

		public static int GetKeysFromPBContainer(byte[] container, string password, out byte[][] certs, out byte[][] keys)
		{
			certs = new byte[0][];
			keys = new byte[0][];
			return ErrLibraryNotLoaded;
		}

		public static int CreateSelfSignedCertificate(string subject, out byte[] sKeyNew, out byte[] certNew)
		{
			sKeyNew = null;
			certNew = null;
			return ErrLibraryNotLoaded;
		}

		public static int RequestCMP(long userID, string keyId, string cmpAddress, int cmpPort, out byte[] resultBody)
		{
			resultBody = null;
			return ErrLibraryNotLoaded;
		}

		public static int Dongles_EnumTokens(out UADonglesTokenInfo[] tokens)
		{
			tokens = new UADonglesTokenInfo[0];
			return ErrLibraryNotLoaded;
		}

		public static int Dongles_EnumTokenKeys(UADongleId dongleId, out UADonglesKeyInfo[] keys)
		{
			keys = new UADonglesKeyInfo[0];
			return ErrLibraryNotLoaded;
		}

		public static void Dongles_GetTokenInfo(UADongleId dongleId, out UADonglesTokenInfo info)
		{
			info = default(UADonglesTokenInfo);
		}

		public static int Dongles_ConnectKey(UADongleId dongleId, string password, out int connectHandle)
		{
			connectHandle = 0;
			return ErrLibraryNotLoaded;
		}

		public static void Dongles_DisconnectKey(int connectHandle)
		{
		}

		public static bool Dongles_UseConnectKey(UADongleId dongleId)
		{
			return false;
		}

		public static int Dongles_ChangePassword(UADongleId dongleId, string oldPwd, string newPwd)
		{
			return ErrLibraryNotLoaded;
		}

		public static int Dongles_InitSlot(UADongleId dongleId, string pwd, string userPassword)
		{
			return ErrLibraryNotLoaded;
		}

		public static void Dongles_DeleteKey(UADongleId dongleId, string pwd, string keyId)
		{
		}

		public static int Dongles_DeleteNamedKey(UADongleId dongleId, string devicePassword, string keyId)
		{
			return ErrLibraryNotLoaded;
		}

		public static bool Dongles_NamedKeyExists(UADongleId dongleId, string subjectKeyIdentifier)
		{
			return false;
		}

		public static string Dongles_Pass(UADongleId dongleId, string namedTokenUser, string namedTokenPass)
		{
			return string.IsNullOrEmpty(namedTokenUser) ? namedTokenPass : namedTokenUser + ":" + namedTokenPass;
		}

		/// <summary>
		/// The password of a token as the library takes it: with named keys, the key's password joined to the token's
		/// PIN (as the three-argument form joins user and password); else the PIN alone.
		/// </summary>
		public static string Dongles_Pass(bool useNamedKeys, string namedTokenUser, string namedTokenPass, string tokenPin)
		{
			return useNamedKeys ? Dongles_Pass(default(UADongleId), string.IsNullOrEmpty(namedTokenUser) ? tokenPin : namedTokenUser, namedTokenPass) : tokenPin;
		}

		public static DongleType Dongles_GetType(UADonglesTokenInfo token)
		{
			return DongleType.Arbitrary;
		}
			public static int CreateSimpleCertRequest(int importType, UAReqInfo regInfo, string namedTokenUser, string namedTokenPswd, string pswd, UADongleId token, out byte[] requestP10Buff, out string cert1Id, out byte[] requestP10Buff2, out string cert2Id, bool p11, bool p12)
		{
			requestP10Buff = null;
			cert1Id = null;
			requestP10Buff2 = null;
			cert2Id = null;
			return ErrLibraryNotLoaded;
		}

		public static int CreateSimpleCertRequest(int importType, UAReqInfo regInfo, string pswd, out byte[] sKeyBuff, out byte[] requestP10Buff, out string cert1Id, out byte[] requestP10Buff2, out string cert2Id, bool p9, bool p10)
		{
			sKeyBuff = null;
			requestP10Buff = null;
			cert1Id = null;
			requestP10Buff2 = null;
			cert2Id = null;
			return ErrLibraryNotLoaded;
		}

		public static int CreateSimpleCertRequestDepository(long userID, string edrpou, bool p3, int importType, UAReqInfo regInfo, string pswd, out byte[] requestP10Buff, out string cert1Id, out byte[] requestP10Buff2, out string cert2Id, bool EsealCert, bool Version1Cert, ref string keyId, bool certReissue, ZvitInterface.Cert.CertCounts certCounts, List<string> selectedCertDrfos, List<string> selectedCertSerials)
		{
			requestP10Buff = null;
			cert1Id = null;
			requestP10Buff2 = null;
			cert2Id = null;
			return ErrLibraryNotLoaded;
		}

		public static int CreateNewApiCertRequestDepository(byte[] reqSignedCMS, byte[] reqSignedCMS2, ZDocumentImplData docData, long userID, bool isCurrFirmJur, byte[] reqDocPdfSigned, out string reqPck)
		{
			reqPck = null;
			return ErrLibraryNotLoaded;
		}
	}
}
