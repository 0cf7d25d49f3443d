/*
 * Two checks on the payroll methods' editors. UCMethodEditor opens one tab per script type of a
 * method and reuses that tab when asked again. The Methods book's AddMethod builds a new method
 * from the server's stored maxima, the local list and the names still free. ServedObjects routes
 * server calls to an in-process PayMethods, and the global main window is swapped and restored.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using PayGUI.PayTools.Methods;
using PayInterface;
using PayInterface.Envr;
using Tests.ZvitCorpGUI;
using System.Windows.Forms;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace Tests.PayGUI
{
    public class MethodsTests
    {
        // The main window as the hand book asks it: its colours and tools, each answered with the type's default.
        internal sealed class QuietMainWindow : RealProxy
        {
            public QuietMainWindow() : base(typeof(IMainWindow)) { }

            /// <summary>
            /// Answers every call on the proxy without doing anything. Value types get their
            /// default, for example false for a bool or 0 for an int, while references and void get
            /// null.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type returns = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                object value = returns.IsValueType && returns != typeof(void) ? Activator.CreateInstance(returns) : null;
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheScriptRunAfterTheCalculationOpensInItsOwnTabBesideTheMainScript()
        {
            var window = new Tests.EvreTix.ReportEditorOpenTests.MainWindow();
            var method = new MethodItem(5, 3, "Оклад", 1, 1, "Result = 1", "", "Post = 1", 0);
            try
            {
                UCMethodEditor.Run((IMainWindow)window.GetTransparentProxy(), method, 0, false);
                UCMethodEditor.Run((IMainWindow)window.GetTransparentProxy(), method, 1, false);
                // Asking for type 0 again adds no third tab, so the window holds two, in the order
                // they were first opened.
                UCMethodEditor.Run((IMainWindow)window.GetTransparentProxy(), method, 0, false); // the main script's tab again

                FieldInfo editor = typeof(UCMethodEditor).GetField("VBScriptEditor", BindingFlags.Instance | BindingFlags.NonPublic);
                // Each tab's private Scintilla field gives the script text that tab shows.
                Assert.Equal(new[] { "Result = 1", "Post = 1" }, window.Tabs.Select(t => ((ScintillaNet.Scintilla)editor.GetValue(t)).Text));
            }
            finally
            {
                // The tabs are disposed here whatever the asserts gave.
                foreach (UserControl tab in window.Tabs)
                    tab.Dispose();
            }
        }

        [Fact]
        public void AnAddedMethodTakesTheFirstFreeNameACodeBeyondBothMaximaAndTheNextNumber()
        {
            IMainWindow mainWindow = Globals.MainWindow;
            Globals.MainWindow = (IMainWindow)new QuietMainWindow().GetTransparentProxy();
            var list = new MethodList();
            // One method is already listed under code 130 with the name ending in 1, so the added
            // method must go past both.
            list.AddItem(130, 4, "Розрахунок користувача 1", 51, 130, "", "", "");
            try
            {
                // the server's maxima (PayMethods over the PostgreSQL test database: it reads them on Oracle only, 0 here)
                var server = (IPayMethods)Activator.CreateInstance(Type.GetType("PayPublishedObjects.Server.PayMethods, PayPublishedObjects", true), true);
                // GetMaxCode and GetMaxNum are answered by the server object. As the asserts below
                // trace it, code 131 is one past the local 130, and number 1 is one past the
                // stored 0.
                using (new ServedObjects()
                    .Serve<IPayMethods>("GetMaxCode", a => server.GetMaxCode())
                    .Serve<IPayMethods>("GetMaxNum", a => server.GetMaxNum()))
                using (var book = new Methods(list))
                {
                    book.AddMethod();

                    // Single fails unless AddMethod added exactly one method.
                    MethodItem added = list.ZrpMethods.Values.Single(m => m.Code != 130);
                    Assert.Equal(131, added.Code);  // the local 130 is beyond the stored maximum
                    Assert.Equal(1, added.Num); // the stored maximum's next
                    Assert.Equal("Розрахунок користувача 2", added.Name);
                    Assert.Contains("ExecScript = fResult", added.Prg); // the template is the calculation script
                    Assert.Equal("", added.Postprg);
                    Assert.True(book.IsChange);
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
            }
        }
    }
}
