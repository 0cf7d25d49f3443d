using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class UAExtCertInfo
	{
		public bool HasValue;
		public bool IsKeyOnSmartId;
		public int isQualified;
		public int KeyUsage;
		public int Type;
		public int ExtKeyUsage;
		public int isKeyInDevice;
		public int hasLimitValue;
		public object Name;
		public object Surname;
		public object GivenName;
		public object Title;
		public string subjectKeyIdentifier;
		public string Rayon;
		public string EDDRU;
		public string DRFO;
	}
}
