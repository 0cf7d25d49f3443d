using System;
using System.IO;
using System.Xml.Serialization;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The signing keys' password policy (the settings window's signing security page), published for ISignSecure: kept in the
	/// server's config/SignSecureParams.xml as the users' policy is kept in config/SecureParams.xml; the defaults until it is first set.
	/// </summary>
	public class SignSecure : MarshalByRefObject, ISignSecure
	{
		private static string ParamsFile()
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "SignSecureParams.xml");
		}

		public SignSecureParams GetParams()
		{
			string path = ParamsFile();
			if (!File.Exists(path))
				return new SignSecureParams();
			using (FileStream fs = File.OpenRead(path))
				return (SignSecureParams)new XmlSerializer(typeof(SignSecureParams)).Deserialize(fs);
		}

		public void SetParams(SignSecureParams param)
		{
			string path = ParamsFile();
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (FileStream fs = File.Create(path))
				new XmlSerializer(typeof(SignSecureParams)).Serialize(fs, param);
		}
	}
}
