using System.IO;
using System.Xml.Serialization;

namespace ZvitInterface
{
	/// <summary>
	/// The text form (XML) of a licence offer, as the support service hands it and the client keeps it.
	/// </summary>
	public static class WebSupportActionHelper
	{
		private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(LicenseActionParams));

		public static string GetActionText(LicenseActionParams actionParams)
		{
			using (StringWriter writer = new StringWriter())
			{
				Serializer.Serialize(writer, actionParams);
				return writer.ToString();
			}
		}

		/// <summary>The offer the text holds; null when the text is empty or not an offer.</summary>
		public static LicenseActionParams GetActionParams(string actionText)
		{
			if (string.IsNullOrEmpty(actionText))
				return null;
			try
			{
				using (StringReader reader = new StringReader(actionText))
					return (LicenseActionParams)Serializer.Deserialize(reader);
			}
			catch (System.InvalidOperationException)
			{
				return null;
			}
		}
	}
}
