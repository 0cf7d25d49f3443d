using System;

namespace ZvitInterface
{
	public interface IEvalByUCGS
	{
		System.Data.DataTable GetCustDeclDS(object param);
		System.Data.DataSet GetQrysDS(object filter, System.Guid prgsId, ref System.Data.DataTable dtSum);
		System.Data.DataTable UpdateCD(System.Data.DataTable dt);
	}
}
