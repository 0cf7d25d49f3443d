/*
 * Drives the refresh dialog from start to finish with the main window and the server's Nakl
 * replaced. A RealProxy plays the window's wait panel and message boxes. A WinForms timer waits
 * for FormRefreshERPNData to become visible, fills its date editors through reflection and invokes
 * its private OK handler. ServedObjects answers GetERPNDataToRefresh and SetDPARegInfo with
 * lambdas that record their arguments. The timer can tick only while Run pumps messages, so the
 * dialog is driven from inside Run's own call. Globals.MainWindow is swapped before the run and
 * restored in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Windows.Forms;
using EvreTix.Nakl;
using Infragistics.Win.UltraWinEditors;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The refresh of the invoices' registration in the tax office's register (RefreshERPNData.Run, the document flow
    /// register's tool): for the period asked, the server's stored receipts of the invoices are read again and the
    /// registration they tell is kept with each invoice.
    /// </summary>
    public class NaklRefreshERPNTests
    {
        // The main window: its wait panel, and its message boxes answered OK and kept.
        private sealed class MainWindow : RealProxy
        {
            /// <summary>
            /// Holds the text of each SafeMsgBox call, in order, for the first test's final
            /// assertion.
            /// </summary>
            public readonly List<string> Told = new List<string>();
            public MainWindow() : base(typeof(IMainWindow)) { }

            /// <summary>
            /// Each call on the transparent proxy arrives here as a message. Any member other than
            /// the three handled ones throws NotSupportedException on the caller, so an unexpected
            /// window call fails the test.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                switch (call.MethodName)
                {
                    case "ShowWait": return new ReturnMessage(new UserControl(), null, 0, call.LogicalCallContext, call);
                    case "HideWait": return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
                    case "SafeMsgBox":
                        Told.Add((string)call.Args[0]);
                        return new ReturnMessage(DialogResult.OK, null, 0, call.LogicalCallContext, call);
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
            }
        }

        [Fact]
        public void TheInvoicesRegistrationIsTakenAgainFromTheirReceipts()
        {
            var registered = new List<string>();
            var asked = new List<string>();
            // The receipt's bytes are Windows-1251 text, and the time and number in it reappear,
            // formatted, in the record SetDPARegInfo is expected to receive.
            byte[] receipt = Encoding.GetEncoding(1251).GetBytes("Податкову накладну зареєстровано 05.11.2026 14:20:00, реєстраційний номер 9000000042");
            IMainWindow oldWindow = Globals.MainWindow;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            // The timer polls because the dialog exists only once Run has opened it; stopping the
            // timer on the first hit means OK is invoked once.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.OfType<FormRefreshERPNData>().FirstOrDefault();
                // Ticks that come before the dialog is open and visible do nothing and leave the
                // timer running.
                if (dialog == null || !dialog.Visible) return;
                timer.Stop();
                Editor(dialog, "udteFrom").Value = new DateTime(2026, 11, 1);
                Editor(dialog, "udteTo").Value = new DateTime(2026, 11, 30);
                // btnOK_Click is private, so it is invoked by reflection with a null sender.
                typeof(FormRefreshERPNData).GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
            try
            {
                using (new ServedObjects()
                    .Serve<INakl>("GetERPNDataToRefresh", a =>
                    {
                        // Each request is recorded as its first argument, a string that begins
                        // with the pass's form code, and its sixth argument, joined by a bar.
                        asked.Add((string)a[0] + "|" + a[5]);
                        var table = new DataTable();
                        table.Columns.Add("CARDCODE", typeof(long));
                        table.Columns.Add("DATAFILE", typeof(byte[]));
                        // The first page of the first pass holds one invoice's receipt; every other page is empty.
                        if (asked.Count == 1)
                            table.Rows.Add(22L, receipt);
                        // An empty table ends a pass. Traced here: pass one gets the receipt page
                        // and then an empty page, and pass two gets one empty page, which makes
                        // three requests.
                        return table;
                    })
                    .Serve<INakl>("SetDPARegInfo", a => { registered.Add(a[1] + " " + ((DateTime)a[2]).ToString("dd.MM.yyyy HH:mm") + " " + a[3]); return null; }))
                {
                    // The timer starts just before Run, so its ticks can only find the dialog that
                    // Run opens.
                    timer.Start();
                    RefreshERPNData.Run();
                }

                // This is invoice code 22, then the time cut to minutes, then the number, as the
                // SetDPARegInfo lambda formats its second, third and fourth arguments.
                Assert.Equal(new[] { "22 05.11.2026 14:20 9000000042" }, registered);
                // Two passes over the invoices' forms (the invoices, then the corrections), each read page by page.
                Assert.Equal(3, asked.Count);
                // 2655 leads the first request and 2656 the third, so asked[1] is the first pass's
                // second, empty page.
                Assert.StartsWith("2655, ", asked[0]);
                Assert.StartsWith("2656, ", asked[2]);
                // Exactly one box was shown, and it carried the success text.
                Assert.Equal(new[] { "Дані оновлено успішно." }, window.Told);
            }
            finally
            {
                timer.Dispose();
                Globals.MainWindow = oldWindow;
            }
        }

        /// <summary>
        /// Both editors are cleared before OK, so an empty From and To must reach every request as
        /// null second and third arguments.
        /// </summary>
        [Fact]
        public void DatesLeftEmptyAskForTheInvoicesOfEveryDate()
        {
            var bounds = new List<object>();
            IMainWindow oldWindow = Globals.MainWindow;
            Globals.MainWindow = (IMainWindow)new MainWindow().GetTransparentProxy();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.OfType<FormRefreshERPNData>().FirstOrDefault();
                if (dialog == null || !dialog.Visible) return;
                timer.Stop();
                Editor(dialog, "udteFrom").Value = null;
                Editor(dialog, "udteTo").Value = null;
                typeof(FormRefreshERPNData).GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
            try
            {
                using (new ServedObjects()
                    .Serve<INakl>("GetERPNDataToRefresh", a =>
                    {
                        bounds.Add(a[1]);
                        bounds.Add(a[2]);
                        var table = new DataTable();
                        table.Columns.Add("CARDCODE", typeof(long));
                        table.Columns.Add("DATAFILE", typeof(byte[]));
                        // Every page is empty, so each pass makes one request and adds two bounds.
                        return table;
                    }))
                {
                    timer.Start();
                    RefreshERPNData.Run();
                }

                // No bound is asked for, rather than the first day of year 1.
                Assert.NotEmpty(bounds);
                // The check covers both bounds of every request, so a single non-null date on any
                // request fails the test.
                Assert.All(bounds, Assert.Null);
            }
            finally
            {
                timer.Dispose();
                Globals.MainWindow = oldWindow;
            }
        }

        /// <summary>
        /// Reads a private date editor of the dialog by its field name. A wrong name gives a null
        /// FieldInfo, and the GetValue call then throws NullReferenceException.
        /// </summary>
        private static UltraDateTimeEditor Editor(Form dialog, string name)
        {
            return (UltraDateTimeEditor)typeof(FormRefreshERPNData).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
        }
    }
}
