using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>A special kind of primary document (RDCARD SDOCTYPE).</summary>
	public enum SpecDocType
	{
		Invoice_Nakl,
		ReturnInvoice_Nakl,
	}
}
