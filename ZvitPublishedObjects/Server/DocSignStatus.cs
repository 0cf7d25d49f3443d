using System;
using System.IO;
using System.Xml.Serialization;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The signatures' check (OCSP, CRL) of a key type (the settings window's signing page), published for IDocSignStatus: kept in the
	/// server's config/SignCheckParams&lt;key type&gt;.xml as the users' password policy is kept in config/SecureParams.xml; neither check
	/// until it is first set.
	/// </summary>
	public class DocSignStatus : MarshalByRefObject, IDocSignStatus
	{
		private static string ParamsFile(int keyType)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "SignCheckParams" + keyType + ".xml");
		}

		public void LoadChkParams(int sighKeyType, out SignCheckParams par)
		{
			string path = ParamsFile(sighKeyType);
			if (!File.Exists(path))
			{
				par = new SignCheckParams();
				return;
			}
			using (FileStream fs = File.OpenRead(path))
				par = (SignCheckParams)new XmlSerializer(typeof(SignCheckParams)).Deserialize(fs);
		}

		public void SaveChkParams(int p1, SignCheckParams par)
		{
			string path = ParamsFile(p1);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (FileStream fs = File.Create(path))
				new XmlSerializer(typeof(SignCheckParams)).Serialize(fs, par);
		}
	}
}
