using ZvitInterface;

namespace ZvitShared.AutomaticProcessing.Processors
{
	/// <summary>A document a job of the automatic processing wrote or changed (its card), for the journal's export.</summary>
	public class MailRcvModifiedItem : IMailRcvModifiedItem
	{
		public MailRcvModifiedItem(long cardCode)
		{
			CardCode = cardCode;
		}

		public long CardCode { get; set; }
		public bool IsNew { get; set; }
		public string DocName { get; set; }
		public string CharCode { get; set; }
	}
}
