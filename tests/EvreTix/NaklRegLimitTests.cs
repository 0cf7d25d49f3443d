/*
 * Opens the VAT registration limit register against the real server Nakl on the test database. The
 * main window is replaced by a RealProxy that keeps the linked tabs and answers the window calls
 * the register makes. The limit is first written straight to the server object, and ServedObjects
 * then routes the client's INakl calls to that same object. This lets both what the view shows and
 * what its save writes be checked against stored data. Globals.MainWindow and Globals.CurrentFirm
 * are swapped for the run and restored in finally.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// The register of the VAT registration limit (UCRegNdsLimit), past the licence check: shown, it has the server
    /// fill the firm's data and shows the limit the server keeps; a sum the user changes is stored by its save (the server's
    /// Nakl over the PostgreSQL test database).
    /// </summary>
    public class NaklRegLimitTests
    {
        // The firm's code, far above what the sequences hand out.
        private const long Firm = 920000853;

        private sealed class MainWindow : RealProxy
        {
            /// <summary>
            /// Controls passed to LinkControl, in order; get_TabUserControls hands back a copy of
            /// them as an array.
            /// </summary>
            public readonly List<UserControl> Tabs = new List<UserControl>();

            public MainWindow() : base(typeof(IMainWindow)) { }

            /// <summary>
            /// GetMenuItemByName returns a new ButtonTool keyed by the name asked, ShowWait returns
            /// a plain object, and the listed no-op members return null. Any other member throws
            /// NotSupportedException, which makes an unexpected window call visible.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    case "get_TabUserControls": result = Tabs.ToArray(); break;
                    case "LinkControl": Tabs.Add((UserControl)call.Args[0]); break;
                    case "ActivateControl": case "ApplySubSysSubColor": case "HideWait": break;
                    case "ShowWait": result = new object(); break;
                    case "GetLeftPartWidth": result = 200; break;
                    case "GetMenuItemByName": result = new ButtonTool((string)call.Args[0]); break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheServersLimitIsShownAndAChangedSumStored()
        {
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = Firm;
            var filled = new List<long>();
            // The server object's writes below run outside any ambient System.Transactions scope.
            System.Transactions.Transaction.Current = null;
            var nakl = new global::ZvitPublishedObjects.Server.Nakl();
            // The setup limit: an incoming sum of 1200, which the view must show, and a customs
            // sum of 50, which the save later replaces with 75.
            nakl.SetNdsRegLimit(Firm, new NdsRegLimit { IncomingNNSumNds = 1200, OutgoingNNSumNds = 300, CustomsSum = 50 });
            try
            {
                // Each served INakl member forwards its arguments to the same server object, and
                // NdsRegLimitFillData also records the firm code it was given.
                using (new ServedObjects()
                    .Serve<IProtect>("CanProcess", a => new RefusingProtect().CanProcess((long)a[0], (bool)a[1])) // the licence stand-in: refused
                    .Serve<INakl>("NdsRegLimitFillData", a => { filled.Add((long)a[0]); nakl.NdsRegLimitFillData((long)a[0]); return null; })
                    .Serve<INakl>("GetNdsRegLimit", a => nakl.GetNdsRegLimit(a[0]))
                    .Serve<INakl>("SetNdsRegLimit", a => { nakl.SetNdsRegLimit(a[0], (NdsRegLimit)a[1]); return null; })
                    .Serve<IJournalEvents>("CurrentEvent", a => null))
                {
                    // UCRegNdsLimit.Run checks the key itself (CanProcess): begun after it, with the register it makes.
                    var register = new global::EvreTix.Nakl.RegLimitNds.UCRegNdsLimit();
                    // The register is hosted in a plain Form, and the assertion right after Show
                    // expects the fill call to have happened by then.
                    var tab = new Form();
                    tab.Controls.Add(register);
                    tab.Show(); // the main window shows its tab

                    // Exactly one fill call was made, for the firm set in Globals.CurrentFirm.
                    Assert.Equal(new[] { Firm }, filled);
                    // _UCDetailRegLimit is the private detail control that holds the currency
                    // editors, which are read off it by field name.
                    var detail = (Control)typeof(global::EvreTix.Nakl.RegLimitNds.UCRegNdsLimit)
                        .GetField("_UCDetailRegLimit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    Func<string, Infragistics.Win.UltraWinEditors.UltraCurrencyEditor> editor = name =>
                        (Infragistics.Win.UltraWinEditors.UltraCurrencyEditor)detail.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(detail);
                    // The value 1200 shows that the editor took the server's stored limit.
                    Assert.Equal(1200m, editor("uceIncomNN").Value);

                    editor("uceCustoms").Value = 75m;
                    // save_Execute is private and takes one argument, passed here as null.
                    typeof(global::EvreTix.Nakl.RegLimitNds.UCRegNdsLimit).GetMethod("save_Execute", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(register, new object[] { null }); // the main window's Save tool

                    // This is read back from the server object, not the view, so 75 shows that the
                    // edited customs sum went through SetNdsRegLimit.
                    Assert.Equal(75d, nakl.GetNdsRegLimit(Firm).CustomsSum);
                    tab.Dispose();
                }
            }
            finally
            {
                // Restores the window and firm even when an assertion above fails.
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
            }
        }
    }
}
