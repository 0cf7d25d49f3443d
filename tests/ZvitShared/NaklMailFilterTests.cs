using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitShared.MailFiltering;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    [Collection("CurrentConfig")]
    public class NaklMailFilterTests
    {
        /// <summary>
        /// The tax office's final receipt on the firm's tax invoice goes through the incoming mail chain to the
        /// invoice it answers: it is journaled on the invoice's card and the registration it tells is kept with it.
        /// </summary>
        [Fact]
        public void TaxOfficeReceiptIsFilteredToItsInvoice()
        {
            // The tax office's name of the invoice's file: office, sender's code, form J1201010, the rest.
            const string fileName = "2650" + "0012345678" + "J1201010" + "1" + "00" + "0000001" + "1" + "12" + "2026" + "2650" + ".XML";
            // The journal's saving gives the rows their codes.
            var reps = new ServerCalls(typeof(IReps), (name, args) =>
            {
                if (name != "SaveCardJournal")
                    return null;
                foreach (DocJournalDS.CARDJOURNALOPERRow row in (DocJournalDS.CARDJOURNALOPERDataTable)args[0])
                    row.CODE = 100;
                return args[0];
            });
            var nakl = new ServerCalls(typeof(INakl), (name, args) => null);
            var rtfs = new ServerCalls(typeof(IRTFs), (name, args) =>
                name == "GetPrimaryDocCardCodeFromJrnByFileName" && (string)args[0] == fileName ? (object)22L : null);
            var server = new ServerObjects();
            server.Objects[typeof(IReps)] = reps;
            server.Objects[typeof(INakl)] = nakl;
            server.Objects[typeof(IRTFs)] = rtfs;
            foreach (Type other in new[] { typeof(IGlobalConfig), typeof(global::ZvitDocFlowInterface.Rst.IDFDocs), typeof(IDocCryptCert) })
                server.Objects[other] = new ServerCalls(other, (name, args) => null);
            // The licence's subsystems the corporate filter reads at its start: none.
            foreach (Type lic in new[] { typeof(IGovQry), typeof(global::ZvitInterface.ExeCryptor.IProtect) })
                server.Objects[lic] = new ServerCalls(lic, (name, args) => new List<int>());
            var answers = new ServerCalls(typeof(IMailAnswTransport), (name, args) => name == "get_SignCertList" ? new List<global::ZvitInterface.UniCrypt.UAExtCertInfo>() : null);
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                var filters = new IncomingMailFilters(null);
                filters.Init(new AutoProcCtx { FirmCode = 3, FirmEDRPOU = "12345678", FirmName = "Фірма", UserLogin = "Admin",
                    BundledOrgCodes = new List<long> { 3 }, ChildOrgCodes = new List<long>() });
                var header = new MailHeader(false, false)
                {
                    { MailHeader.HeaderKeys.FileName, fileName },
                    { MailHeader.HeaderKeys.HdrFName, fileName },
                    { MailHeader.HeaderKeys.HdrFinFlag, "1" },
                    { MailHeader.HeaderKeys.HdrSndDate, "20261210093000" },
                    { MailHeader.HeaderKeys.HdrKvtDateType, "WIN" },
                };
                byte[] body = Encoding.GetEncoding(1251).GetBytes(
                    "КВИТАНЦІЯ. Податкову накладну зареєстровано в ЄРПН 10.12.2026 09:31:15, реєстраційний номер 9123456789");
                var protocol = new ServerCalls(typeof(IMailReceivePrt), (name, args) => null);

                long result = filters.ProcessMessage(null, fileName, default(ExchangeMsgWay), header, body, body,
                    (IMailReceivePrt)protocol.GetTransparentProxy(), (IMailAnswTransport)answers.GetTransparentProxy(), null);

                Assert.Equal(0, result);
                Assert.Contains(reps.Calls, call => call.StartsWith("SaveCardJournal("));
                Assert.Contains(nakl.Calls, call => call.StartsWith("SetDPARegInfo(J1201010,22,") && call.EndsWith(",9123456789)"));
                Assert.Contains("SetNaklSendStatus(22,,essDPAKvt)", nakl.Calls);
            }
            finally
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }
        }
    }
}
