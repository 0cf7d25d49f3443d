using ZvitInterface.RTFDoc;

namespace ZvitShared.AutomaticProcessing.Processors
{
	/// <summary>A thread of the sending to the counterparties with its share of the documents.</summary>
	public class ProcSendContractorThrParam : ProcSendThrParamBase
	{
		public PrimaryDocInfoList Docs;
	}
}
