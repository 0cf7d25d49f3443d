/*
 * Contract for reading and saving a firm's document-flow parameters: exchange mode, limit tables,
 * limits and settings per route, status names, reference values and a card's RI status. Only the
 * signatures are declared here; the behaviour belongs to its implementers.
 */
using System;

namespace ZvitInterface.DocFlow
{
	public interface IDFDocParams
	{
		/// <summary>
		/// Both results come back through the ref parameters, so the caller must assign both before
		/// the call, as the language requires.
		/// </summary>
		void GetFirstXchgCode(object firmCode, ZvitInterface.SDoc dnNakl, object incoming, ref ZvitInterface.DocFlow.DFXchgCode firstXchgCode, ref ZvitInterface.DocFlow.NNXchgMode nnXchgMode);
		object GetLimitTable(object currentFirm, ZvitInterface.DocFlow.NNXchgMode xchgMode);
		System.Collections.Generic.Dictionary<ZvitInterface.RTFDoc.RTFDocRoute, ZvitInterface.DocFlow.DFLimitXhgCodesSDocs> GetLimits(long idOrg);
		System.Collections.Generic.Dictionary<ZvitInterface.RTFDoc.RTFDocRoute, ZvitInterface.DocFlow.DFSettSDoc> GetDFSett(long idOrg);
		ZvitInterface.DocFlow.NNXchgMode GetNNXchgMode(object currentFirm);
		System.Collections.Generic.Dictionary<int, string> GetRIStatusNames();
		System.Collections.Generic.Dictionary<int, string> GetSprValues(string sprName, long? idOrg);
		ZvitInterface.DocFlow.RIStatus GetDocRiStatus(long cardCode);
		void SaveLimitTable(object currentFirm, object p2);
		void SaveNNXchgMode(object currentFirm, ZvitInterface.DocFlow.NNXchgMode xchgMode);
	}
}
