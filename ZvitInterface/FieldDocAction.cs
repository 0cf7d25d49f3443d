using System;

namespace ZvitInterface
{
	/// <summary>What printing does with a field of the document (PropertyInfoPrintAction).</summary>
	public enum FieldDocAction
	{
		DoNothing,
		Cear,
		Accept,
		Disabled,
	}
}
