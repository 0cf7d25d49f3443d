using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using Tests.ZvitCorpGUI;
using Tests.ZvitServerData;
using Xunit;
using ZvData;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitPublishedObjects.Server;
using Journal = global::EvreTix.CorrespondenceJournal.UCCorrespondenceJournal;

namespace Tests.EvreTix
{
    /// <summary>
    /// The mail box (the correspondence journal, UCCorrespondenceJournal) against the server's published
    /// ICorrespodenceJournal on the PostgreSQL database of db/pg/create.sh, over the mail operations the mail filters
    /// write (IReps.AddCardJournalOper): the received document is listed as incoming, and the correspondence lists the
    /// file received, the file sent and the receipt matched to the sent document, newest first.
    /// </summary>
    public class MailBoxTests
    {
        private const long Org = 900000761, Received = 900000761, Sent = 900000762;
        private static readonly DateTime Day = new DateTime(2001, 2, 3);

        private sealed class MainWindow : RealProxy
        {
            public readonly List<UserControl> Tabs = new List<UserControl>();
            public readonly List<string> Dialogs = new List<string>();
            public MainWindow() : base(typeof(IMainWindow)) { }

            private static string Texts(Control control)
            {
                return string.Concat(control.Controls.Cast<Control>().Select(c => (c is RichTextBox ? c.Text : "") + Texts(c)));
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    case "ActivateControl": case "HideWait": case "SetStatusText": break;
                    case "ShowWait": result = new UserControl(); break;
                    // the report editor's tab (as in ReportEditorOpenTests' window)
                    case "get_TabUserControls": result = Tabs.ToArray(); break;
                    case "LinkControl": Tabs.Add((UserControl)call.Args[0]); break;
                    case "InvokeGlobalEvent": case "ApplySubSysSubColor": case "SetMenuItemCaption": case "ReloadCurrentCaption": break;
                    case "GetSubSysColor": result = System.Drawing.Color.White; break;
                    case "GetLeftPartWidth": result = 200; break;
                    case "get_MainWindowWidth": result = 1000; break;
                    case "get_Interop1C": result = null; break;
                    case "GetMenuItemByName" when (string)call.Args[0] == "autocalc_doc": result = new StateButtonTool("autocalc_doc"); break;
                    case "SafeMsgBox": throw new Exception((string)call.Args[0]); // the editor's load error
                    case "GetPopupMenuToolByName": result = new PopupMenuTool((string)call.Args[0]); break;
                    case "GetButtonToolByName": case "GetMenuItemByName": result = new ButtonTool((string)call.Args[0]); break;
                    case "GetStateButtonToolByName": result = new StateButtonTool((string)call.Args[0]); break;
                    // the receipt protocol's window: made, its shown messages' texts kept, not shown
                    case "HideStatusProgress": break;
                    case "CreateForm": result = Activator.CreateInstance(((MethodInfo)call.MethodBase).GetGenericArguments()[0], (object[])call.Args[0]); break;
                    case "SafeShowDialog": Dialogs.Add(Texts((Control)call.Args[0])); result = DialogResult.OK; break;
                    case "SafeDispose": ((Form)call.Args[0]).Dispose(); break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        static MailBoxTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(ICorrespodenceJournal), typeof(CorrespodenceJournal).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>The journal's rows as the grid shows them, in the mode, for the test's day or the one given (after the user's act, when given).</summary>
        private static List<UltraGridRow> Shown(CorrespJournalMode mode, DateTime? day = null, Action<Journal, UltraGrid> act = null)
        {
            var journal = new Journal(mode);
            BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(Journal).GetMethod("InitInstance", hidden).Invoke(journal, new object[] { day ?? Day, day ?? Day });
            var receiving = global::ZvitShared.AutomaticProcessing.RcvMailProcessor.CreateInstance(Globals.Ctx, journal);
            receiving.AllowReceiveMail = false; // no mail is received here
            typeof(Journal).GetField("_RcvMailProcessorPresenter", hidden).SetValue(journal, receiving);
            typeof(Journal).GetMethod("LoadSettings", hidden).Invoke(journal, null);
            using (var tab = new Form())
            {
                tab.Controls.Add(journal);
                tab.Show();
                journal.RefreshView();
                Application.DoEvents();
                var grid = (UltraGrid)typeof(Journal).GetField("uGJournal", hidden).GetValue(journal);
                act?.Invoke(journal, grid);
                var rows = grid.Rows.Cast<UltraGridRow>().ToList();
                journal.CloseQuery();
                receiving.DisposeUC();
                return rows;
            }
        }

        [Fact]
        public void ReceivedAndSentMailAndTheReceiptAreListed()
        {
            System.Transactions.Transaction.Current = null;
            DB.ExecuteNC("DELETE FROM CARD WHERE CODE IN (@r, @s)", "r", Received, "s", Sent);
            DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@org, '90000761', 'Поштова скринька')", "org", Org);
            DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, MOVETYPE, DOCNAME) VALUES (@r, @org, @in, 'Лист партнера'), (@s, @org, @out, 'Звіт')",
                "r", Received, "s", Sent, "org", Org, "in", (int)DocMoveType.Input, "out", (int)DocMoveType.Output);
            IReps reps = new Reps();
            reps.AddCardJournalOper(Received, "in.p7s", OperFileType.TransportMessage, DocSendStt.Received, null, null, null, null, "12345678", "partner@ukr.net", "test", receptDate: Day.AddHours(9));
            reps.AddCardJournalOper(Sent, "out.p7s", OperFileType.TransportMessage, DocSendStt.Sended, null, null, null, null, "12345678", "partner@ukr.net", "test", receptDate: Day.AddHours(10));
            reps.AddCardJournalOper(Sent, "kvt1.p7s", OperFileType.TransportMessage, DocSendStt.DoveDelivered, null, null, 1, null, "12345678", "partner@ukr.net", "test", receptDate: Day.AddHours(11));

