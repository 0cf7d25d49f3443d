using System;
using System.Collections.Generic;
using System.Data;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.AutomaticProcessing.Processors;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    [Collection("CurrentConfig")]
    public class PrimarySendToContProcItemTests
    {
        // A firm of its own: the detached contexts of the automatic processing are kept for the process.
        private class KeyedCtx : AutoProcCtx
        {
            public override SharedKeysCache KeysCache { get; } = new SharedKeysCache();
        }

        private static PrimaryDocInfo Doc(long code, string edrpou, DocSendStt stt, DateTime? date = null)
        {
            return new PrimaryDocInfo { Code = code, Edrpou = edrpou, SendStt = stt, DocDate = date ?? new DateTime(2026, 11, 3), DocName = "Рахунок", DocNum = code.ToString(), DocPtnName = "ТОВ Партнер" };
        }

        /// <summary>
        /// A pass over the firm's primary documents: the signed one is dropped before the sending, the one whose partner
        /// has no tax number fails the partner check, the one with no date fails the state check (all noted as left
        /// out, kind 2); the other two go to the sender: the one the server then holds as waiting for delivery is
        /// logged as sent, the other as not sent with the sender's reason.
        /// </summary>
        [Fact]
        public void PassSendsTheDocumentsThatPassAndLogsTheRest()
        {
            var server = new ServerObjects();
            var rtfs = new ServerCalls(typeof(IRTFs), (name, args) =>
            {
                switch (name)
                {
                    case "GetDocsForAutoProc":
                        var list = new PrimaryDocInfoList { Doc(11, "12345678", DocSendStt.NotSend), Doc(12, "23456789", DocSendStt.NotSend),
                            Doc(13, "", DocSendStt.NotSend), Doc(14, "34567890", DocSendStt.Signed), Doc(15, "45678901", DocSendStt.NotSend, DateTime.MinValue) };
                        list.AllDocsCount = list.Count;
                        return list;
                    case "GetAutoprocThrdCnt": return 1;
                    case "GetDocumentsWithUncompletedAnswers": return new DataTable();
                    // The sender reads the cards again; the server holds no partner's EDRPOU on them.
                    case "ReadRTFDocData": return new PrimaryDocInfoList { Doc(((List<long>)args[0])[0], "", DocSendStt.NotSend) };
                    default: return null;
                }
            });
            var reps = new ServerCalls(typeof(IReps), (name, args) =>
                name == "GetDocSendStt" ? (object)(int)((long)args[0] == 11 ? DocSendStt.WaitDovePresent : DocSendStt.NotSend) : null);
            var blocks = new ServerCalls(typeof(IBlockResource), (name, args) =>
            {
                args[1] = new List<BlockedResource.BlockDocResource>();
                args[2] = new List<Guid>();
                return null;
            });
            server.Objects[typeof(IRTFs)] = rtfs;
            server.Objects[typeof(IReps)] = reps;
            server.Objects[typeof(IBlockResource)] = blocks;
            server.Objects[typeof(IGlobalConfig)] = new ServerCalls(typeof(IGlobalConfig), (name, args) => name == "get_IsEmbeddedFB" ? (object)true : null);
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                var item = new PrimarySendToContProcItem();
                var log = new List<string>();
                item.LoggerEvent += (sender, e) => { lock (log) log.Add(e.CardCode + " " + e.Text); };
                item.InitAfterCreate(null, new AutoSendToContSett { DocTypes = ((int)SDoc.ElectroInvoiceV3).ToString(), RstStartDate = new DateTime(2026, 11, 1), RstEndDate = new DateTime(2026, 11, 30) },
                    new KeyedCtx { FirmCode = 31, IdUser = 41, FirmEDRPOU = "11111111" });
                item.Run(p => false, null);

                Assert.Contains(log, l => l.StartsWith("11 Документ") && l.Contains("відправлено  контрагенту - 12345678"));
                Assert.Contains(log, l => l.StartsWith("12 Документ") && l.Contains("не відправлено контрагенту - 23456789") && l.Contains("не вказано ЄДРПОУ"));
                Assert.Contains(log, l => l.StartsWith("13 Документ") && l.Contains("Причина"));
                Assert.Contains(log, l => l.Contains("які відправлено контрагенту - 1"));
                foreach (long code in new[] { 13L, 14L, 15L })
                    Assert.Contains("AddRejectedDoc(" + code + ",31,2,2,False,)", rtfs.Calls);
                Assert.DoesNotContain(rtfs.Calls, c => c.StartsWith("AddRejectedDoc(11,") || c.StartsWith("AddRejectedDoc(12,"));
                Assert.Contains("SaveNextSendStt(14,)", rtfs.Calls);
            }
            finally
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }
        }

        private class MethodsItem : PrimarySendToContProcItem
        {
            public int MethodCount { get { return SendMethods.Count; } }
        }

        /// <summary>Two tax-invoice types: the invoices' send and the answers' send, no primary documents' send.</summary>
        [Fact]
        public void TaxInvoiceTypesAddNoPrimarySend()
        {
            var item = new MethodsItem();
            item.InitAfterCreate(null, new AutoSendToContSett { DocTypes = (int)SDoc.NAKLREG + "," + (int)SDoc.NAKLRET }, new KeyedCtx { FirmCode = 31, IdUser = 41 });

            Assert.Equal(2, item.MethodCount);
        }

        /// <summary>A sent invoice's partner: one of a tax number only resolves to its EDRPOU, which the firm's book lacks.</summary>
        [Fact]
        public void SentInvoicesPartnerIsResolvedFromTheBook()
        {
            var server = new ServerObjects();
            server.Objects[typeof(IReps)] = new ServerCalls(typeof(IReps), (name, args) => new Dictionary<string, object> { { "IDORG", 3L } });
            server.Objects[typeof(IPartner)] = new ServerCalls(typeof(IPartner), (name, args) =>
                name == "GetEdrpouByIPN" ? "22222222" : name == "GetPartnerCodeByEDRPOU" ? (object)((string)args[0] == "12345678" ? 7L : 0L) : null);
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                var known = new NaklMainTableItem { CardCode = 1, PartnerEdrpou = "12345678" };
                var byIpn = new NaklMainTableItem { CardCode = 2, PartnerIpn = "123456789012" };
                NaklManagerShared.UpdatePartnerInfo(new List<NaklMainTableItem> { known, byIpn });

                Assert.Equal("12345678", known.ResolvedPartnerEdrpou);
                Assert.Null(known.Error);
                Assert.Equal("22222222", byIpn.ResolvedPartnerEdrpou);
                Assert.Equal(RefBookUpdateError.PartnerNotFound, byIpn.Error);
            }
            finally
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }
        }
    }
}
