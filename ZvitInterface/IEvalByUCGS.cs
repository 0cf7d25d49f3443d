/*
 * Declares queries taking EvalRstParams and a table update. GetQrysDS also hands a sum table back
 * by ref.
 */
using System;

namespace ZvitInterface
{
	public interface IEvalByUCGS
	{
		System.Data.DataTable GetCustDeclDS(ZvitInterface.EvalRstParams param);
		System.Data.DataSet GetQrysDS(ZvitInterface.EvalRstParams filter, System.Guid prgsId, ref System.Data.DataTable dtSum);
		System.Data.DataTable UpdateCD(System.Data.DataTable dt);
	}
}
