using System;

namespace ZvitInterface
{
	public interface IZStream
	{
		byte[] GetCommonTypesXsdBuff();
		System.IO.Stream GetFileStream(string dir, string dataFileName);
		byte[] GetFormBXBRLBuff(string charCode);
		byte[] GetFormXsdBuff(string formCharCode);
		byte[] GetZvitTypesXmlBuff();
		/// <summary>The form's map of statistics reports to its fields (report/sreport nodes, as the IFRS register reads it); null where the form has none.</summary>
		byte[] GetSFXBRLBuff(string charCode);
	}
}
