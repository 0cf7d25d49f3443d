using System;

namespace ZvitInterface.ETtn
{
	/// <summary>
	/// The answer of the e-waybill exchange to a sent document or appendix: whether it went, the exchange's
	/// message, its receipt (JSON) and the next state of the document flow it names.
	/// </summary>
	[Serializable]
	public class ETtnSendResultBase
	{
		public bool Result { get; set; }

		public string Message { get; set; }

		public string KvtJson { get; set; }

		public DocFlowStt NextFlowStt { get; set; }
	}
}
