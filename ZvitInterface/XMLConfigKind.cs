using System;

namespace ZvitInterface
{
	/// <summary>Which XML configuration the server hands out (GetXML).</summary>
	public enum XMLConfigKind
	{
		Classic,
		ModernView,
		PackageMode,
		adm,
		admPVC,
	}
}
