using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The register of primary documents (UCPDRst2) opened for a date: it asks the server's IRTFs.GetGalsaRix2 for the
    /// firm's documents of that date's month and shows the rows it gets.
    /// </summary>
    public class PDRegisterPeriodTests
    {
        private sealed class MainWindow : RealProxy
        {
            public MainWindow() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    case "GetButtonToolByName": case "GetMenuItemByName": result = new ButtonTool((string)call.Args[0]); break;
                    case "GetSubSysColor": result = Color.White; break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheRegisterShowsTheDocumentsOfTheMonthOfItsDate()
        {
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            Globals.MainWindow = (IMainWindow)new MainWindow().GetTransparentProxy();
            long firm = Globals.CurrentFirm;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 7 };
            Globals.CurrentFirm = 7;
            var asked = new List<RTFGalsaRixParams>();
            var docs = new RTFDocDS.RDRSTDataTable();
            try
            {
                using (new ServedObjects()
                    .Serve<ISignSettings>("GetSignInfoList", a => new SignInfo[0])
                    .Serve<IRTFTmpl>("GetHBSDOCSpr", a => new RTFTmplDS.HBSDOCDataTable())
                    .Serve<IRTFs>("GetGalsaRixCount", a =>
                    {
                        var counts = new RTFDocDS.RDRSTCNTDataTable();
                        counts.Rows.Add((short)1, 0, (long)RTFDocPart.Primary, 1, 0, 0);
                        return counts;
                    })
                    .Serve<IRTFs>("GetGalsaRix2", a =>
                    {
                        asked.Add((RTFGalsaRixParams)a[0]);
                        var table = (RTFDocDS.RDRSTDataTable)docs.Clone();
                        RTFDocDS.RDRSTRow row = table.NewRDRSTRow();
                        row.CARDCODE = 41;
                        row.NUM = "12";
                        row.DOCNAME = "Акт";
                        table.AddRDRSTRow(row);
                        return table;
                    }))
                {
                    var view = new global::EvreTix.RTFDoc.UCPDRst2(RstRunType.Primary);
                    view.SetParams(new global::EvreTix.RTFDoc.GalsaRixHandlerParams { PerDate = new DateTime(2026, 3, 15), PerChkType = global::EvreTix.RTFDoc.PeriodChkType.pctMonth,
                        RstConfigItem = new global::EvreTix.RTFDoc.RstConfigItem { RstPart = RTFDocPart.Primary, DocTypeCode = -1, RstRoute = RTFDocRoute.Incoming } });
                    view.RefreshView();

                    RTFGalsaRixParams prms = asked[asked.Count - 1];
                    Assert.Equal(7L, prms.IDOrg);
                    Assert.Equal(new DateTime(2026, 3, 1), prms.DateBeg);
                    Assert.Equal(new DateTime(2026, 4, 1), prms.DateEnd);
                    var rows = (BindingSource)typeof(global::EvreTix.RTFDoc.UCPDRst2).GetField("bsRst", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    Assert.Equal(1, rows.Count);
                    view.Dispose();
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
            }
        }
    }
}
