using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using ezvit;
using EvreTix;
using EvreTix.Spr;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using Tests.Station;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// The partners' list (EvreTix.Spr.UCPartnerRst, Довідники → Контрагенти), past the licence check, over the server's
    /// published IPartner on the PostgreSQL database (db/pg/create.sh): the firm's groups and partners, a partner added and
    /// edited in its card, moved to another group through the groups' picker, deleted.
    /// </summary>
    public class SprPartnerRstTests
    {
        private const long Firm = 900000241;

        // The server's object answering the client's call of that name and number of arguments.
        private static object Served(object server, string method, object[] args)
        {
            try
            {
                return server.GetType().GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        // The main window, its questions to the user answered OK.
        private sealed class SayingOk : RealProxy
        {
            private readonly FormMain _Main;
            public SayingOk(FormMain main) : base(typeof(IMainWindow)) { _Main = main; }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = call.MethodName == "SafeMsgBox" ? DialogResult.OK : call.MethodBase.Invoke(_Main, call.Args);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        private static long Scalar(string sql)
        {
            return Convert.ToInt64(ZvData.DB.ExecuteScalarNC(sql, "org", Firm));
        }

        private static void Clear()
        {
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNERBNK WHERE IDPARTNER IN (SELECT P.CODE FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org)", "org", Firm);
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNERCONTACTSEMAIL WHERE PARTNERCONTACT IN (SELECT C.CODE FROM HBPARTNERCONTACTS C INNER JOIN HBPARTNER P ON P.CODE = C.IDPARTNER INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org)", "org", Firm);
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNERCONTACTS WHERE IDPARTNER IN (SELECT P.CODE FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org)", "org", Firm);
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNERADR WHERE IDPARTNER IN (SELECT P.CODE FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org)", "org", Firm);
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Firm);
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNERGRP WHERE IDORG = @org", "org", Firm);
        }

        // Opens the list as the menu item does (on the firm's two groups, the first holding one partner) and runs the job.
        private static void Open(Action<UCPartnerRst, UltraGrid> job)
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            Clear();
            ZvData.DB.ExecuteNC("INSERT INTO HBPARTNERGRP (IDORG, NUM, NAME) VALUES (@org, 1, 'Покупці')", "org", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO HBPARTNERGRP (IDORG, NUM, NAME) VALUES (@org, 2, 'Постачальники')", "org", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO HBPARTNER (IDPARTNERGRP, NUM, NAME) SELECT CODE, '11111111', 'ТОВ Перший' FROM HBPARTNERGRP WHERE IDORG = @org AND NUM = 1", "org", Firm);

            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            IMainWindow mainWindow = Globals.MainWindow;
            try
            {
                using (var services = new FakeServices())
                {
                    var partner = new ZvitPublishedObjects.Server.Partner();
                    var roles = new ZvitPublishedObjects.Server.ManageRolesData();
                    var journal = new ZvitPublishedObjects.Server.JournalEvents();
                    var books = new ZvitPublishedObjects.Server.RefBook();
                    var mail = new ZvitPublishedObjects.Server.ZMail();
                    // a data set goes to the server and comes back as a copy, as over the channel
                    services.Add<IPartner>((m, a) => Served(partner, m, m == "DataSetUpdate" ? new object[] { ((PartnerDS)a[0]).Copy() } : a));
                    services.Add<IManageRolesData>((m, a) => Served(roles, m, a));
                    services.Add<IJournalEvents>((m, a) => Served(journal, m, a));
                    services.Add<IRefBook>((m, a) => Served(books, m, a));
                    services.Add<IZMail>((m, a) => Served(mail, m, a));
                    // the licence stand-in: every module refused
                    services.Add<IProtect>((m, a) => m == "GetEnabledModules" ? (object)new System.Collections.Generic.List<int>() : false);
                    using (var main = new FormMain())
                    {
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = Firm };
                        Globals.CurrentFirm = Firm;
                        Assert.False(main.RunCommand("mnuPartners")); // the licence refuses the module BN
                        // What mnuPartners' handler runs once CanRunModule allows BN.
                        main.Show(); // the dialogs' owner, shown before its tabs open, as the station's
                        UCPartnerRst.Run(main);
                        Globals.MainWindow = (IMainWindow)new SayingOk(main).GetTransparentProxy();
                        var view = Assert.Single(main.TabUserControls.OfType<UCPartnerRst>());
                        job(view, (UltraGrid)view.Controls.Find("ugPartner", true).Single());
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.MainWindow = mainWindow;
                Clear();
                string settings = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
                foreach (string name in new[] { "UCPartnerRst", "FormZvitSpr2009" })
                    System.IO.File.Delete(System.IO.Path.Combine(settings, name + ".xml"));
            }
        }

        // Runs the tool as the main window does, while a timer handles the dialog of type T that it opens.
        private static void Tool<T>(UCPartnerRst view, string key, Action<T> dialog) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null || !form.Visible) return;
                timer.Stop();
                dialog(form);
            };
            timer.Start();
            try
            {
                typeof(UCPartnerRst).GetMethod(key + "_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new ButtonTool(key) });
            }
            finally { timer.Dispose(); }
        }

        // The card's dialog: the EDRPOU and name (and the head, Керівник) typed, then Зберегти.
        private static Action<UCPartnerDlg> Card(string edrpou, string name, string lead = null)
        {
            return dlg =>
            {
                UCPartner card = dlg.Controls.OfType<UCPartner>().Single();
                card.Controls.Find("NUM_ultraTextEditor", true).Single().Text = edrpou;
                card.Controls.Find("NAME_ultraTextEditor", true).Single().Text = name;
                if (lead != null) card.Controls.Find("uteLeadFio", true).Single().Text = lead;
                dlg.ValidateChildren(); // the focus leaves the editors for the button
                dlg.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Зберегти").PerformClick();
            };
        }

        private static string[] Names(UltraGrid grid)
        {
            return grid.Rows.Select(r => (string)r.Cells["NAME"].Value).ToArray();
        }

        /// <summary>
        /// The list opens with the firm's groups and partners, in a tab of the main window, which keeps its size and place (the
        /// view's load took its tab for a dialog and widened and centred the main window as a dialog's form); the main window's
        /// refresh lists each group once.
        /// </summary>
        [Fact]
        public void TheListOpensWithTheFirmsGroupsAndPartners()
        {
            Open((view, partners) =>
            {
                Assert.Equal(new System.Drawing.Size(1024, 700), view.FindForm().Size); // as the main window opens
                UltraGrid groups = (UltraGrid)view.Controls.Find("ugGroup", true).Single();
                Assert.Equal(new[] { "Покупці", "Постачальники" }, groups.Rows.Select(r => (string)r.Cells["NAME"].Value).ToArray());
                Assert.Equal(new[] { "ТОВ Перший" }, Names(partners));
                // the main window's refresh (Оновити, the tab shown again) merges the groups read again into those listed
                ((FormMain)view.FindForm()).RefreshView(false);
                Assert.Equal(new[] { "Покупці", "Постачальники" }, groups.Rows.Select(r => (string)r.Cells["NAME"].Value).ToArray());
            });
        }

        /// <summary>
        /// The list's tab comes back after another view's, which worded Додати запис its own way: the list words its tools again
        /// (Додавання партнера, from its texts, whose resources were missing).
        /// </summary>
        [Fact]
        public void TheListsToolCaptionsComeBackWithItsTab()
        {
            Open((view, partners) =>
            {
                Globals.MainWindow.LinkControl(new UserControl());
                Globals.MainWindow.SetMenuItemCaption("add_rec", "Додати запис");
                Globals.MainWindow.ActivateControl(view);
                Assert.Equal("Додавання партнера", Globals.MainWindow.GetButtonToolByName("add_rec").SharedProps.Caption);
            });
        }

        /// <summary>
        /// Another tab shown after the list's gets the menu file's words for the tools (Довідники → Співробітники showed the
        /// list's Додавання партнера for its Додати запис).
        /// </summary>
        [Fact]
        public void AnotherTabShowsTheMenuFilesToolCaptions()
        {
            Open((view, partners) =>
            {
                var other = new UserControl();
                Globals.MainWindow.LinkControl(other);
                Globals.MainWindow.ActivateControl(view); // the list words its tools
                Globals.MainWindow.ActivateControl(other);
                Assert.Equal("Додати запис", Globals.MainWindow.GetButtonToolByName("add_rec").SharedProps.Caption);
            });
        }

        [Fact]
        public void APartnerIsAddedAndEditedInItsCard()
        {
            Open((view, partners) =>
            {
                Tool(view, "add_rec", Card("22222222", "ТОВ Другий"));
                Assert.Equal("ТОВ Другий", ZvData.DB.ExecuteScalarNC("SELECT P.NAME FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org AND G.NUM = 1 AND P.NUM = '22222222'", "org", Firm));
                Assert.Equal(new[] { "ТОВ Другий", "ТОВ Перший" }, Names(partners).OrderBy(n => n).ToArray());

                partners.ActiveRow = partners.Rows.Single(r => (string)r.Cells["NAME"].Value == "ТОВ Перший");
                Tool(view, "edit_rec", Card("11111111", "ТОВ Перший плюс", "Іваненко"));
                Assert.Equal("Іваненко", ZvData.DB.ExecuteScalarNC("SELECT P.LEADFIO FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org AND P.NUM = '11111111'", "org", Firm));
                Assert.Equal("ТОВ Перший плюс", ZvData.DB.ExecuteScalarNC("SELECT P.NAME FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org AND P.NUM = '11111111'", "org", Firm));
                Assert.Contains("ТОВ Перший плюс", Names(partners));
            });
        }

        /// <summary>
        /// After Додавання партнера the list's Дії → Експорт в DBF and Експорт в XML stay offered (they were greyed until the
        /// list was opened again: the view asked the grid's rows while the list changed, before the grid had them).
        /// </summary>
        [Fact]
        public void TheListIsExportedAfterAPartnerIsAdded()
        {
            Open((view, partners) =>
            {
                Tool(view, "add_rec", Card("22222222", "ТОВ Другий"));
                Assert.Equal(2, partners.Rows.Count);
                Assert.True(Globals.MainWindow.GetButtonToolByName("export").SharedProps.Enabled);
                Assert.True(Globals.MainWindow.GetButtonToolByName("exportXML").SharedProps.Enabled);
            });
        }

        /// <summary>
        /// A partner's card → Адреси → Додати запис, its address and e-mail given, Зберегти: the card opens again with its Адреса
        /// (neither schema had HBPARTNERADR, the server wrote and read none), and Дії → Додати до адресної книги gets the
        /// e-mail from the server (IPartner.GetPartnerAdrFields threw NotImplementedException).
        /// </summary>
        [Fact]
        public void APartnersAddressIsSavedAndGivesItsEMail()
        {
            Open((view, partners) =>
            {
                partners.ActiveRow = partners.Rows[0];
                Tool<UCPartnerDlg>(view, "edit_rec", dlg =>
                {
                    UCPartner card = dlg.Controls.OfType<UCPartner>().Single();
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)typeof(UCPartner).GetField("tabPages", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
                    tabs.SelectedTab = tabs.Tabs[2];
                    typeof(UCPartner).GetMethod("uToolbarsManager_ToolClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(card, new object[] { null, new ToolClickEventArgs(new ButtonTool("add_rec"), null) });
                    ((UltraGrid)card.Controls.Find("ultraGrid2", true).Single()).PerformAction(UltraGridAction.ExitEditMode);
                    var address = (System.Data.DataRowView)((BindingSource)typeof(UCPartner).GetField("Adr_bSource", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card)).Current;
                    address["ADDADDRESS"] = "м. Київ, вул. Хрещатик, 1";
                    address["EMAIL"] = "first@example.com";
                    dlg.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Зберегти").PerformClick();
                });
                string shown = null;
                Tool<UCPartnerDlg>(view, "edit_rec", dlg =>
                {
                    shown = dlg.Controls.Find("Address_ultraTextEditor", true).Single().Text;
                    dlg.DialogResult = DialogResult.OK; // closed as seen, nothing changed
                });
                Assert.Equal("м. Київ, вул. Хрещатик, 1", shown);
                long code = Scalar("SELECT P.CODE FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org");
                Assert.Equal("first@example.com", new ZvitPublishedObjects.Server.Partner().GetPartnerAdrFields(new[] { "EMAIL" }, code, true)["EMAIL"]);
            });
        }

        /// <summary>
        /// Адресна книга → Додати адресата → the partner's picker (FormAddrBookRec.SelectPartner: book 47, Контрагенти) lists a
        /// partner with an address: the book's query joins the address's AREA, LOCALITY and STREET to the books' integer CODE,
        /// which PostgreSQL refused while the schema made those columns text ("operator does not exist: integer = character varying").
        /// </summary>
        [Fact]
        public void APartnerWithAnAddressIsListedInTheAddresseesPicker()
        {
            Open((view, partners) =>
            {
                var server = new ZvitPublishedObjects.Server.Partner();
                PartnerDS ds = server.GetPartnerDSByCode(Scalar("SELECT P.CODE FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org"));
                PartnerDS.HBPARTNERADRRow address = ds.HBPARTNERADR.NewHBPARTNERADRRow();
                address.IDPARTNER = ds.HBPARTNERONE[0].CODE;
                address.ADDADDRESS = "м. Київ, вул. Хрещатик, 1";
                ds.HBPARTNERADR.AddHBPARTNERADRRow(address);
                server.DataSetUpdate(ds);
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    FormZvitSpr picker = Application.OpenForms.OfType<FormZvitSpr>().FirstOrDefault(f => f.Visible);
                    if (picker == null) return;
                    timer.Stop();
                    UltraGrid book = FindGrid(picker);
                    book.ActiveRow = book.Rows.First(r => (string)r.Cells["NUM"].Value == "11111111");
                    typeof(FormZvitSpr).GetMethod("ubtnSelect_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker, new object[] { null, EventArgs.Empty });
                };
                timer.Start();
                try
                {
                    Assert.Equal("ТОВ Перший", FormZvitSpr.GetRecord(47, string.Empty)["NAME"]);
                }
                finally { timer.Dispose(); }
            });
        }

        [Fact]
        public void APartnerIsMovedToTheGroupChosen()
        {
            Open((view, partners) =>
            {
                partners.ActiveRow = partners.Rows[0];
                Tool<FormZvitSpr>(view, "move_to_another_group", picker =>
                {
                    UltraGrid book = FindGrid(picker);
                    book.ActiveRow = book.Rows.Single(r => (string)r.Cells["NAME"].Value == "Постачальники");
                    typeof(FormZvitSpr).GetMethod("ubtnSelect_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker, new object[] { null, EventArgs.Empty });
                });
                Assert.Equal(2L, Scalar("SELECT G.NUM FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org AND P.NUM = '11111111'"));
            });
        }

        private static UltraGrid FindGrid(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is UltraGrid g) return g;
                UltraGrid inner = FindGrid(c);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>
        /// Дії → Історія документообігу контрагента: a period chosen, Протокол заборони на відправку opens in its tab with the ban
        /// of the partner's document flow that Заборонити документообіг set (the server's rows came into a table with no columns).
        /// </summary>
        [Fact]
        public void TheProtocolOfTheBansShowsThePartnersBan()
        {
            Open((view, partners) =>
            {
                new ZvitPublishedObjects.Server.Partner().SavePartnerHistoryEvent(Scalar("SELECT MIN(P.CODE) FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org"),
                    PartnerEventKind.SetPartnerDfDenied);
                Tool<global::EvreTix.Spr.Partner.FormSelRepPer>(view, "show_partner_df_history", form => form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick());
                var protocol = Assert.Single(Globals.MainWindow.TabUserControls.OfType<global::EvreTix.Spr.Partner.UCPartnerDFRep>());
                var bans = (UltraGrid)protocol.Controls.Find("ugPtnHistory", true).Single();
                Assert.Equal("11111111", Assert.Single(bans.Rows).Cells["EDRPOU"].Value);
            });
        }

        /// <summary>
        /// The protocol's print (UCPartnerDFRep's print, its GridPrintDocument) printed twice: the first page's header takes the
        /// size it was given, half again, each time (the size grew by half again on every print).
        /// </summary>
        [Fact]
        public void TheProtocolsHeaderKeepsItsSizeFromPrintToPrint()
        {
            Type type = typeof(global::EvreTix.Spr.Partner.UCPartnerDFRep).Assembly.GetType("EvreTix.Spr.Partner.GridPrintDocument");
            using (var doc = (Infragistics.Win.Printing.UltraPrintDocument)Activator.CreateInstance(type, true))
            using (var page = new System.Drawing.Bitmap(800, 600))
            using (var graphics = System.Drawing.Graphics.FromImage(page))
            {
                type.GetProperty("HeaderCaption").SetValue(doc, "Протокол");
                type.GetProperty("FontSize").SetValue(doc, 10f);
                type.GetProperty("CaptFontFamily").SetValue(doc, System.Drawing.FontFamily.GenericSansSerif);
                typeof(Infragistics.Win.Printing.UltraPrintDocument).GetProperty("PageNumber").SetValue(doc, 1);
                for (int print = 0; print < 2; print++)
                    type.GetMethod("OnPageHeaderPrinting", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(doc,
                        new object[] { new Infragistics.Win.Printing.HeaderFooterPrintingEventArgs(graphics, new System.Drawing.Rectangle(10, 10, 780, 80)) });
                Assert.Equal(10f, type.GetProperty("FontSize").GetValue(doc));
            }
        }

        /// <summary>
        /// Позначити всіх ticks every partner and, cleared, unticks them (the grid's own check column UCHECKED, unticked until
        /// ticked, was a text column of the data set, whose empty text ended the station in FormatException).
        /// </summary>
        [Fact]
        public void AllPartnersAreTickedAndUntickedTogether()
        {
            Open((view, partners) =>
            {
                var all = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)view.Controls.Find("uceCheckAll", true).Single();
                all.Checked = true;
                Assert.Equal(true, Assert.Single(partners.Rows).Cells["UCHECKED"].Value);
                all.Checked = false;
                Assert.Equal(false, partners.Rows[0].Cells["UCHECKED"].Value);
            });
        }

        [Fact]
        public void APartnerIsDeleted()
        {
            Open((view, partners) =>
            {
                partners.ActiveRow = partners.Rows[0];
                typeof(UCPartnerRst).GetMethod("del_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new ButtonTool("del_rec") });
                Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org"));
                Assert.Empty(Names(partners));
            });
        }

        /// <summary>
        /// A partner with no group (HBPARTNER.IDPARTNERGRP empty), its card opened by its code, the name changed, Зберегти: the
        /// name is saved and the save reports success (the journal's text took the empty group for a code and threw
        /// InvalidCastException).
        /// </summary>
        [Fact]
        public void APartnerWithNoGroupIsSavedInItsCard()
        {
            Open((view, partners) =>
            {
                try
                {
                    ZvData.DB.ExecuteNC("INSERT INTO HBPARTNER (NUM, NAME) VALUES ('33333333', 'ТОВ Третій')");
                    UCPartner.Run(Globals.MainWindow, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM HBPARTNER WHERE NUM = '33333333'")));
                    UCPartner card = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCPartner>());
                    card.Controls.Find("NAME_ultraTextEditor", true).Single().Text = "ТОВ Третій плюс";
                    card.ValidateChildren();
                    Assert.True(card.SaveData());
                    Assert.Equal("ТОВ Третій плюс", ZvData.DB.ExecuteScalarNC("SELECT NAME FROM HBPARTNER WHERE NUM = '33333333'"));
                }
                finally
                {
                    ZvData.DB.ExecuteNC("DELETE FROM HBPARTNER WHERE NUM = '33333333'");
                }
            });
        }

        /// <summary>
        /// A partner's card opened by its code after the partner was deleted (by another station): the card opens, empty (the
        /// card took the first row of its empty data set and threw).
        /// </summary>
        [Fact]
        public void ACardOpensForAPartnerDeletedMeanwhile()
        {
            Open((view, partners) =>
            {
                long code = Scalar("SELECT MIN(P.CODE) FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org");
                ZvData.DB.ExecuteNC("DELETE FROM HBPARTNER WHERE CODE = @code", "code", code);
                UCPartner.Run(Globals.MainWindow, code);
                Assert.Equal(code, Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCPartner>()).GetPartnerCode);
            });
        }

        /// <summary>
        /// A group added on the list (Додати with the groups in front) is written to HBPARTNERGRP with its code, so that a
        /// partner can then be added to it (the server's DataSetUpdate left the groups' rows out: the new group had no code).
        /// </summary>
        [Fact]
        public void AGroupIsAddedWithItsCodeAndTakesAPartner()
        {
            Open((view, partners) =>
            {
                Tool<formPartnerGrpEdit>(view, "add", dlg =>
                {
                    var boxes = dlg.Controls.OfType<TextBox>().ToArray();
                    boxes[0].Text = "3";
                    boxes[1].Text = "Інші";
                    dlg.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
                Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM HBPARTNERGRP WHERE IDORG = @org AND NUM = 3"));
                // the new group chosen in the groups' list
                var bsGrp = (BindingSource)typeof(UCPartnerRst).GetField("bsGrp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                bsGrp.Position = bsGrp.List.Cast<System.Data.DataRowView>().ToList().FindIndex(r => (string)r["NAME"] == "Інші");
                Tool(view, "add_rec", Card("33333333", "ТОВ Третій"));
                Assert.Equal(3L, Scalar("SELECT G.NUM FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org AND P.NUM = '33333333'"));
            });
        }

        /// <summary>
        /// A partner's card → Рахунки → Додати запис (the card's own tools in its dialog: they did nothing, the card never set
        /// its leave to edit), the account's bank chosen from its book (the book's CODE, as the data layers join a partner's
        /// account, and its MFO), type and currency set, Зберегти: the account is saved (the server wrote none) and the card
        /// opens again with it and its books' names.
        /// </summary>
        [Fact]
        public void APartnersBankAccountIsSavedAndTheCardOpensAgainWithIt()
        {
            ZvData.DB.ExecuteNC("DELETE FROM HBBANK WHERE CODE = 900241");
            ZvData.DB.ExecuteNC("DELETE FROM HBACCTYPE WHERE CODE = 900241");
            ZvData.DB.ExecuteNC("INSERT INTO HBBANK (CODE, NUM, NAME, IKOD) VALUES (900241, '300241', 'Банк 241', '00024124')");
            ZvData.DB.ExecuteNC("INSERT INTO HBACCTYPE (CODE, NUM, NAME) VALUES (900241, 41, 'Поточний')");
            try
            {
                Open((view, partners) =>
                {
                    partners.ActiveRow = partners.Rows[0];
                    Tool<UCPartnerDlg>(view, "edit_rec", dlg =>
                    {
                        UCPartner card = dlg.Controls.OfType<UCPartner>().Single();
                        var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)typeof(UCPartner).GetField("tabPages", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
                        tabs.SelectedTab = tabs.Tabs[1];
                        typeof(UCPartner).GetMethod("uToolbarsManager_ToolClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(card, new object[] { null, new ToolClickEventArgs(new ButtonTool("add_rec"), null) });
                        // the new row's number cell left as the user leaves it; the account then filled as its box and the type's book write it
                        ((UltraGrid)card.Controls.Find("ultraGrid1", true).Single()).PerformAction(UltraGridAction.ExitEditMode);
                        var account = (System.Data.DataRowView)((BindingSource)typeof(UCPartner).GetField("Bnk_bSource", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card)).Current;
                        account["ACCNUM"] = "UA213223130000026007233566001";
                        account["ACCTYPE"] = 900241;
                        var timer = new Timer { Interval = 100 };
                        timer.Tick += (s, e) =>
                        {
                            FormZvitSpr picker = Application.OpenForms.OfType<FormZvitSpr>().FirstOrDefault();
                            if (picker == null || !picker.Visible) return;
                            timer.Stop();
                            UltraGrid book = FindGrid(picker);
                            book.ActiveRow = book.Rows.Single(r => (string)r.Cells["NAME"].Value == "Банк 241");
                            typeof(FormZvitSpr).GetMethod("ubtnSelect_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker, new object[] { null, EventArgs.Empty });
                        };
                        timer.Start();
                        typeof(UCPartner).GetMethod("BankName_ultraTextEditor_EditorButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(card, new object[] { null, null });
                        timer.Dispose();
                        Assert.Equal("300241", account["BankMFO"]);
                        dlg.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Зберегти").PerformClick();
                    });
                    Assert.Equal(900241L, Scalar("SELECT B.BANK FROM HBPARTNERBNK B INNER JOIN HBPARTNER P ON P.CODE = B.IDPARTNER INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org"));
                    Tool<UCPartnerDlg>(view, "edit_rec", dlg =>
                    {
                        UCPartner card = dlg.Controls.OfType<UCPartner>().Single();
                        var account = ((PartnerDS)typeof(UCPartner).GetField("PartnerOneDS", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(card)).HBPARTNERBNK.Single();
                        Assert.Equal("UA213223130000026007233566001", account.ACCNUM);
                        Assert.Equal("Банк 241", account.BANKNAME);
                        Assert.Equal("Поточний", account.ACCTYPENAME);
                        dlg.DialogResult = DialogResult.OK; // closed as seen, nothing changed
                    });
                });
            }
            finally
            {
                ZvData.DB.ExecuteNC("DELETE FROM HBBANK WHERE CODE = 900241");
                ZvData.DB.ExecuteNC("DELETE FROM HBACCTYPE WHERE CODE = 900241");
            }
        }

        /// <summary>
        /// A partner's card → Контактні дані → Додати запис: the contact's form, its name typed, E-Mail → Додати (threw
        /// StrongTypingException: the new e-mail row got no CODE), the address typed, OK (its banned-domain check,
        /// IZMail.CheckDomainMailAddress, threw), Зберегти: the contact and its e-mail are saved (the server wrote no contact)
        /// and the card opens again with them.
        /// </summary>
        [Fact]
        public void APartnersContactWithAnEMailIsSavedAndTheCardOpensAgainWithIt()
        {
            Open((view, partners) =>
            {
                partners.ActiveRow = partners.Rows[0];
                Tool<UCPartnerDlg>(view, "edit_rec", dlg =>
                {
                    UCPartner card = dlg.Controls.OfType<UCPartner>().Single();
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)typeof(UCPartner).GetField("tabPages", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
                    tabs.SelectedTab = tabs.Tabs[6]; // Контактні дані
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        FormPartnerContactsEdit form = Application.OpenForms.OfType<FormPartnerContactsEdit>().FirstOrDefault();
                        if (form == null || !form.Visible) return;
                        timer.Stop();
                        form.Controls.Find("utxtName", true).Single().Text = "Бухгалтерія";
                        typeof(FormPartnerContactsEdit).GetMethod("ultraToolbarsManager2_ToolClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new ToolClickEventArgs(new ButtonTool("add_rec"), null) });
                        var mails = (UltraGrid)form.Controls.Find("ugEMail", true).Single();
                        mails.PerformAction(UltraGridAction.ExitEditMode);
                        mails.Rows[0].Cells["EMAIL"].Value = "buh@svitanok.ua";
                        typeof(FormPartnerContactsEdit).GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    };
                    timer.Start();
                    typeof(UCPartner).GetMethod("uToolbarsManager_ToolClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(card, new object[] { null, new ToolClickEventArgs(new ButtonTool("add_rec"), null) });
                    timer.Dispose();
                    dlg.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Зберегти").PerformClick();
                });
                Assert.Equal("buh@svitanok.ua", ZvData.DB.ExecuteScalarNC("SELECT E.EMAIL FROM HBPARTNERCONTACTSEMAIL E INNER JOIN HBPARTNERCONTACTS C ON C.CODE = E.PARTNERCONTACT"
                    + " INNER JOIN HBPARTNER P ON P.CODE = C.IDPARTNER INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org AND C.NAME = 'Бухгалтерія'", "org", Firm));
                Tool<UCPartnerDlg>(view, "edit_rec", dlg =>
                {
                    var card = (PartnerDS)typeof(UCPartner).GetField("PartnerOneDS", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(dlg.Controls.OfType<UCPartner>().Single());
                    Assert.Equal(card.HBPARTNERCONTACTS.Single().CODE, card.HBPARTNERCONTACTSEMAIL.Single(r => r.EMAIL == "buh@svitanok.ua").PARTNERCONTACT);
                    dlg.DialogResult = DialogResult.OK; // closed as seen, nothing changed
                });
            });
        }
    }
}
