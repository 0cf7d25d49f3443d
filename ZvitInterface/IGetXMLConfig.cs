/*
 * Declares one call returning a string of XML from a single untyped argument.
 */
using System;

namespace ZvitInterface
{
	public interface IGetXMLConfig
	{
		string GetXML(object adm);
	}
}
