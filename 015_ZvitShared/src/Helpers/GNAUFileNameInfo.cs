namespace ZvitShared.Helpers
{
	/// <summary>What the name of a tax office's file tells (GNAUFileNameParser): the sender's code and the form's character code.</summary>
	public class GNAUFileNameInfo
	{
		public string EDRPOU { get; set; }

		public string CharCode { get; set; }
	}
}
