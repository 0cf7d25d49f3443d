/*
 * Declares a getter and setter for SignSecureParams.
 */
using System;

namespace ZvitInterface
{
	public interface ISignSecure
	{
		ZvitInterface.SignSecureParams GetParams();
		void SetParams(ZvitInterface.SignSecureParams param);
	}
}
