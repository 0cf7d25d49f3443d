using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ZvitInterface
{
	[Serializable]
	public class ZOrgImpItem
	{
		public string pImpFilesOrgDept;
		public string pImpFilesOrgEDRPOU;
		public string pImpFilesOrgName;
		public bool pImpOrgAlreadyExist;
		public System.Collections.Generic.List<string> ErrorList = new System.Collections.Generic.List<string>();

		/// <summary>
		/// Reads an organisation import file before it is sent: isOld when its root is one ORG element (as ExportOrg
		/// writes it), isNew when the root holds ORG elements; the keys of orgData are filled with the values of the
		/// same-named elements of the first ORG. An XmlException when the body is not XML.
		/// </summary>
		public static void PreloadOrgDataList(Dictionary<string, string> orgData, byte[] fileBody, out bool isOld, out bool isNew)
		{
			XmlDocument doc = new XmlDocument();
			using (MemoryStream ms = new MemoryStream(fileBody))
				doc.Load(ms);
			XmlElement root = doc.DocumentElement;
			isOld = root != null && root.Name == "ORG";
			XmlElement org = isOld ? root : (root == null ? null : root.SelectSingleNode("ORG") as XmlElement);
			isNew = !isOld && org != null;
			if (org == null)
				return;
			foreach (string key in new List<string>(orgData.Keys))
			{
				XmlNode node = org.SelectSingleNode(key);
				if (node != null)
					orgData[key] = node.InnerText;
			}
		}
	}
}
