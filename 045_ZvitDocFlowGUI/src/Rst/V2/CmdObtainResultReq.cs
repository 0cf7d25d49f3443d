namespace ZvitDocFlowGUI.Rst.V2
{
	/// <summary>
	/// The PRRO fiscal server's request of the result of an earlier request, by its id.
	/// </summary>
	public class CmdObtainResultReq
	{
		public string Command { get; set; } = "ObtainResult";
		public string Edrpou { get; set; }
		public string Drfo { get; set; }
		public string RequestId { get; set; }
	}
}
