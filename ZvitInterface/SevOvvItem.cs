using System;

namespace ZvitInterface
{
	/// <summary>
	/// What a received electronic-interaction (SEVOVV) message says of itself, as the answer to it is filled from it
	/// (ISevOvv.GetSevOvvData; UCDoc's and the SEVOVV register's answers): the purpose's code (the HBPURPDOC book's
	/// REFPURPTYPECODE), the sender's registration number and date, the message's id and the id it refers to, the
	/// sender's EDRPOU and name (the answer's receiver).
	/// </summary>
	[Serializable]
	public class SevOvvItem
	{
		public int PurposeType { get; set; }

		public string SenderRN { get; set; }

		public DateTime? SenderRegDate { get; set; }

		public string MsgID { get; set; }

		public string RefIDNumber { get; set; }

		public string SenderEdrpou { get; set; }

		public string SenderName { get; set; }
	}
}
