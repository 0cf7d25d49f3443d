using System;

namespace ZvitInterface
{
	public interface IZTPDocument
	{
		/// <summary>The lookup's settings (the most rows a field's lookup reads).</summary>
		ZTPType ZTPType { get; }
		System.Collections.Generic.Dictionary<string, string> GetSectionFieldsDictionary(string p1);
		System.Collections.Generic.List<string> FindByDocRekName(string value, out int err, out System.Type type);
		(System.Collections.Generic.List<string> ztp_value, int RowNum, System.Type TypeField) FindByDocRekNameNoHEAD(string value, ref int rowNum, ref System.Type typeField);
		/// <summary>The form's field named by a column of an exchange file (its export name); the name is the second item.</summary>
		(bool found, string name) FindByExpRekName(string expName, ref string name);
	}
}
