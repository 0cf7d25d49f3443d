/*
 * Drives the reference books' list view (UCRefBookList), its record dialog (EditSpr) and the
 * books' rights panel against the server's RefBook, which reads the book descriptions and the
 * PostgreSQL test database. Each list test sets the static Globals.MainWindow to a
 * RealProxy-backed IMainWindow that records linked tabs and message boxes, sets a fixed context,
 * and resets the subsystem access cache. It then serves the needed IRefBook and IManageRolesData
 * calls inside a using block, and restores all three globals in finally. Modal dialogs are handled
 * from a 100 ms WinForms timer whose tick finds the visible EditSpr, acts on it and closes it,
 * because the handler that opened it does not return until then. Rows a test writes are deleted
 * before and after it, so reruns start from the same counts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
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
using ZvitInterface.Adm;
using ZvitShared.Helpers;

namespace Tests.EvreTix
{
    /// <summary>
    /// The list of the general reference books (UCRefBookList), as the main window's Довідники menu opens it: the
    /// books come from the server's IRefBook list (RefBook over config/ZVITSPR.XML and the PostgreSQL test database), grouped,
    /// and the first book's records are shown at once.
    /// </summary>
    public class SprRefBookListTests
    {
        /// <summary>
        /// Answers the IMainWindow calls the view makes: GetTransparentProxy yields an object
        /// castable to IMainWindow, and every call on it arrives in Invoke as a message to dispatch
        /// by name.
        /// </summary>
        private sealed class MainWindow : RealProxy
        {
            /// <summary>
            /// Every control the view links as a tab, in order; get_TabUserControls hands back a
            /// fresh array of them, and the tests find the list view with Tabs.Single().
            /// </summary>
            public readonly List<UserControl> Tabs = new List<UserControl>();
            /// <summary>
            /// The text of each SafeMsgBox call, in order, so a test can require that exactly one
            /// message was shown and compare its wording.
            /// </summary>
            public readonly List<string> Messages = new List<string>();

            /// <summary>
            /// Passing IMainWindow fixes the interface the transparent proxy claims to implement.
            /// </summary>
            public MainWindow() : base(typeof(IMainWindow)) { }

            /// <summary>
            /// Property getters reach this switch under their get_ names, which is why
            /// get_TabUserControls is matched as a method name.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    case "get_TabUserControls": result = Tabs.ToArray(); break;
                    case "LinkControl": Tabs.Add((UserControl)call.Args[0]); break;
                    // Calls that need no answer fall through with result left null, which a void
                    // method's caller ignores.
                    case "ActivateControl": case "ApplySubSysSubColor": break;
                    // Constant answers so the view's colouring and layout code gets usable values
                    // instead of null.
                    case "GetSubSysColor": result = Color.White; break;
                    case "GetLeftPartWidth": result = 200; break;
                    // A new ButtonTool keyed by the requested name, so the view can set properties
                    // on a tool it asks for, here and in GetMenuItemByName.
                    case "GetButtonToolByName": result = new ButtonTool((string)call.Args[0]); break;
                    case "GetMenuItemByName": result = new ButtonTool((string)call.Args[0]); break;
                    case "SafeMsgBox": Messages.Add((string)call.Args[0]); result = DialogResult.OK; break; // a question answered OK
                    // Any other call comes back as a ReturnMessage carrying NotSupportedException,
                    // which the proxy throws in the caller; a new IMainWindow call made by the
                    // view therefore fails the test with that method's name.
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                // The result with no out arguments; for void methods it is null.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Opens the list as the Довідники menu does, raises Load through reflection without
        /// showing a form, and checks the groups, the first book, the binding of its records, and
        /// the captions after another book is picked.
        /// </summary>
        [Fact]
        public void TheBooksAreListedByGroupAndTheFirstBooksRecordsShown()
        {
            var server = new global::ZvitPublishedObjects.Server.RefBook(); // over config/ZVITSPR.XML and the PostgreSQL test database
            DataTable shown = null;
            // The previous globals are kept so finally can put them back; they are static and seen
            // by every other test.
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            // A fixed user 1 and firm 1, with no server session behind it.
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            // Clears cached access rights so they are read again through the served
            // IManageRolesData calls, which give empty settings and no banned subsystems.
            SubSystemAccess.ResetCache();
            try
            {
                // The GetSpr lambda writes the out argument into its slot of the argument array
                // and keeps the returned table in shown, so the test can check the view binds that
                // very table.
                using (new ServedObjects()
                    .Serve<IRefBook>("GetZvitSprList", a => server.GetZvitSprList())
                    .Serve<IRefBook>("GetSpr", a => { string err; shown = server.GetSpr((int)a[0], (long)a[1], (bool)a[2], (bool)a[3], out err); a[4] = err; return shown; })
                    .Serve<IRefBook>("GetZvitSprConfigById", a => server.GetZvitSprConfigById((int)a[0]))
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                {
                    // Run with no parameters links the view through LinkControl, which adds it to
                    // Tabs.
                    global::EvreTix.UCRefBookList.Run(Globals.MainWindow, new Dictionary<string, object>());
                    var view = (global::EvreTix.UCRefBookList)window.Tabs.Single();
                    // the view's Load, as showing its tab raises it
                    view.GetType().GetMethod("UCRefBookList_Load", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(view, new object[] { view, EventArgs.Empty });
                    // The private explorer bar holding the book groups, read by reflection since
                    // the view does not expose it.
                    var bar = (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)view.GetType().GetField("ubLeft", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    // the books of the reports' part (ZVIT), by their groups; those of the payroll's part left out
                    var own = server.GetZvitSprList().Values.Where(b => b["group"] != null && b["apptype"] == "ZVIT").ToList();
                    // Distinct keeps the first-seen order, so the bar must hold one group per ZVIT
                    // group, in the order the server lists the books; comparing arrays checks
                    // order as well as members.
                    Assert.Equal(own.Select(b => b["group"]).Distinct().ToArray(), bar.Groups.Cast<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup>().Select(g => g.Key).ToArray());
                    // The list of a group's books is the first control in that group's container.
                    var books = (Infragistics.Win.UltraWinListView.UltraListView)bar.Groups[own[0]["group"]].Container.Controls[0];
                    // The first item of the first ZVIT book's group must be that book, by its
                    // name.
                    Assert.Equal(own[0]["name"], books.Items[0].Text);
                    // The private binding source behind the grid, read by reflection.
                    var records = (BindingSource)view.GetType().GetField("dtbindingSource", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    Assert.NotNull(shown);
                    // Assert.Same compares references, so the view must bind the table GetSpr
                    // returned and not a copy of it.
                    Assert.Same(shown, records.DataSource);
                    // the grid's headers are the book's captions; another book picked shows its own columns alone (the
                    // banks' IKOD goes)
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)view.GetType().GetField("dgvDict", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    // Headers come from the book's captions: the banks' NUM column is shown as
                    // МФО.
                    Assert.Equal("МФО", grid.DisplayLayout.Bands[0].Columns["NUM"].Header.Caption);
                    // Setting ActiveItem loads the picked book before returning, because the next
                    // line reads shown at once.
                    books.ActiveItem = books.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Single(i => i.Text == "Валюти");
                    // Each GetSpr call overwrites shown, so it now holds the table of the book
                    // just picked.
                    Assert.Equal("HBCURRENCY", shown.TableName);
                    // The grid's columns are rebuilt for the new book, so a column only the banks'
                    // table has is gone.
                    Assert.False(grid.DisplayLayout.Bands[0].Columns.Exists("IKOD"));
                    Assert.Equal("Цифровий код", grid.DisplayLayout.Bands[0].Columns["NUM"].Header.Caption);
                    // Disposed inside the block, before the served calls end.
                    view.Dispose();
                }
            }
            finally
            {
                // Restores the globals even when an assertion failed, so later tests see the
                // values they started with.
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    

        // A book whose column rules come as another type than the rules' dictionary: the list refuses them.
        [Fact]
        public void ColumnRulesOfAnotherTypeAreRefused()
        {
            // The server here only supplies the descriptions and tables; the column rules are
            // replaced below.
            var server = new global::ZvitPublishedObjects.Server.RefBook();
            var stream = new System.IO.MemoryStream();
            // The stream holds a serialized Uri, a type other than the dictionary the view expects
            // to find in a column's rules.
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new Uri("http://example.org/"));
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            SubSystemAccess.ResetCache();
            try
            {
                using (new ServedObjects()
                    .Serve<IRefBook>("GetZvitSprList", a => server.GetZvitSprList())
                    .Serve<IRefBook>("GetSpr", a =>
                    {
                        string err;
                        DataTable t = server.GetSpr((int)a[0], (long)a[1], (bool)a[2], (bool)a[3], out err);
                        a[4] = err;
                        // Every table GetSpr returns gets those bytes, turned into text through
                        // code page 1251, as its first column's "params" property, which the view
                        // reads when it shows the book.
                        t.Columns[0].ExtendedProperties["params"] = System.Text.Encoding.GetEncoding(1251).GetString(stream.ToArray());
                        return t;
                    })
                    .Serve<IRefBook>("GetZvitSprConfigById", a => server.GetZvitSprConfigById((int)a[0]))
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                {
                    // The view is linked as a tab but never shown, so Load runs only when invoked
                    // below.
                    global::EvreTix.UCRefBookList.Run(Globals.MainWindow, new Dictionary<string, object>());
                    var view = (global::EvreTix.UCRefBookList)window.Tabs.Single();
                    // the view's Load, as showing its tab raises it, shows the first book
                    var thrown = Assert.Throws<System.Reflection.TargetInvocationException>(() => view.GetType().GetMethod("UCRefBookList_Load", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(view, new object[] { view, EventArgs.Empty }));
                    // Reflection wraps whatever Load throws in TargetInvocationException; the
                    // inner exception must be SerializationException, meaning the view rejected
                    // the rules' type while reading them.
                    Assert.IsType<System.Runtime.Serialization.SerializationException>(thrown.InnerException);
                    // Disposed after the failed Load so the half-built view does not outlive the
                    // served calls.
                    view.Dispose();
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }

        // Головне управління ПФУ: Додати запис, Зберегти with Код and Назва empty. The description requires both: the dialog
        // names them and nothing is written (the server gave no field rules, and the empty key ended the save with
        // MissingMethodException: "Default constructor not found for type System.String").
        [Fact]
        public void AnEmptyRequiredFieldIsReportedAndNothingWritten()
        {
            // Real descriptions and table so the required fields come from the book's own
            // description.
            var server = new global::ZvitPublishedObjects.Server.RefBook();
            // The row count before, which must still hold at the end because nothing may be
            // written.
            long before = Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM HBPFUOGU"));
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            SubSystemAccess.ResetCache();
            try
            {
                // InsertRow is served so a save that got past the checks would reach the database
                // and change the count.
                using (new ServedObjects()
                    .Serve<IRefBook>("GetZvitSprList", a => server.GetZvitSprList())
                    .Serve<IRefBook>("GetSpr", a => { string err; DataTable t = server.GetSpr((int)a[0], (long)a[1], (bool)a[2], (bool)a[3], out err); a[4] = err; return t; })
                    .Serve<IRefBook>("GetZvitSprConfigById", a => server.GetZvitSprConfigById((int)a[0]))
                    .Serve<IRefBook>("InsertRow", a => server.InsertRow(a[0], (DataTable)a[1], (long)a[2]))
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                using (var form = new Form { Size = new Size(900, 600) })
                {
                    // Unlike the first test, the view is hosted in a real form and shown, so Load
                    // runs and the controls get handles as in the application.
                    global::EvreTix.UCRefBookList.Run(Globals.MainWindow, new Dictionary<string, object>());
                    var view = (global::EvreTix.UCRefBookList)window.Tabs.Single();
                    view.Dock = DockStyle.Fill;
                    form.Controls.Add(view);
                    form.Show(); // the view's Load
                    var bar = (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)view.GetType().GetField("ubLeft", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    // The active group after Load holds the book the test looks for.
                    var books = (Infragistics.Win.UltraWinListView.UltraListView)bar.ActiveGroup.Container.Controls[0];
                    // Picking the item loads that book's records and makes it the book Додати
                    // запис works on.
                    books.ActiveItem = books.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Single(i => i.Text == "Головне управління ПФУ");
                    // Holds an exception from the save click; thrown inside the tick handler it
                    // would otherwise reach the message loop and not the test.
                    Exception thrown = null;
                    // tsbAdd_Click shows the dialog modally and only returns once it closes; the
                    // timer's ticks still arrive through the dialog's message loop, so the handler
                    // can act on the open dialog.
                    using (var timer = new Timer { Interval = 100 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            // Only a visible EditSpr counts, so a dialog that has been closed but
                            // not yet collected is skipped.
                            var dialog = Application.OpenForms.OfType<global::EvreTix.EditSpr>().FirstOrDefault(f => f.Visible);
                            if (dialog == null) return;
                            // Stopped first, so a later tick cannot act on the same dialog a
                            // second time.
                            timer.Stop();
                            // btnSave is private; PerformClick raises its Click as a user's click
                            // does, with both fields left empty.
                            try { ((DevExpress.XtraEditors.SimpleButton)dialog.GetType().GetField("btnSave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog)).PerformClick(); }
                            catch (Exception error) { thrown = error; }
                            // Closed whatever the save did, so tsbAdd_Click can return and the
                            // assertions run.
                            dialog.Close();
                        };
                        timer.Start();
                        view.GetType().GetMethod("tsbAdd_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
                    }
                    // The save must not throw: it has to stop at the check of required fields.
                    Assert.Null(thrown);
                    // The message is the header, a new line, then each missing caption
                    // tab-indented, separated by ";" and a new line with none after the last: here
                    // "\tКод;" then "\tНазва".
                    Assert.Equal("Поле(я) обов'язкові для заповнення: " + Environment.NewLine + "\tКод;" + Environment.NewLine + "\tНазва", window.Messages.Single());
                    // The same count as before: the failed check wrote no row.
                    Assert.Equal(before, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM HBPFUOGU")));
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }

        // Коди ПФУ-04 (book 69): Додати запис, Код and Назва typed, Тип left empty, Зберегти. The dialog asks for Тип and nothing
        // is written: the book's list names its records by TYPE and the grounds' dialog (FormSPP) reads a picked record's TYPE
        // as an integer (the description let it stay empty, and the empty record picked there ended the station).
        [Fact]
        public void APfu04CodeIsNotWrittenWithoutItsType()
        {
            // The book's description supplies which of its fields are required.
            var server = new global::ZvitPublishedObjects.Server.RefBook();
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            SubSystemAccess.ResetCache();
            try
            {
                using (new ServedObjects()
                    .Serve<IRefBook>("GetZvitSprList", a => server.GetZvitSprList())
                    .Serve<IRefBook>("GetSpr", a => { string err; DataTable t = server.GetSpr((int)a[0], (long)a[1], (bool)a[2], (bool)a[3], out err); a[4] = err; return t; })
                    .Serve<IRefBook>("GetZvitSprConfigById", a => server.GetZvitSprConfigById((int)a[0]))
                    .Serve<IRefBook>("InsertRow", a => server.InsertRow(a[0], (DataTable)a[1], (long)a[2]))
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                using (var form = new Form { Size = new Size(900, 600) })
                {
                    // Shown in a real form so Load runs, as in the add test above.
                    global::EvreTix.UCRefBookList.Run(Globals.MainWindow, new Dictionary<string, object>());
                    var view = (global::EvreTix.UCRefBookList)window.Tabs.Single();
                    view.Dock = DockStyle.Fill;
                    form.Controls.Add(view);
                    form.Show(); // the view's Load
                    var bar = (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)view.GetType().GetField("ubLeft", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    bar.ActiveGroup = bar.Groups["5"]; // Персоніфікація
                    var books = (Infragistics.Win.UltraWinListView.UltraListView)bar.ActiveGroup.Container.Controls[0];
                    // Picking the item makes Коди ПФУ-04 the book the add dialog works on.
                    books.ActiveItem = books.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Single(i => i.Text == "Коди ПФУ-04");
                    using (var timer = new Timer { Interval = 100 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            var dialog = Application.OpenForms.OfType<global::EvreTix.EditSpr>().FirstOrDefault(f => f.Visible);
                            if (dialog == null) return;
                            timer.Stop();
                            // Код and Назва are filled by their control names and Тип is left as
                            // the dialog opened it.
                            dialog.Controls.Cast<Control>().Single(c => c.Name == "txtNUM").Text = "0010091";
                            dialog.Controls.Cast<Control>().Single(c => c.Name == "txtNAME").Text = "Підстава без типу";
                            ((DevExpress.XtraEditors.SimpleButton)dialog.GetType().GetField("btnSave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                            // Closed after the save so tsbAdd_Click returns.
                            dialog.Close();
                        };
                        timer.Start();
                        view.GetType().GetMethod("tsbAdd_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
                    }
                    // Only Тип is listed because the other two required fields were filled, so the
                    // message has a single tab-indented caption with no separator.
                    Assert.Equal("Поле(я) обов'язкові для заповнення: " + Environment.NewLine + "\tТип", window.Messages.Single());
                    // No row with the typed code exists, so the save stopped at the check.
                    Assert.Equal(0L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM HBPFU04 WHERE NUM = '0010091'")));
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
                // Removes the code in case the save did go through, so a rerun starts clean.
                ZvData.DB.ExecuteNC("DELETE FROM HBPFU04 WHERE NUM = '0010091'");
            }
        }

        // Головне управління ПФУ with a record added: Додати запис, Скасувати, then Додати запис and Зберегти. The cancelled
        // record goes alone and the next one is written (Mono's BindingSource.AddNew left the listed record current, so
        // Скасувати deleted it, and the next save ended with "Deleted row information cannot be accessed through the row.").
        [Fact]
        public void ACancelledAddLeavesTheListedRecordsAndTheNextAddIsWritten()
        {
            var server = new global::ZvitPublishedObjects.Server.RefBook();
            // Both codes are removed first, so a row left by an earlier run cannot change the grid
            // or the counts.
            ZvData.DB.ExecuteNC("DELETE FROM HBPFUOGU WHERE NUM IN ('2651', '2652')");
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            SubSystemAccess.ResetCache();
            try
            {
                using (new ServedObjects()
                    .Serve<IRefBook>("GetZvitSprList", a => server.GetZvitSprList())
                    .Serve<IRefBook>("GetSpr", a => { string err; DataTable t = server.GetSpr((int)a[0], (long)a[1], (bool)a[2], (bool)a[3], out err); a[4] = err; return t; })
                    .Serve<IRefBook>("GetZvitSprConfigById", a => server.GetZvitSprConfigById((int)a[0]))
                    .Serve<IRefBook>("InsertRow", a => server.InsertRow(a[0], (DataTable)a[1], (long)a[2]))
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                using (var form = new Form { Size = new Size(900, 600) })
                {
                    global::EvreTix.UCRefBookList.Run(Globals.MainWindow, new Dictionary<string, object>());
                    var view = (global::EvreTix.UCRefBookList)window.Tabs.Single();
                    view.Dock = DockStyle.Fill;
                    form.Controls.Add(view);
                    form.Show(); // the view's Load
                    var bar = (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)view.GetType().GetField("ubLeft", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    var books = (Infragistics.Win.UltraWinListView.UltraListView)bar.ActiveGroup.Container.Controls[0];
                    books.ActiveItem = books.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Single(i => i.Text == "Головне управління ПФУ");
                    // The grid, read by reflection, whose rows are compared after the cancelled
                    // add.
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)view.GetType().GetField("dgvDict", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    // Додати запис: the code and name typed and Зберегти, or (no code) the dialog closed, as Скасувати does
                    Exception thrown = null;
                    // Runs one Додати запис: with a code it types code and name and saves; with
                    // null it closes the dialog unsaved, as Скасувати does.
                    Action<string, string> add = (num, name) =>
                    {
                        using (var timer = new Timer { Interval = 100 })
                        {
                            timer.Tick += (s, e) =>
                            {
                                var dialog = Application.OpenForms.OfType<global::EvreTix.EditSpr>().FirstOrDefault(f => f.Visible);
                                if (dialog == null) return;
                                timer.Stop();
                                // A null code closes the dialog without touching its fields.
                                if (num == null) { dialog.Close(); return; }
                                // The code box is matched under either name; Single still requires
                                // exactly one such control on the dialog.
                                dialog.Controls.Cast<Control>().Single(c => c.Name == "utxtNUM" || c.Name == "txtNUM").Text = num;
                                dialog.Controls.Cast<Control>().Single(c => c.Name == "txtNAME").Text = name;
                                ((DevExpress.XtraEditors.SimpleButton)dialog.GetType().GetField("btnSave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                            };
                            timer.Start();
                            // An exception from the handler is kept as the inner one of
                            // TargetInvocationException, so one failing add does not hide whether
                            // the later ones ran.
                            try { view.GetType().GetMethod("tsbAdd_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty }); }
                            catch (System.Reflection.TargetInvocationException error) { thrown = error.InnerException; }
                        }
                        // Lets the messages left by the closed dialog and the grid's refresh be
                        // handled before the next add or assertion.
                        Application.DoEvents();
                    };
                    // First add: 2651 is written and listed.
                    add("2651", "ГУ ПФУ в Житомирській області");
                    add(null, null);
                    // After the cancelled add the grid must list exactly 2651, so the cancel
                    // removed only its own unsaved record.
                    Assert.Equal(new[] { "2651" }, grid.Rows.Select(r => (string)r.Cells["NUM"].Value).ToArray());
                    add("2652", "ГУ ПФУ в Київській області");
                    // No add threw, the third one included.
                    Assert.Null(thrown);
                    // Both codes are in the table: the first add and the add after the cancel were
                    // each written.
                    Assert.Equal(2L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM HBPFUOGU WHERE NUM IN ('2651', '2652')")));
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
                // Removes both codes whatever the outcome.
                ZvData.DB.ExecuteNC("DELETE FROM HBPFUOGU WHERE NUM IN ('2651', '2652')");
            }
        }

        // A book's record with a date (the tank gauges' readings, HBTANKSTATE's DTCLIENT) opens in the books' record dialog
        // with its date: Mono's DateTimePicker.Text took only the picker's own format ("String was not recognized as a valid DateTime").
        [Fact]
        public void ARecordWithADateOpensWithIt()
        {
            var server = new global::ZvitPublishedObjects.Server.RefBook();
            // The book's id is looked up by its table name in the description rather than fixed in
            // the test.
            int book = server.GetZvitSprConfigByName("HBTANKSTATE").IdDictionary;
            // A detached table with just the two columns the test needs; the dialog gets its
            // fields from this row and the book's description.
            var table = new DataTable("HBTANKSTATE");
            table.Columns.Add("TANKUID", typeof(string));
            table.Columns.Add("DTCLIENT", typeof(DateTime));
            DataRow row = table.Rows.Add("T-1", new DateTime(2026, 12, 16));
            // The dialog needs only the book's description from the server, so that is the one
            // call served.
            using (new ServedObjects().Serve<IRefBook>("GetZvitSprConfigById", a => server.GetZvitSprConfigById((int)a[0])))
            using (var form = new global::EvreTix.EditSpr(false, null, true))
            {
                // LoadForm is picked by its exact signature of a DataRow and an int.
                typeof(global::EvreTix.EditSpr).GetMethod("LoadForm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(DataRow), typeof(int) }, null)
                    .Invoke(form, new object[] { row, book });
                // The date picker is named after its column; only the date part is compared.
                Assert.Equal(new DateTime(2026, 12, 16), ((DateTimePicker)form.Controls["dteDTCLIENT"]).Value.Date);
            }
        }

        // A book's record whose text field takes no NULL, emptied and saved: the record dialog writes the empty text
        // (the save ended with MissingMethodException: "Default constructor not found for type System.String").
        [Fact]
        public void AnEmptiedTextThatTakesNoNullIsSavedEmpty()
        {
            var server = new global::ZvitPublishedObjects.Server.RefBook();
            // The book's id comes from its description, as in the test above.
            int book = server.GetZvitSprConfigByName("HBTANKSTATE").IdDictionary;
            var table = new DataTable("HBTANKSTATE");
            // The column refuses DBNull, so the dialog must write an empty string for an emptied
            // box.
            table.Columns.Add("TANKUID", typeof(string)).AllowDBNull = false;
            DataRow row = table.Rows.Add("T-1");
            using (new ServedObjects().Serve<IRefBook>("GetZvitSprConfigById", a => server.GetZvitSprConfigById((int)a[0])))
            using (var form = new global::EvreTix.EditSpr(false, null, true))
            {
                typeof(global::EvreTix.EditSpr).GetMethod("LoadForm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(DataRow), typeof(int) }, null)
                    .Invoke(form, new object[] { row, book });
                // The text box, named after its column, is emptied.
                form.Controls["txtTANKUID"].Text = string.Empty;
                // The save handler is invoked directly, so no timer is needed for this dialog.
                typeof(global::EvreTix.EditSpr).GetMethod("btnSave_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                // DialogResult OK shows the save completed instead of stopping or failing.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // The row holds an empty string; assigning DBNull to a column with AllowDBNull
                // false throws NoNullAllowedException.
                Assert.Equal(string.Empty, row["TANKUID"]);
            }
        }

        // The tax offices' book: a record added through the add dialog (EditSpr), then another row clicked while the grid
        // has not the focus (none comes back to it when the dialog closes), opened and deleted: the clicked row goes (the click
        // left the grid's active row as it was: none, so nothing went, or a row clicked before, which went instead).
        [Fact]
        public void TheRowClickedAfterTheAddDialogIsTheOneOpenedAndDeleted()
        {
            var server = new global::ZvitPublishedObjects.Server.RefBook();
            // Both codes are cleared, then 7461 is written so the book has a row besides the one
            // added through the dialog.
            ZvData.DB.ExecuteNC("DELETE FROM HBTAXINSP WHERE NUM IN ('7461', '7462')");
            ZvData.DB.ExecuteNC("INSERT INTO HBTAXINSP (NUM, NAME) VALUES ('7461', 'ДПІ перша')");
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            SubSystemAccess.ResetCache();
            try
            {
                using (new ServedObjects()
                    .Serve<IRefBook>("GetZvitSprList", a => server.GetZvitSprList())
                    .Serve<IRefBook>("GetSpr", a => { string err; DataTable t = server.GetSpr((int)a[0], (long)a[1], (bool)a[2], (bool)a[3], out err); a[4] = err; return t; })
                    .Serve<IRefBook>("GetZvitSprConfigById", a => server.GetZvitSprConfigById((int)a[0]))
                    .Serve<IRefBook>("InsertRow", a => server.InsertRow(a[0], (DataTable)a[1], (long)a[2]))
                    .Serve<IRefBook>("DeleteRow", a => { server.DeleteRow(a[0], (string)a[1], (int)a[2]); return null; })
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                using (var form = new Form { Size = new Size(900, 600) })
                {
                    global::EvreTix.UCRefBookList.Run(Globals.MainWindow, new Dictionary<string, object>());
                    var view = (global::EvreTix.UCRefBookList)window.Tabs.Single();
                    view.Dock = DockStyle.Fill;
                    form.Controls.Add(view);
                    form.Show(); // the view's Load
                    var bar = (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)view.GetType().GetField("ubLeft", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    var books = (Infragistics.Win.UltraWinListView.UltraListView)bar.ActiveGroup.Container.Controls[0];
                    books.ActiveItem = books.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Single(i => i.Text == "Податкові інспекції");
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)view.GetType().GetField("dgvDict", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    // Invokes a private toolbar handler of the view by name, with a null sender
                    // and empty arguments.
                    Action<string> run = name => view.GetType().GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
                    // Додати запис: the dialog's code and name typed, Зберегти; its name box takes the description's 250
                    // keys (the PostgreSQL column's unlimited -1 made it refuse every key, so no tax office could be named)
                    int nameLength = 0;
                    using (var timer = new Timer { Interval = 100 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            var dialog = Application.OpenForms.OfType<global::EvreTix.EditSpr>().FirstOrDefault(f => f.Visible);
                            if (dialog == null) return;
                            timer.Stop();
                            // MaxLength of the name box, compared with the description's length
                            // below.
                            nameLength = ((TextBox)dialog.Controls.Cast<Control>().Single(c => c.Name == "txtNAME")).MaxLength;
                            dialog.Controls.Cast<Control>().Single(c => c.Name == "utxtNUM" || c.Name == "txtNUM").Text = "7462";
                            dialog.Controls.Cast<Control>().Single(c => c.Name == "txtNAME").Text = "ДПІ друга";
                            ((DevExpress.XtraEditors.SimpleButton)dialog.GetType().GetField("btnSave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                        };
                        timer.Start();
                        run("tsbAdd_Click");
                    }
                    // Lets the closed dialog's messages and the grid's refresh be handled before
                    // the row is looked up.
                    Application.DoEvents();
                    // The name box takes the description's length of 250 keys.
                    Assert.Equal(250, nameLength);
                    // The dialog's save wrote 7462.
                    Assert.Equal(1L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM HBTAXINSP WHERE NUM = '7462'")));
                    // a click on the new record's row, the mouse pressed and let go over its first cell
                    var shown = (DataGridView)typeof(Infragistics.Win.UltraWinGrid.UltraGridBase).GetField("View", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(grid);
                    // The grid's view has no focus after the dialog closes, the case under test.
                    Assert.False(shown.ContainsFocus);
                    // The row index of the new record, taken from the grid's rows.
                    int index = grid.Rows.Single(r => (string)r.Cells["NUM"].Value == "7462").Index;
                    // The first column's cell in that row; true gives only the part that is on
                    // screen.
                    Rectangle cell = shown.GetCellDisplayRectangle(0, index, true);
                    // A left click one press deep, 5 pixels in from the cell's left edge and at
                    // half its height.
                    var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + cell.Height / 2, 0);
                    // Mouse down then up, the order of a real click, through the protected
                    // handlers because no real mouse input is sent.
                    foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(DataGridView).GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(shown, new object[] { click });
                    // Lets the click's effects on the current row be handled before Змінити запис
                    // reads it.
                    Application.DoEvents();
                    // Змінити запис opens the clicked record (the view reads the binding source's current one)
                    string edited = null;
                    // The edit dialog is also modal, so the same timer pattern reads its code box
                    // and closes it.
                    using (var timer = new Timer { Interval = 100 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            var dialog = Application.OpenForms.OfType<global::EvreTix.EditSpr>().FirstOrDefault(f => f.Visible);
                            if (dialog == null) return;
                            timer.Stop();
                            // The code the dialog opened with shows which record tsbUpdate_Click
                            // picked.
                            edited = dialog.Controls.Cast<Control>().Single(c => c.Name == "utxtNUM" || c.Name == "txtNUM").Text;
                            dialog.Close();
                        };
                        timer.Start();
                        run("tsbUpdate_Click");
                    }
                    // The clicked record was the one opened.
                    Assert.Equal("7462", edited);
                    // Видалити запис
                    run("tsbDelete_Click");
                    // Видалити запис removed the clicked record, 7462.
                    Assert.Equal(0L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM HBTAXINSP WHERE NUM = '7462'")));
                    // The other record, 7461, was left in place.
                    Assert.Equal(1L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM HBTAXINSP WHERE NUM = '7461'")));
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
                // Removes both codes whatever the outcome, so the next run's insert does not
                // collide.
                ZvData.DB.ExecuteNC("DELETE FROM HBTAXINSP WHERE NUM IN ('7461', '7462')");
            }
        }

        /// <summary>The rights panel of the reference books (UCAccessRefBookList) stores its export box as the books' export right.</summary>
        [Fact]
        public void TheExportBoxIsStoredAsTheExportRight()
        {
            // The rights panel is built on its own, with no form or served calls.
            using (var panel = new global::EvreTix.UCAccessRefBookList())
            {
                // MethodSetCBs(true) is called before the export box is cleared.
                panel.MethodSetCBs(true);
                // Only the export box is cleared after that call.
                panel.CbExport.Checked = false;
                var stored = new global::EvreTix.Adm.UserAcc.Library.Classes.CtrlSerialize().GetCtrlData(panel, 1, SubSystems.SysRstAdm, global::EvreTix.Adm.UserAcc.Library.Interfaces.SubSystemType.Org);
                // Assert.Single requires exactly one stored setting and returns it; its type must
                // be the books' export right.
                Assert.Equal((long)SettingsType.DirectoryExport, Assert.Single(stored).SettingsType);
            }
        }
    }
}
