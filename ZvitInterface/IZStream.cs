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
	}
}
