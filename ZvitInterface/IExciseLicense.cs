/*
 * Declares one register query by a parameter object and two updates keyed by a card code.
 */
using System;

namespace ZvitInterface
{
	public interface IExciseLicense
	{
		System.Data.DataSet GetRstDS(ZvitInterface.ExciseLicenseRstParams rp);
		void SaveRegNumber(long cardCode, object p2, string empty);
		void SetPaymentReqProcessed(object cardCode);
	}
}
