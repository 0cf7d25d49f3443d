using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class UAExtCertInfo
	{
		public string DRFO;
		public string EDDRU;
		public string EDRPOU;
		public int ExtKeyUsage;
		public object GivenName;
		public bool HasValue;
		public bool IsKeyOnSmartId;
		public int KeyUsage;
		public object Name;
		public string Rayon;
		public object Surname;
		public object Title;
		public int Type;
		public int hasLimitValue;
		public int isKeyInDevice;
		public int isQualified;
		public string subjectKeyIdentifier;
	}
}
