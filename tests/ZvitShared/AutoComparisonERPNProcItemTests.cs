/*
 * Recording fakes of the application server let automatic processing run with no server. A
 * RealProxy for each interface writes down every call and returns the test's answer, an object
 * provider hands those proxies out in place of the server, and a context subclass holds the firm
 * and user. The tests swap the environment's provider, and the static document sender, for these
 * fakes. They then run the ERPN comparison item, check the recorded calls, log, progress and sent
 * documents, and put both statics back in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using Xunit;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitShared.AutomaticProcessing.Processors;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    /// <summary>
    /// The application server's objects as the job reaches them: each call is written down and
    /// answered by the test.
    /// </summary>
    public class ServerCalls : RealProxy
    {
        /// <summary>
        /// Each call is stored as Name(arguments joined by commas), with a null argument showing as
        /// nothing; for example, a query of yesterday for firm 3 and user 4 reads
        /// GetRequestByDate(&lt;date&gt;,3,4,True,,False,True,True).
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        private readonly Func<string, object[], object> _Answer;

        public ServerCalls(Type iface, Func<string, object[], object> answer) : base(iface)
        {
            _Answer = answer;
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage) msg;
            var args = call.Args;
            // The lock keeps calls made from a background job's thread from corrupting the list.
            lock (Calls)
                Calls.Add(call.MethodName + "(" + string.Join(",", args) + ")");
            // The answer may write into args; these go back below as the call's out arguments,
            // which is how a fake fills an out parameter.
            var ret = _Answer(call.MethodName, args);
            var returnType = ((MethodInfo) call.MethodBase).ReturnType;
            // A null answer for a value-returning method becomes that type's default, such as 0
            // for long, since the caller cannot unbox a null.
            if (ret == null && returnType.IsValueType && returnType != typeof(void))
                ret = Activator.CreateInstance(returnType);
            return new ReturnMessage(ret, args, args.Length, call.LogicalCallContext, call);
        }
    }

    /// <summary>Hands out the server objects of the test in place of the application server.</summary>
    public class ServerObjects : IObjectProvider
    {
        public readonly Dictionary<Type, ServerCalls> Objects = new Dictionary<Type, ServerCalls>();

        public IDMFEnvironment Env { get { return MELVILIAEnvironment.CurrEnvironment; } }
        /// <summary>
        /// The name must resolve to a type, or Type.GetType throws.
        /// </summary>
        public object GetObject(string object_type) { return GetObject(Type.GetType(object_type, true)); }
        /// <summary>
        /// Only interfaces registered in Objects are served; any other type gets null.
        /// </summary>
        public object GetObject(Type object_type) { return Objects.TryGetValue(object_type, out var o) ? o.GetTransparentProxy() : null; }
        /// <summary>
        /// Constructor parameters and custom environments are ignored, so one recorder serves every
        /// request for its type.
        /// </summary>
        public object GetObject(Type object_type, object[] param) { return GetObject(object_type); }
        public object GetObject(Type object_type, object[] param, Dictionary<string, object> customEnvironment) { return GetObject(object_type); }
        public void AddSimpleType(Type name, string ForActive, object[] active_params, string remote, bool create_once) { throw new NotSupportedException(); }
        public bool OnlyLocal { get; set; }
        public bool UseInternalConfig { get; set; }
        public string MainServiceAddr { get; set; }
        public void Reset(string remoteServerAddr) { }
        public Assembly GetInMemoryAssembly(string name) { return null; }
    }

    /// <summary>The context of the firm and user the automatic processing runs for.</summary>
    public class AutoProcCtx : Ctx
    {
        /// <summary>
        /// Plain settable values, so each test sets the firm code, user and kind it needs.
        /// </summary>
        public override string BuhINN { get; set; }
        public override bool CanAlterEDK { get; set; }
        public override string DirINN { get; set; }
        public override bool EDKChecksEnabled { get; set; }
        /// <summary>
        /// Signer checks, QR signers and the key cache are fixed off or empty for the run.
        /// </summary>
        public override bool FillSignerInfo { get { return false; } }
        public override long FirmCode { get; set; }
        public override string FirmDept { get; set; }
        public override string FirmEDRPOU { get; set; }
        public override long IdUser { get; set; }
        public override bool ShowSignersInQR { get { return false; } }
        public override string UnitData_NextCheckTime { get; set; }
        public override string FirmName { get; set; }
        public override List<long> BundledOrgCodes { get; set; }
        public override List<long> ChildOrgCodes { get; set; }
        public override bool IsFirmJur { get; set; }
        public override bool IsNet { get; set; }
        public override string UserLogin { get; set; }
        public override bool RcvRepsFromChild { get; set; }
        public override bool SendRepsToMain { get; set; }
        public override bool SendKvtToMain { get; set; }
        public override string CurDeptPdr { get; set; }
        public override string CurDeptPdrName { get; set; }
        public override string MainOrgXchgCert { get; set; }
        public override SignCheckParams SignCheckParams { get; set; }
        public override bool CheckNaklSigner { get { return false; } }
        public override bool CheckRTFSigner { get { return false; } }
        public override bool CheckRROSigner { get { return false; } }
        public override bool DemoMode { get; set; }
        public override Guid BlockUserID { get; set; }
        public override bool InZvit { get; set; }
        public override bool UseOCSP_TSP { get; set; }
        public override bool UseGovTSP { get; set; }
        public override bool InRcvMail { get; set; }
        public override bool InAutoRcvMail { get; set; }
        public override PdfExportStatus PdfExportState { get; set; }
        public override bool NeedStopRcvMail { get; set; }
        public override bool NeedStopAutoRcvMail { get; set; }
        public override bool OrgHistoryDataReceived { get; set; }
        public override bool StartRcvMail { get; set; }
        public override bool DelayedRefreshing { get; set; }
        public override bool PrintDocRek { get; set; }
        public override bool UseShortCurrency { get; set; }
        public override bool PrintSignImages { get; set; }
        public override bool PrintStampImages { get; set; }
        public override bool PrintNamePartner { get; set; }
        public override int Port { get; set; }
        public override Guid PermanentStationId { get; set; }
        public override long MainOrg { get; set; }
        public override SharedKeysCache KeysCache { get { return null; } }
        public override void ClearTempKeys() { }
        public override bool ProcPtaxMessages { get; set; }
    }

    /// <summary>
    /// Shares the collection of tests that swap the process-wide provider, so none of them runs
    /// alongside this one.
    /// </summary>
    [Collection("CurrentConfig")]
    public class AutoComparisonERPNProcItemTests
    {
        [Fact]
        public void QueryOfAPastDayIsBuiltRegisteredSentAndTheDayStampedWhileADaySentTodayIsSkipped()
        {
            // The day before today, which is the day the item is expected to query.
            var yesterday = DateTime.Today.AddDays(-1);
            var counters = new DataTable();
            counters.Columns.Add("REQCODE", typeof(long));
            counters.Columns.Add("ANSWERCODE", typeof(long));
            counters.Columns.Add("CNTACTUAL", typeof(short));
            counters.Columns.Add("CHKBYDATE", typeof(DateTime));
            counters.Columns.Add("ISFILL", typeof(int));
            // No query yet for the first row; the second row's query went out this morning.
            counters.Rows.Add(DBNull.Value, DBNull.Value, 0, DBNull.Value, (int) RTFDocRoute.None);
            counters.Rows.Add(5, 6, 1, DateTime.Today.AddHours(1), (int) RTFDocRoute.None);

            var server = new ServerObjects();
            var reps = new ServerCalls(typeof(IReps), (name, args) =>
            {
                if (name == "GetRequestByDate")
                {
                    // The empty fifth argument is handed back as the call's out value; 77 becomes
                    // the new query's card code in the log and in UpdateNaklAccDateReqInGovQry.
                    args[4] = "";
                    return (77L, "");
                }
                // OpenDocument yields an empty document; every other IReps call returns null.
                return name == "OpenDocument" ? new ZDocumentImplData() : null;
            });
            // The cast to object lets the conditional mix a boxed long with null; 1300 is the form
            // code the item gets back.
            var govQry = new ServerCalls(typeof(IGovQry), (name, args) => name == "GetCurrentFormCodeForType" ? (object) 1300L : null);
            var comparison = new ServerCalls(typeof(IComparison), (name, args) => name == "GetRegStatCountersDetail" ? counters : null);
            server.Objects[typeof(IReps)] = reps;
            server.Objects[typeof(IGovQry)] = govQry;
            server.Objects[typeof(IComparison)] = comparison;
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            // The static sender is swapped so nothing leaves the test; the old one goes back in
            // finally.
            var oldSender = RepSender.SendDocumentsToPdrHandler;
            var sent = new List<string>();
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                RepSender.SendDocumentsToPdrHandler = (addr, docs, kvtDocType, enableMessages, subSys) =>
                {
                    // Each send is recorded as address, number of documents and subsystem, and
                    // reported as a success.
                    sent.Add(addr + " " + docs.Count + " " + subSys);
                    return true;
                };

                var item = new AutoComparisonERPNProcItem();
                var log = new List<string>();
                item.LoggerEvent += (sender, e) => log.Add(e.CardCode + " " + e.Text);
                var progress = new List<string>();
                item.ProgressEvent += (sender, e) => progress.Add(e.Cur + "/" + e.Max);
                // CntSendForDate 1 and address book 9; the context makes firm 3 with user 4 a
                // legal entity, which the recorded calls below show as 3,4,True.
                item.InitAfterCreate(null, new AutoComparisonERPN { SendReqForDate = true, CntSendForDate = 1, GovAddrBookId = 9 },
                    new AutoProcCtx { FirmCode = 3, IdUser = 4, IsFirmJur = true });
                // Run with both arguments null; the item handles the rows on this thread, since
                // the assertions follow at once.
                item.Run(null, null);

                Assert.Contains("GetRequestByDate(" + yesterday + ",3,4,True,,False,True,True)", reps.Calls);
                // Contains here searches the joined call list as one string, so only the start of
                // the InsertQry call is checked.
                Assert.Contains("InsertQry(3,None," , string.Join("|", govQry.Calls));
                Assert.Contains("UpdateNaklAccDateReqInGovQry(77)", govQry.Calls);
                // One document goes to address book 9 under subsystem FlGovG1.
                Assert.Equal(new[] { "9 1 FlGovG1" }, sent);
                // The queried day is stamped as checked for firm 3.
                Assert.Contains("UpdateCHKBYDATE(3," + yesterday + ",False,False,None,False)", comparison.Calls);
                Assert.Contains(log, l => l.StartsWith("77 Створено запит"));
                Assert.Contains(log, l => l.StartsWith("77 Запит підписано і відправлено"));
                // Only the first row was queried; the second is reported as current.
                Assert.Single(reps.Calls.FindAll(c => c.StartsWith("GetRequestByDate")));
                Assert.Contains(log, l => l.Contains("не було сформовано"));
                Assert.Equal(new[] { "0/0", "1/1" }, progress);
            }
            finally
            {
                // Restores the provider and sender even when an assertion failed, so later tests
                // see neither fake.
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
                RepSender.SendDocumentsToPdrHandler = oldSender;
            }
        }

        /// <summary>A process stopped before its run builds no query: no day's counters are read.</summary>
        [Fact]
        public void StoppedProcessComparesNoDay()
        {
            var server = new ServerObjects();
            // Answers nothing, but any call would still be recorded, so an empty list shows that
            // none was made.
            var comparison = new ServerCalls(typeof(IComparison), (name, args) => null);
            server.Objects[typeof(IComparison)] = comparison;
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                var item = new AutoComparisonERPNProcItem();
                item.InitAfterCreate(null, new AutoComparisonERPN { SendReqForDate = true, CntSendForDate = 2, GovAddrBookId = 9 },
                    new AutoProcCtx { FirmCode = 3, IdUser = 4, IsFirmJur = true });
                // The first argument answering true stands for the stop request; the second is
                // left null.
                item.Run(p => true, null);

                Assert.Empty(comparison.Calls);
            }
            finally
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }
        }
    }
}
