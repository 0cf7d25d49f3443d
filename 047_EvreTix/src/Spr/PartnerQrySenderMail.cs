using System;
using System.Linq;
using ZvitData;
using ZvitInterface;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;

namespace EvreTix.Spr
{
    /// <summary>
    /// Sends a query to the central reference book (the partners' or the organisation's history) by mail when the
    /// network exchange cannot: the built block goes as an attachment to the firm's service address (FIRMSERVICE in
    /// the address book) through the firm's outgoing mail server.
    /// </summary>
    public static class PartnerQrySenderMail
    {
        /// <summary>sent: the mail server took the letter; message: the sent letter's id, or why it did not go.</summary>
        public static void Send(Ctx ctx, byte[] block, out bool sent, out string message)
        {
            sent = false;
            message = string.Empty;
            IZMail mail = ObjHelper.GetIMail;
            MailAddrBookDS.ADDRBOOKRow addr = mail.GetAddrListByType(MailAddrType.FIRMSERVICE, ctx.FirmCode).FirstOrDefault();
            if (addr == null || addr.IsRCVEMAILNull() || string.IsNullOrEmpty(addr.RCVEMAIL))
            {
                message = "Не знайдено адресу сервісу для надсилання запиту поштою.";
                return;
            }
            string fileName = "PTNQRY" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".BIN";
            ExchangeMsgWay way = ExchangeMsgWay.emwInternet;
            using (SendContext sendContext = new SendContext(ctx))
            using (Mailer mailer = new Mailer(ctx))
            {
                sent = mailer.SendBlockByMail(sendContext, mail, SpecOpUse.Default, fileName, addr.RCVEMAIL,
                    addr.IsWEBSERVICENull() ? (short)1 : addr.WEBSERVICE, block, ObjHelper.GetGlobalConfig.UseDirectConnection,
                    addr.IsWEBSERVICEADDRNull() ? null : addr.WEBSERVICEADDR, ref message, ref way);
            }
        }
    }
}
