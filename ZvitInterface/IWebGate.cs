/*
 * Declares a connection check that returns a bool and text through out htmlDoc, an option setup,
 * and a Send of a byte message to a web service address.
 */
using System;

namespace ZvitInterface
{
	public interface IWebGate
	{
		bool CheckConnection(object userID, out string htmlDoc, int p3, string wEBSERVICEADDR, ZvitInterface.UserProxyDesc pxyDesc);
		void InitWebGageSpecOption();
		void Send(object userID, object wEBSERVICEADDR, string fileName, string remMail, byte[] message);
	}
}
