using System;
using MELVILIA.Config;
using ZvitInterface.ETtn;
using ZvitShared.Helpers;

namespace ZvitShared.ETtn
{
	/// <summary>
	/// The receiving of the e-waybills addressed to the firm from the central database: the server's e-waybill
	/// service takes the signed identification and query, loads what came, and the host's view is refreshed.
	/// </summary>
	public class ETtnReceiver
	{
		private readonly Ctx ctx;
		private readonly long firm;
		private readonly string firmEdrpou;
		private readonly long userID;

		public ETtnReceiver(Ctx ctx, long firm, string firmEdrpou, long userID)
		{
			this.ctx = ctx;
			this.firm = firm;
			this.firmEdrpou = firmEdrpou;
			this.userID = userID;
		}

		/// <summary>Receives under the signed identification and query; an answer that failed throws its message.</summary>
		public ETtnSendResultBase Receive(byte[] signedId, byte[] signedHeader)
		{
			var ett = MELVILIAEnvironment.GetObject<IETtn>();
			ctx?.ShowStatusProgress("Отримання е-ТТН " + firmEdrpou);
			try {
				var res = ett.ReceiveDocs(firm, userID, signedId, signedHeader);
				if (res != null && !res.Result) {
					throw new InvalidOperationException(res.Message);
				}
				return res;
			} finally {
				ctx?.HideStatusProgress();
				ctx?.RefreshView(false);
			}
		}
	}
}
