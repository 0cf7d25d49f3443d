/*
 * Asks whether a Smart ID connection works; htmlDoc is passed by ref.
 */
using System;

namespace ZvitInterface.UniCrypt
{
	public interface IUniCryptSrvReq
	{
		bool CheckSmartIdConnection(object userID, ref string htmlDoc, int p3, ZvitInterface.UserProxyDesc pxyDesc);
	}
}
