using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics.AutomaticProcessing.Services
{
	/// <summary>The invoices' sending to the partners (NaklManagerShared.SendNaklAction: the container with the tax office's receipts, by mail).</summary>
	public class SrvSendNaklToPartner : ISrvSendNaklToPartner
	{
		public SendProto Send(List<NaklMainTableItem> cards, long firmCode, long idUser, bool useOCSP_TSP, bool useGovTSP, bool printDocRek,
			bool isLocal, bool isUnifiedAutoProc, bool isLocalAutoProc, List<SendingKey> keys)
		{
			NaklMainTableList list = new NaklMainTableList();
			list.AddRange(cards);
			return new NaklManagerShared(GetCtx(firmCode, idUser, useOCSP_TSP, useGovTSP, printDocRek, isUnifiedAutoProc, keys))
				.SendNaklAction(list, true, false, true, true, false);
		}

		/// <summary>The firm's detached context for the call, holding the keys handed with it.</summary>
		internal static Ctx GetCtx(long firmCode, long idUser, bool useOCSP_TSP, bool useGovTSP, bool printDocRek, bool isUnifiedAutoProc, List<SendingKey> keys)
		{
			CtxDetached ctx = CtxDetached.GetInstance(firmCode, idUser, useOCSP_TSP, useGovTSP, printDocRek, null);
			ctx.IsUnifiedAutoProc = isUnifiedAutoProc;
			if (keys != null)
				ctx.KeysCache.Put(keys.ConvertAll(k => new CertSk(k.Serial, k.Appointment, k.SkBody, k.SkPwd) { Token = k.Token, CertCode = k.Code }));
			return ctx;
		}
	}
}
