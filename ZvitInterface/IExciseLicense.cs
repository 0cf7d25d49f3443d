using System;

namespace ZvitInterface
{
	public interface IExciseLicense
	{
		void SetPaymentReqProcessed(object cardCode);
	}
}
