using System;

namespace MELVILIA.Config
{
	/// <summary>
	/// The licensed uses besides the modules: export of documents, certificates, files; the licence check takes them
	/// with the status flags of ResourceStatus (DocManager: "MELVILIA.Config.ResourceType.DocExport |
	/// ResourceStatus.OverDoc | ResourceStatus.PersonFiz").
	/// </summary>
	[Flags]
	public enum ResourceType
	{
		DocExport = 1,
		Certificate = 2,
		File = 4,
	}
}
