/*
 * Connects a key device by password and gives its slot; disconnects by a connection handle.
 */
using System;

namespace ZvitInterface.UniCrypt
{
	public interface IUniCryptSrvTokens
	{
		int Dongles_ConnectKey(ZvitInterface.UniCrypt.UADongleId id, string password, out int slotID);
		void Dongles_DisconnectKey(int connectHandle);
	}
}
