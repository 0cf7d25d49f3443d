using System;
using System.IO;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The XML configurations the server hands out, published for IGetXMLConfig: the text of the server's config/&lt;kind&gt;.xml
	/// (adm: the modules of the roles' subsystems tree); a kind with no file gives an empty module list.
	/// </summary>
	public class GetXMLConfig : MarshalByRefObject, IGetXMLConfig
	{
		public string GetXML(object adm)
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", adm + ".xml");
			return File.Exists(path) ? File.ReadAllText(path) : "<menu_items/>";
		}
	}
}