            IMainWindow mainWindow = Globals.MainWindow;
            Globals.MainWindow = (IMainWindow)new MainWindow().GetTransparentProxy();
            try
            {
                using (new ServedObjects().Serve<IProtect>("CanProcess", a => new RefusingProtect().CanProcess((long)a[0], (bool)a[1])))
                {
                    UltraGridRow incoming = Assert.Single(Shown(CorrespJournalMode.Incoming));
                    Assert.Equal(Received, Convert.ToInt64(incoming.Cells["CODE"].Value));

                    List<UltraGridRow> mail = Shown(CorrespJournalMode.Correspondence);
                    Assert.Equal(new[] { "kvt1.p7s", "out.p7s", "in.p7s" }, mail.Select(r => (string)r.Cells["FILENAME"].Value));
                    Assert.Equal(Sent, Convert.ToInt64(mail[0].Cells["CARDCODE"].Value));
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
            }
        }

        /// <summary>
        /// A report received by mail, opened from the incoming mail by a double click: the server's card
        /// (IReps.GetCardByCardId) has the report's form, so the report opens in its editor's tab (the modern view). The
        /// objects the editor asks that have no query yet answer empty, as in the editor's own test.
        /// </summary>
        [Fact]
        public void AReceivedReportOpensInItsEditorOnADoubleClick()
        {
            const long org = 900000763;
            const int form = 900000763;
            System.Transactions.Transaction.Current = null;
            DB.ExecuteNC("DELETE FROM CARD WHERE FORM = @form OR IDORG = @org", "form", form, "org", org);
            DB.ExecuteNC("DELETE FROM FORM WHERE CODE = @form", "form", form);
            DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", org);
            DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@org, '90000763', 'Поштова скринька')", "org", org);
            DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME) VALUES (@form, 'T0100763', 'T01', 'Звіт')", "form", form);
            DB.ExecuteNC("CREATE TABLE IF NOT EXISTS FT0100763_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar)");
            var reps = new Reps();
            reps.SaveOvlFile("T0100763.tmpl", Convert.FromBase64String(ReportEditorOpenTests.Template().ToBinaryString()), form);
            long card = reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "90000763", FormCode = form, PerType = EPeriodType.Month, PerDate = new DateTime(2001, 1, 1), CrtUserId = 1 });
            DB.ExecuteNC("UPDATE CARD SET MOVETYPE = @in WHERE CODE = @card", "in", (int)DocMoveType.Input, "card", card);
            reps.AddCardJournalOper(card, "in.p7s", OperFileType.TransportMessage, DocSendStt.Received, null, null, null, null, "12345678", "partner@ukr.net", "test", receptDate: Day.AddDays(1));

            var window = new MainWindow();
            var ctx = Globals.Ctx;
            Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 1, FirmCode = org };
            IMainWindow mainWindow = Globals.MainWindow;
            bool modern = Globals.ModernView;
            Globals.ModernView = true; // the global configuration's modern view: the report editor of UCDocMain2
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            var prev = MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(global::ZvitInterface.RTFDoc.IRTFs),
                typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IGovQry));
            try
            {
                using (new ServedObjects().Serve<IProtect>("CanProcess", a => new RefusingProtect().CanProcess((long)a[0], (bool)a[1])))
                {
                    Assert.Equal(card, Convert.ToInt64(Assert.Single(Shown(CorrespJournalMode.Incoming, Day.AddDays(1), (journal, grid) =>
                        // the grid's double click on the first row's first cell
                        typeof(UltraGrid).GetMethod("OnViewCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { grid, new DataGridViewCellEventArgs(0, 0) }))).Cells["CODE"].Value));
                    var editor = Assert.IsType<global::EvreTix.UCDocMain2>(Assert.Single(window.Tabs));
                    Assert.Equal(card, editor.CurDoc.Doc.FCardCode);
                    editor.Dispose();
                }
            }
            finally
            {
                typeof(global::ZvitShared.Helpers.DocPropsHelperCom).GetField("_SendSttNames", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                Globals.ModernView = modern;
            }
        }

        /// <summary>
        /// A primary document received by mail (a card with no form, made from the firm's template as PDOpenTests makes
        /// it), opened from the incoming mail by a double click: it opens in its RTF view's tab (PDRstUtils.OpenDocView).
        /// </summary>
        [Fact]
        public void AReceivedPrimaryDocumentOpensInItsRTFViewOnADoubleClick()
        {
            long card = RTFDoc.PDOpenTests.DocumentOfTheTemplate();
            DB.ExecuteNC("UPDATE CARD SET MOVETYPE = @in WHERE CODE = @card", "in", (int)DocMoveType.Input, "card", card);
            new Reps().AddCardJournalOper(card, "pd.p7s", OperFileType.TransportMessage, DocSendStt.Received, null, null, null, null, "12345678", "partner@ukr.net", "test", receptDate: Day.AddDays(2));
            RTFDoc.PDMenuTests.InMainWindow(served => served
                .Serve<IProtect>("CanProcess", a => new RefusingProtect().CanProcess((long)a[0], (bool)a[1]))
                .Serve<IUser>("GetAccessToTmplDogForUser", a => DogAccessToTmpl.None), main =>
            {
                Assert.Equal(card, Convert.ToInt64(Assert.Single(Shown(CorrespJournalMode.Incoming, Day.AddDays(2), (journal, grid) =>
                    typeof(UltraGrid).GetMethod("OnViewCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { grid, new DataGridViewCellEventArgs(0, 0) }))).Cells["CODE"].Value));
                var view = Assert.IsType<global::EvreTix.RTFDoc.RTFView.UCDoc>(Assert.Single(main.TabUserControls));
                Assert.Equal(card, view.ParentNavControl.NavDocData.FCardCode);
                view.Dispose();
            });
        }

        /// <summary>
        /// A message's file saved from the mail box (the menu's export, as the main window runs the view's tool): the file
        /// dialog offers the file's name, and the file written holds the body the server keeps for the operation
        /// (IReps.GetCardJournalByCode).
        /// </summary>
        [Fact]
        public void AMessagesFileIsSavedFromTheMailBox()
        {
            const long card = 900000765, org = 900000765;
            System.Transactions.Transaction.Current = null;
            DB.ExecuteNC("DELETE FROM CARD WHERE CODE = @card", "card", card);
            DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", org);
            DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@org, '90000765', 'Поштова скринька')", "org", org);
            DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, MOVETYPE, DOCNAME) VALUES (@card, @org, @in, 'Лист партнера')", "card", card, "org", org, "in", (int)DocMoveType.Input);
            byte[] body = { 0x30, 0x82, 0x01, 0x02 };
            new Reps().AddCardJournalOper(card, "msg765.p7s", OperFileType.TransportMessage, DocSendStt.Received, null, body, null, null, "12345678", "partner@ukr.net", "test", receptDate: Day.AddDays(3));
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mailbox-export-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            string offered = null;
            // the save dialog, while it is open: its name is the one offered; the folder's path is typed before it
            Timer answer = FileDialogAnswer("Save", name => System.IO.Path.Combine(folder, offered = name));

            IMainWindow mainWindow = Globals.MainWindow;
            Globals.MainWindow = (IMainWindow)new MainWindow().GetTransparentProxy();
            try
            {
                using (new ServedObjects().Serve<IProtect>("CanProcess", a => new RefusingProtect().CanProcess((long)a[0], (bool)a[1])))
                {
                    Shown(CorrespJournalMode.Correspondence, Day.AddDays(3), (journal, grid) =>
                    {
                        grid.ActiveRow = grid.Rows[0];
                        answer.Start();
                        typeof(Journal).GetMethod("export_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(journal, new object[] { new ButtonTool("export") });
                    });
                    Assert.Equal("msg765.p7s", offered);
                    Assert.Equal(body, System.IO.File.ReadAllBytes(System.IO.Path.Combine(folder, "msg765.p7s")));
                }
            }
            finally
            {
                answer.Dispose();
                Globals.MainWindow = mainWindow;
                System.IO.Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The unread mail (the journal's tool unread_filter_state, as the main window runs the view's tool): of the
        /// operations received and sent, the one the mail filter marked unread (IReps.MarkDocOpUnreaded) alone is listed;
        /// the tool set_read_flag marks the listed ones read, after which the filter lists none, the journal all.
        /// </summary>
        [Fact]
        public void TheUnreadFilterListsTheUnreadMailUntilItIsMarkedRead()
        {
            const long org = 900000766, card = 900000766;
            DateTime day = Day.AddDays(4);
            System.Transactions.Transaction.Current = null;
            DB.ExecuteNC("DELETE FROM CARDUREAD2 WHERE DOCID = @card", "card", card);
            DB.ExecuteNC("DELETE FROM CARD WHERE CODE = @card", "card", card);
            DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", org);
            DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@org, '90000766', 'Поштова скринька')", "org", org);
            DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, MOVETYPE, DOCNAME) VALUES (@card, @org, @in, 'Лист партнера')", "card", card, "org", org, "in", (int)DocMoveType.Input);
            IReps reps = new Reps();
            reps.AddCardJournalOper(card, "sent766.p7s", OperFileType.TransportMessage, DocSendStt.Sended, null, null, null, null, "12345678", "partner@ukr.net", "test", receptDate: day.AddHours(9));
            reps.AddCardJournalOper(card, "in766.p7s", OperFileType.TransportMessage, DocSendStt.Received, null, null, null, null, "12345678", "partner@ukr.net", "test", receptDate: day.AddHours(10));
            reps.MarkDocOpUnreaded(UreadDocType.Document, card, DocSendStt.Received, "Лист партнера");
            Action<Journal, UltraGrid> unreadOnly = (journal, grid) => typeof(Journal).GetMethod("unread_filter_state_Execute", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(journal, new object[] { new StateButtonTool("unread_filter_state") { Checked = true } });

            IMainWindow mainWindow = Globals.MainWindow;
            long user = Globals.UserID;
            Globals.MainWindow = (IMainWindow)new MainWindow().GetTransparentProxy();
            Globals.UserID = 0; // the administrator of the schema's IUSER, whom the mark names
            try
            {
                using (new ServedObjects().Serve<IProtect>("CanProcess", a => new RefusingProtect().CanProcess((long)a[0], (bool)a[1])))
                {
                    Assert.Equal(2, Shown(CorrespJournalMode.Correspondence, day).Count);
                    var unread = new List<string>();
                    Shown(CorrespJournalMode.Correspondence, day, (journal, grid) =>
                    {
                        unreadOnly(journal, grid);
                        unread.AddRange(grid.Rows.Cast<UltraGridRow>().Select(r => (string)r.Cells["FILENAME"].Value));
                        typeof(Journal).GetMethod("set_read_flag_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(journal, new object[] { new ButtonTool("set_read_flag") });
                    });
                    Assert.Equal(new[] { "in766.p7s" }, unread);
                    Assert.Empty(Shown(CorrespJournalMode.Correspondence, day, unreadOnly));
                    Assert.Equal(2, Shown(CorrespJournalMode.Correspondence, day).Count);
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.UserID = user;
                DB.ExecuteNC("DELETE FROM CARDUREAD2 WHERE DOCID = @card", "card", card);
            }
        }

        /// <summary>
        /// The receipt protocol after a mail receiving that brought nothing new (FormMailProto.ShowProtoEx, as the mail's
        /// context hands it the protocol in the automatic receiving): the receipt on the user's own document that the mail
        /// filter marked unread (IReps.MarkDocOpUnreaded) is shown in it, and marked read as the protocol closes, so the
        /// next receiving shows nothing.
        /// </summary>
        [Fact]
        public void TheReceiptProtocolShowsTheUnreadReceiptOfTheUsersDocumentOnce()
        {
            const long org = 900000767, card = 900000767;
            System.Transactions.Transaction.Current = null;
            DB.ExecuteNC("DELETE FROM CARDUREAD2 WHERE DOCID = @card", "card", card);
            DB.ExecuteNC("DELETE FROM CARD WHERE CODE = @card", "card", card);
            DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", org);
            DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@org, '90000767', 'Поштова скринька')", "org", org);
            DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, MOVETYPE, DOCNAME, CRTUSER) VALUES (@card, @org, @out, 'Лист 767', 0)", "card", card, "org", org, "out", (int)DocMoveType.Output);
            IReps reps = new Reps();
            reps.AddCardJournalOper(card, "kvt767.p7s", OperFileType.TransportMessage, DocSendStt.DoveDelivered, null, null, 1, null, "12345678", "partner@ukr.net", "test", receptDate: Day.AddDays(5));
            reps.MarkDocOpUnreaded(UreadDocType.Document, card, DocSendStt.DoveDelivered, "Лист 767");

            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm, user = Globals.UserID;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = org;
            Globals.UserID = 0; // the administrator of the schema's IUSER, who made the document
            try
            {
                global::EvreTix.Mail.FormMailProto.ShowProtoEx(new global::ZvitShared.Mechanics.MailRcvPrt(), true, true);
                Assert.Contains("Лист 767", Assert.Single(window.Dialogs));
                global::EvreTix.Mail.FormMailProto.ShowProtoEx(new global::ZvitShared.Mechanics.MailRcvPrt(), true, true);
                Assert.Single(window.Dialogs);
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
                Globals.UserID = user;
                DB.ExecuteNC("DELETE FROM CARDUREAD2 WHERE DOCID = @card", "card", card);
            }
        }

        /// <summary>
        /// Answers Mono's file dialog once started, while the dialog is open: its name box gets the path made from the name
        /// it offers, then its button (Save, Open) is pressed; when no such dialog is open within 30 s (a loaded machine is
        /// slow to open it), the open modal window is closed, so none is left open.
        /// </summary>
        internal static Timer FileDialogAnswer(string button, Func<string, string> path)
        {
            var answer = new Timer { Interval = 200 };
            int ticks = 0;
            answer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                ComboBox name = dialog == null ? null : All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (name == null && ++ticks == 150) // no such dialog: none is left open
                {
                    answer.Stop();
                    dialog?.Close();
                }
                if (name == null) return;
                answer.Stop();
                name.Text = path(name.Text);
                All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
            };
            return answer;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }
    }
}
