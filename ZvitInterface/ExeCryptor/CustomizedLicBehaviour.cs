using System;
using MELVILIA.Config;

namespace ZvitInterface.ExeCryptor
{
	/// <summary>
	/// The licence's view of a document action: the subsystem a document falls under (business messages under the
	/// document flow, tax invoices and excise documents under theirs, as the editors' export picks it) and the
	/// licence check of the action on the document's period (IProtect.CanProcessDocDate, which stays in force).
	/// </summary>
	public static class CustomizedLicBehaviour
	{
		/// <summary>The subsystem whose licence the action on a document of the form needs; the caller's otherwise.</summary>
		public static SubSystems GetSubsystemForDoc(DocActions action, SubSystems subSys, long formCode)
		{
			if (formCode <= 0)
				return subSys;
			if (ObjHelper.GetReps.GetFormPart(formCode) == (int)AccountingPart.BUSINESSMESSAGES)
				return SubSystems.DocFlow;
			if (NaklFunction.IsNaklForm(formCode))
				return SubSystems.DocFlowNakl;
			if (NaklFunction.IsExciseForm(formCode))
				return SubSystems.DocFlowExcise;
			return subSys;
		}

		/// <summary>Whether the licence lets the action go on a document of the form and period (the licence check's answer).</summary>
		public static KeyChkResult CanOperate(DocActions action, SubSystems subSys, long firm, DateTime perDate, EPeriodType perType, string charCode, bool isNetRealization, bool interopMode)
		{
			return MELVILIAEnvironment.GetObject<IProtect>().CanProcessDocDate(firm, charCode, perDate, (int)perType, isNetRealization, subSys, interopMode);
		}
	}
}
