using System;

namespace ZvitInterface
{
	public interface IZTPDocument
	{
		System.Collections.Generic.Dictionary<string, string> GetSectionFieldsDictionary(string p1);
		System.Collections.Generic.List<string> FindByDocRekName(string value, out int err, out System.Type type);
		(System.Collections.Generic.List<string> ztp_value, int RowNum, System.Type TypeField) FindByDocRekNameNoHEAD(string value, ref int rowNum, ref System.Type typeField);
	}
}
