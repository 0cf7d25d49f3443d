using System;

namespace ZvitInterface
{
	/// <summary>A state of a VAT document that its register lists (VATDocInfoItem.States).</summary>
	public enum VATDocStt
	{
		VATDocStt_Unsended,
		VATDocStt_Signed,
		WaitSign,
		WaitSend,
		dst_pst_signed,
		dst_sended,
	}
}
