using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public struct UAExtCertInfo
	{
		public string Adres;
		public string authorityKeyIdentifier;
		public string DRFO;
		public string EDDRU;
		public string EDRPOU;
		public string Email;
		public int ExtKeyUsage;
		public System.DateTime GetDateBeg;
		public System.DateTime GetDateEnd;
		public string GivenName;
		public string iAdres;
		public string iName;
		public string iObl;
		public string iOrganizationalUnitName;
		public string iOrganizationName;
		public string iRayon;
		/// <summary>The issuer's serial number (its SERIALNUMBER), by which UniCryptWrapper.GetCertACSK tells the centre.</summary>
		public string iUserSerialNumber;
		public bool IsKeyOnSmartId;
		public string issuerID;
		public int KeyUsage;
		public string Name;
		public string Obl;
		public string OrganizationalUnitName;
		public string OrganizationName;
		public string PostalCode;
		public string Rayon;
		public string Surname;
		public string Tel;
		public string Title;
		public int Type;
		public string UserSerialNumber;
		public int hasLimitValue;
		public int isKeyInDevice;
		public int isQualified;
		public string issuer;
		public string serialNumber;
		public string subjectKeyIdentifier;
		/// <summary>The algorithm of the public key.</summary>
		public TenPublicKeyAlgorithm pkAlg;
		/// <summary>The qualifier of the owner's name.</summary>
		public string Qualifier;
		/// <summary>Where the centre's full and partial lists of revoked certificates are published.</summary>
		public string CRLDistributionPoints;
		public string CRLDeltaDistributionPoints;
		/// <summary>A qualified certificate's limit of financial operations: amount times ten to the exponent, in the currency.</summary>
		public string currencyCode;
		public long amount;
		public int exponent;

		/// <summary>The certificate's serial number (serialNumber) under the name the certificate requests read.</summary>
		public string SN => serialNumber;
	}
}
