/*
 * Drives the primary-documents screens of the client's main window against the test database for
 * one firm code. Each test clears the firm's rows and inserts its ORG row; some also seed a
 * template. The test then opens the templates' list or the register and works through the modal
 * dialogs that follow. Click is the shared driver: a timer answers each modal form by its type
 * name, exceptions thrown in answers or on the UI thread are gathered, and the test fails on any
 * window that had no answer. Field, TextOf and reflection reach private controls and handlers,
 * MouseClick posts real mouse messages, and every test ends with Clean in finally so the firm
 * leaves no rows behind.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFDsgn;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using Xunit;
using ZvData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// Primary documents as a new firm starts them, over the server's RTFTmpl and RTFs on the PostgreSQL test database
    /// with the schema's own rows (the common group 100): a template made from the templates' list with no group of the
    /// firm's, in the new-template dialog and the designer, and the register's add that offers it.
    /// </summary>
    public class PDFromStartTests
    {
        // PDMenuTests.InMainWindow's firm
        const long Firm = 930000101;

        /// <summary>
        /// Runs once, before the class is first used, so the provider maps the startup connection
        /// and the two server interfaces before any test opens a window.
        /// </summary>
        static PDFromStartTests()
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IRTFTmpl), typeof(RTFTmpl).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IRTFs), typeof(RTFs).AssemblyQualifiedName, null, null, false);
        }

        private static void Execute(string sql)
        {
            using (DbConnection con = DB.NewConnect())
                DB.Execute(con, sql, "firm", Firm);
        }

        /// <summary>
        /// Only fields declared on the object's own runtime type are found, because reflection does
        /// not return a base class's private fields; a missing name makes GetField return null and
        /// the call throw.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Deletes cards first, then the firm's templates and groups, and the ORG row last;
        /// deleting absent rows does nothing, so it is safe to run both before and after a test.
        /// </summary>
        internal static void Clean()
        {
            Execute("DELETE FROM RDCARD WHERE IDORG = @firm");
            Execute("DELETE FROM CARD WHERE IDORG = @firm");
            Execute("DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm");
            Execute("DELETE FROM RDTMPLGRP WHERE IDORG = @firm");
            Execute("DELETE FROM ORG WHERE CODE = @firm");
        }

        /// <summary>
        /// Clicks the main window's tool while a timer answers each window that comes up by the answer of its type, once
        /// each; a window no answer names is closed and named in the failure.
        /// </summary>
        private static void Click(ezvit.FormMain main, string tool, Dictionary<string, Action<Form>> answers, Action act = null)
        {
            var closed = new List<string>();
            // Each modal form is answered at most once; a form still open on later ticks, for
            // example while work its answer posted is still pending, is skipped.
            var answered = new HashSet<Form>();
            // Only the first failure is kept, so the exception rethrown after cleanup is the
            // earliest one.
            Exception failed = null;
            // The click below does not return until every dialog it opened has closed, so these
            // 300 ms ticks run inside whichever modal loop is current.
            var timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                // Takes the last visible modal form in OpenForms and waits while any FormWait form
                // is open, so answers only run once the wait window is gone.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null || answered.Contains(dialog) || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "FormWait"))
                    return;
                // the register's choice makes its list in its Load
                if (dialog is FormRtfDocTemplate && Field<object>(dialog, "_ucRtfDocTmpl") == null)
                    return;
                // Marked before the answer runs, so an answer that throws or is still working is
                // not run a second time by a later tick.
                answered.Add(dialog);
                Action<Form> answer;
                if (answers.TryGetValue(dialog.GetType().Name, out answer))
                {
                    // A throwing answer closes its dialog so that the modal loop ends and the
                    // click can return; the exception is rethrown after cleanup.
                    try { answer(dialog); }
                    catch (Exception ex) { failed = failed ?? ex; dialog.Close(); }
                }
                else
                {
                    // An unanswered window is described by its type, caption and the text of its
                    // direct child controls, then closed; the final assert lists every such
                    // window.
                    closed.Add(dialog.GetType().Name + ": " + dialog.Text + " " + string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                    dialog.Close();
                }
            };
            timer.Start();
            // Exceptions that WinForms sends to Application.ThreadException, such as those from
            // BeginInvoke callbacks, are recorded the same way as an answer's.
            System.Threading.ThreadExceptionEventHandler thrown = (s, e) => failed = failed ?? e.Exception;
            Application.ThreadException += thrown;
            // When act is given, tool is not used and may be null; otherwise the named main-menu
            // tool is clicked.
            try { (act ?? main.GetMenuItemByName(tool).PerformClick)(); }
            finally
            {
                timer.Dispose();
                Application.ThreadException -= thrown;
                // Forms shown with ShowDialog are hidden on close, not disposed, so each answered
                // form is disposed here.
                foreach (Form answeredForm in answered)
                    answeredForm.Dispose();
            }
            // A recorded exception takes precedence over the unanswered-window check.
            if (failed != null)
                throw failed;
            Assert.True(closed.Count == 0, string.Join("\n", closed));
        }

        [Fact]
        public void ATemplateIsDesignedInTheCommonGroupAndListedOnceUnderIt()
        {
            // Clearing the ambient transaction keeps the direct SQL below from enlisting in a
            // transaction left on this thread.
            System.Transactions.Transaction.Current = null;
            Clean();
            // the designer and the list's preview read the firm's system fields from its ORG row
            Execute("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@firm, '93000101', 'ТОВ Акти')");
            try
            {
                PDMenuTests.InMainWindow(served => served
                    .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0])).Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
                {
                    // Opens the templates' list as the main window's only tab.
                    UCRtfDocTemplate.RunOther(main);
                    var list = Assert.IsType<UCRtfDocTemplate>(Assert.Single(main.TabUserControls));
                    Exception tableFailed = null;
                    // add_rec opens FormAddRtfDocTemplate, whose OK handler leads to the designer;
                    // inside the designer, add_doc_table brings up FormInsertRTFTable, and every
                    // MessageBoxForm is answered with its No button.
                    Click(main, "add_rec", new Dictionary<string, Action<Form>>
                    {
                        { "FormAddRtfDocTemplate", f =>
                            {
                                // the primary documents' branch: their type and the group, the common one offered
                                Assert.True(Field<Control>(f, "uPanelSDocType").Visible);
                                Assert.False(Field<Control>(f, "uPanelDogType").Visible);
                                var group = Field<UltraComboEditor>(f, "uCEdGroup");
                                // Group 100 is the common group, preselected because the firm has
                                // no group of its own.
                                Assert.Equal(100, group.Value);
                                Assert.Equal("Загальна група", group.Text);
                                Field<Control>(f, "edCharCode").Text = "AKT964";
                                Field<Control>(f, "edCaption").Text = "Акт робіт";
                                // Calls the private OK handler directly, with a null sender,
                                // instead of clicking the button.
                                f.GetType().GetMethod("ubOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                            } },
                        { "FormRTFDsgn", f =>
                            {
                                var tools = Field<UltraToolbarsManager>(f, "tbManager");
                                Assert.Equal("Створити поле", tools.Tools["add_field"].SharedProps.Caption);
                                var txtc = (Control)typeof(UCRtfDocDsgnContainer).GetProperty("TxTC", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Field<UCRtfDocDsgnContainer>(f, "_UCRtfDocDsgnContainer"));
                                // the text fills the design surface, no empty dock strip beside it
                                Assert.True(txtc.Width > f.Width / 2, "the text's width " + txtc.Width);
                                txtc.Text = "Акт виконаних робіт №";
                                // the field takes the place of the text selected
                                ((TextBoxBase)txtc).Select(txtc.Text.Length - 1, 1);
                                tools.Tools["add_field"].PerformClick();
                                Assert.Equal("Акт виконаних робіт |FIELD1|", txtc.Text);
                                // Exactly one text field exists, with the bar delimiters around
                                // its name.
                                Assert.Equal(new[] { "|FIELD1|" }, ((TXTextControl.TextControl)txtc).TextFields.Cast<TXTextControl.TextField>().Select(t => t.Text).ToArray());
                                // BeginInvoke delays the table, save and close until this answer
                                // has returned, so the designer's modal loop is running when
                                // FormInsertRTFTable appears and the timer can answer it; save and
                                // close still run if the table tool throws, and that exception is
                                // kept for the assert after Click.
                                f.BeginInvoke(new Action(() =>
                                {
                                    // a document's table on a text with no table
                                    try { tools.Tools["add_doc_table"].PerformClick(); }
                                    catch (Exception ex) { tableFailed = ex; }
                                    finally
                                    {
                                        tools.Tools["save"].PerformClick();
                                        f.Close();
                                    }
                                }));
                            } },
                        { "FormInsertRTFTable", f => f.DialogResult = DialogResult.OK },
                        { "MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "No").PerformClick() },
                    });
                    Assert.Null(tableFailed);
                    using (DbConnection con = DB.NewConnect())
                    using (DbCommand cmd = con.CreateCommand())
                    {
                        // The saved template's group in the database is the common group 100.
                        cmd.CommandText = "SELECT IDGRP FROM RDUSERTMPL WHERE CHARCODE = 'AKT964' AND ORGCODE = " + Firm;
                        Assert.Equal(100, Convert.ToInt32(cmd.ExecuteScalar()));
                    }
                    // listed once: under the group, its own row of the upper band hidden, nothing under it
                    var grid = Field<UltraGrid>(list, "gridTemplates");
                    // Single fails unless exactly one top-level row belongs to group 100; its
                    // first child band must hold only AKT964.
                    UltraGridRow groupRow = grid.Rows.Cast<UltraGridRow>().Single(r => Equals(r.Cells["GRPCODE"].Value, 100));
                    Assert.Equal(new[] { "AKT964" }, groupRow.ChildBands[0].Rows.Cast<UltraGridRow>().Select(r => r.Cells["CHARCODE"].Value).ToArray());
                    // Every top-level row for the template itself is hidden, so the template
                    // appears only under its group.
                    Assert.All(grid.Rows.Cast<UltraGridRow>().Where(r => Equals(r.Cells["CHARCODE"].Value, "AKT964")), r => Assert.True(r.Hidden));
                    Assert.Empty(groupRow.ChildBands[0].Rows[0].ChildBands[0].Rows);
                    // opened again (a double click on its row), its text holds the field and the document table's fields
                    groupRow.ChildBands[0].Rows[0].Activate();
                    // Set by the designer's answer; it stays null if the designer never opens.
                    string[] fields = null;
                    // tool is null because act calls the list's private EditTemplate for the row
                    // just activated.
                    Click(main, null, new Dictionary<string, Action<Form>>
                    {
                        { "FormRTFDsgn", f =>
                            {
                                var txtc = (TXTextControl.TextControl)typeof(UCRtfDocDsgnContainer).GetProperty("TxTC", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Field<UCRtfDocDsgnContainer>(f, "_UCRtfDocDsgnContainer"));
                                fields = txtc.TextFields.Cast<TXTextControl.TextField>().Select(t => t.Text).ToArray();
                                // Close is posted rather than called, so the answer returns before
                                // the designer closes.
                                f.BeginInvoke(new Action(f.Close));
                            } },
                        { "MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "No").PerformClick() },
                    }, () => list.GetType().GetMethod("EditTemplate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, null));
                    // The field added first, plus four TAB1 fields, one for each cell of the 2 by
                    // 2 table the insert dialog made.
                    Assert.Equal(new[] { "|FIELD1|", "|TAB1_FIELD1|", "|TAB1_FIELD2|", "|TAB1_FIELD3|", "|TAB1_FIELD4|" }, fields);
                });
            }
            finally
            {
                Clean();
            }
        }

        [Fact]
        public void TheNewTemplatesDialogRefusedTwiceByItsOkMakesTheTemplateWhenFilledRight()
        {
            // Clears any ambient transaction so Clean and the insert commit on their own
            // connections.
            System.Transactions.Transaction.Current = null;
            Clean();
            Execute("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@firm, '93000101', 'ТОВ Акти')");
            try
            {
                PDMenuTests.InMainWindow(served => served
                    .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0])).Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
                {
                    UCRtfDocTemplate.RunOther(main);
                    var list = Assert.IsType<UCRtfDocTemplate>(Assert.Single(main.TabUserControls));
                    var messages = new List<string>();
                    bool designed = false;
                    Click(main, "add_rec", new Dictionary<string, Action<Form>>
                    {
                        { "FormAddRtfDocTemplate", f =>
                            {
                                // the OK button clicked with the mouse, each click a message of the dialog's loop: both
                                // fields empty, then a code with a space, then filled right
                                var steps = new Queue<Action>(new Action[]
                                {
                                    () => { Field<Control>(f, "edCharCode").Text = "AKT 11"; Field<Control>(f, "edCaption").Text = "Акт повторний"; },
                                    () => Field<Control>(f, "edCharCode").Text = "AKT11",
                                });
                                // Each real click on OK runs the dialog's own check and then this
                                // handler, which applies the next step and posts another click;
                                // once the queue is empty, the third click, on valid input, opens
                                // the designer.
                                var ok = Field<Control>(f, "ubOk");
                                ok.Click += delegate
                                {
                                    if (steps.Count > 0)
                                    {
                                        steps.Dequeue()();
                                        // Posted, not called, so the next click is handled after
                                        // the current one has finished.
                                        MouseClick(ok);
                                    }
                                };
                                // The first click, with both fields still empty.
                                MouseClick(ok);
                            } },
                        { "FormRTFDsgn", f =>
                            {
                                // Stays false if no click passed the dialog's checks, and the
                                // assert then lists the messages seen.
                                designed = true;
                                var tools = Field<UltraToolbarsManager>(f, "tbManager");
                                TextOf(f).Text = "Акт повторний";
                                f.BeginInvoke(new Action(() =>
                                {
                                    tools.Tools["save"].PerformClick();
                                    f.Close();
                                }));
                            } },
                        { "MessageBoxForm", f =>
                            {
                                messages.Add(Field<string>(f, "msgbox_text"));
                                // A validation box is closed with OK; any question is answered No.
                                f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "OK" || b.Text.Replace("&", "") == "No").PerformClick();
                            } },
                    });
                    Assert.True(designed, "the designer did not open: " + string.Join(" | ", messages));
                    // The first click, with both fields empty, reports the missing name; the
                    // second, with a code containing a space, reports the code.
                    Assert.Equal("Не вказано найменування шаблону.", messages[0]);
                    Assert.StartsWith("Код шаблону є обов'язковим до заповнення.", messages[1]);
                    using (DbConnection con = DB.NewConnect())
                    using (DbCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "SELECT NAME FROM RDUSERTMPL WHERE CHARCODE = 'AKT11' AND ORGCODE = " + Firm;
                        // The template row stores the caption set in the first step.
                        Assert.Equal("Акт повторний", cmd.ExecuteScalar());
                    }
                    var grid = Field<UltraGrid>(list, "gridTemplates");
                    // Searches the data rows of every band, since the new template may sit under a
                    // group row.
                    Assert.Contains(grid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null).Cast<UltraGridRow>(), r => Equals(r.Cells["CHARCODE"].Value, "AKT11"));
                });
            }
            finally
            {
                Clean();
            }
        }

        /// <summary>
        /// A click of the left mouse button on the control, its press and release posted to the window as the display
        /// sends them.
        /// </summary>
        private static void MouseClick(Control control)
        {
            // XplatUI and Msg are internal types of the Windows Forms assembly in use, reached by
            // reflection; the PostMessage overload that takes an IntPtr handle is chosen.
            Type xplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            MethodInfo post = xplatUI.GetMethods(BindingFlags.Static | BindingFlags.NonPublic).Single(m => m.Name == "PostMessage" && m.GetParameters()[0].ParameterType == typeof(IntPtr));
            Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            // lParam holds y in the high word and x in the low word: (5 << 16) | 5 is 0x00050005,
            // the point (5, 5) inside the control; a posted message is handled later by the
            // message loop, not during this call.
            post.Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, 0x0201), (IntPtr)1, (IntPtr)((5 << 16) | 5) });   // WM_LBUTTONDOWN, MK_LBUTTON
            post.Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, 0x0202), IntPtr.Zero, (IntPtr)((5 << 16) | 5) });   // WM_LBUTTONUP
        }

        /// <summary>
        /// Returns the designer's text control, read through the private container field and the
        /// container's non-public TxTC property.
        /// </summary>
        private static TXTextControl.TextControl TextOf(Form designer)
        {
            return (TXTextControl.TextControl)typeof(UCRtfDocDsgnContainer).GetProperty("TxTC", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Field<UCRtfDocDsgnContainer>(designer, "_UCRtfDocDsgnContainer"));
        }

        [Fact]
        public void ADocumentsTableAddedInTheDesignerIsATableWhenTheTemplateIsOpenedAgain()
        {
            System.Transactions.Transaction.Current = null;
            Clean();
            Execute("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@firm, '93000101', 'ТОВ Акти')");
            try
            {
                PDMenuTests.InMainWindow(served => served
                    .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0])).Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
                {
                    UCRtfDocTemplate.RunOther(main);
                    var list = Assert.IsType<UCRtfDocTemplate>(Assert.Single(main.TabUserControls));
                    string designed = null;
                    var answers = new Dictionary<string, Action<Form>>
                    {
                        { "FormAddRtfDocTemplate", f =>
                            {
                                Field<Control>(f, "edCharCode").Text = "AKT964";
                                Field<Control>(f, "edCaption").Text = "Акт робіт";
                                f.GetType().GetMethod("ubOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                            } },
                        { "FormRTFDsgn", f =>
                            {
                                var tools = Field<UltraToolbarsManager>(f, "tbManager");
                                // The text ends with a space and the caret is put after it, so the
                                // table is inserted at the end of the text.
                                TextOf(f).Text = "Акт виконаних робіт ";
                                TextOf(f).Select(TextOf(f).TextLength, 0);
                                f.BeginInvoke(new Action(() =>
                                {
                                    // With no catch here, an exception reaches
                                    // Application.ThreadException, which Click records and
                                    // rethrows; the text is still captured and saved in finally.
                                    try { tools.Tools["add_doc_table"].PerformClick(); }
                                    finally
                                    {
                                        // Captured before saving, for comparison with the text
                                        // after the template is reopened.
                                        designed = TextOf(f).Text;
                                        tools.Tools["save"].PerformClick();
                                        f.Close();
                                    }
                                }));
                            } },
                        { "FormInsertRTFTable", f => f.DialogResult = DialogResult.OK },
                        { "MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "No").PerformClick() },
                    };
                    Click(main, "add_rec", answers);
                    // opened again as its row's double click opens it (UCRtfDocTemplate.EditTemplate)
                    var grid = Field<UltraGrid>(list, "gridTemplates");
                    // Activates the template's row, found across all bands, so the list's
                    // CharCodeRtfDocTmpl, GUIDRtfDocTmpl and OwnerEDRPOU used on the next line
                    // refer to it.
                    typeof(UCRtfDocTemplate).GetMethod("ActivateRow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { grid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null).Cast<UltraGridRow>().First(r => Equals(r.Cells["CHARCODE"].Value, "AKT964")) });
                    // Loads the template for the current firm and user, as the designer is given
                    // it when it is opened again.
                    var tmpl = ObjHelper.GetRTFTmpl.OpenRTFTemplate(list.CharCodeRtfDocTmpl, global::ZvitClientInterface.Client.Globals.CurrentFirm, list.GUIDRtfDocTmpl, global::ZvitClientInterface.Client.Globals.UserID, list.OwnerEDRPOU);
                    string text = null;
                    List<TXTextControl.Table> tables = null;
                    object tableId = null;
                    // act opens a new designer on the loaded template; Click answers it and fails
                    // on any other window.
                    Click(main, null, new Dictionary<string, Action<Form>>
                    {
                        { "FormRTFDsgn", f =>
                            {
                                text = TextOf(f).Text;
                                tables = TextOf(f).Tables.Cast<TXTextControl.Table>().ToList();
                                var doc = (MELVILIA.Document.RTFDocument)typeof(FormRTFDsgn).GetProperty("ActualRtfDoc", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                                // The TAB1 property's extended properties hold, under the key
                                // FormRTFDsgn.TABLE_ID, the ID of the table that shows it.
                                tableId = ((MELVILIA.Document.MetaInfo.PropertyXInfo)doc.Class.Properties.Cast<MELVILIA.Document.MetaInfo.PropertyInfo>().Single(p => p.Name == "TAB1")).ExtendedProperties[FormRTFDsgn.TABLE_ID];
                                f.BeginInvoke(new Action(f.Close));
                            } },
                        { "MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "No").PerformClick() },
                    }, () => new FormRTFDsgn(tmpl, false, false).ShowDialog());
                    // the table that shows TAB1's fields (its data rows, of the dialog's 2 by 2), under the ID its description keeps,
                    // a field in each cell in the order of the cells
                    var data = Assert.Single(tables, t => Equals(t.ID, Convert.ToInt32(tableId)));
                    // It starts after the 20-character text typed before it and is 2 rows by 2
                    // columns; the message gives its start and size when the check fails.
                    Assert.True(data.Start > "Акт виконаних робіт ".Length && data.Rows.Count == 2 && data.Columns.Count == 2, data.Start + " " + data.Rows.Count + "x" + data.Columns.Count);
                    // The cells enumerate in row order, so the fields must run from 1 to 4.
                    Assert.Equal(new[] { "|TAB1_FIELD1|", "|TAB1_FIELD2|", "|TAB1_FIELD3|", "|TAB1_FIELD4|" }, data.Cells.Cast<TXTextControl.TableCell>().Select(c => c.Text));
                    // The reopened text equals the text captured just before saving.
                    Assert.Equal(designed, text);
                });
            }
            finally
            {
                Clean();
            }
        }

        /// <summary>
        /// Додати графічне поле (the structure pane's uBtAddImgField) on a template just saved, its only change: the
        /// designer's closing asks whether to save the template with its new field.
        /// </summary>
        [Fact]
        public void AnImageFieldAddedAloneToASavedTemplateIsOfferedForSavingOnClosing()
        {
            System.Transactions.Transaction.Current = null;
            Clean();
            Execute("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@firm, '93000101', 'ТОВ Акти')");
            // Seeds template AKT931 for the firm with 0 as the group argument.
            PDOpenTests.TemplateOfTheFirm(Firm, 0);
            try
            {
                PDMenuTests.InMainWindow(served => served
                    .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0])).Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
                {
                    // Opens AKT931 by code alone, with no GUID and no owner.
                    var tmpl = ObjHelper.GetRTFTmpl.OpenRTFTemplate("AKT931", Firm, null, global::ZvitClientInterface.Client.Globals.UserID, null);
                    bool saved = false, unchanged = false;
                    var asked = new List<string>();
                    Click(main, null, new Dictionary<string, Action<Form>>
                    {
                        { "FormRTFDsgn", f =>
                            {
                                var tools = Field<UltraToolbarsManager>(f, "tbManager");
                                f.BeginInvoke(new Action(() =>
                                {
                                    tools.Tools["save"].PerformClick();
                                    // Saving first should leave the form unmodified, so the image
                                    // field added next is its only change.
                                    unchanged = !((FormRTFDsgn)f).Modified;
                                    saved = true;
                                    typeof(FormRTFDsgn).GetMethod("uBtAddImgField_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                                    f.Close();
                                }));
                            } },
                        // the save's question about the signers, then the closing's
                        { "MessageBoxForm", f =>
                            {
                                // Boxes shown during the save come while saved is still false and
                                // are not counted, so asked holds only what comes after the save
                                // and must have exactly one entry.
                                if (saved)
                                    asked.Add(Field<string>(f, "msgbox_text"));
                                f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "No").PerformClick();
                            } },
                    }, () => new FormRTFDsgn(tmpl, false, false).ShowDialog());
                    Assert.True(unchanged, "the saved template stays changed");
                    Assert.Single(asked);
                });
            }
            finally
            {
                Clean();
            }
        }

        [Fact]
        public void TheRegistersAddOffersTheListsTemplateOnceAndOpensItsDocument()
        {
            System.Transactions.Transaction.Current = null;
            Clean();
            Execute("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@firm, '93000101', 'ТОВ Акти')");
            // a template of the firm in the common group, of the part the templates' list makes them in
            PDOpenTests.TemplateOfTheFirm(Firm, 100);
            // Sets the seeded template's part to OUR_CONTRACT, keeping group 100 given above.
            using (DbConnection con = DB.NewConnect())
                DB.Execute(con, "UPDATE RDUSERTMPL SET PARTCODE = @part WHERE ORGCODE = @firm", "part", (int)RTFDocPart.OUR_CONTRACT, "firm", Firm);
            try
            {
                PDMenuTests.InMainWindow(served => served
                    .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0])).Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
                {
                    UCPDRst2.Run(main);
                    var rst = Assert.IsType<UCPDRst2>(Assert.Single(main.TabUserControls));
                    // Stops the register's blink timer so its ticks do not run inside Click's
                    // modal loops.
                    Field<Timer>(rst, "timerBlinkNew").Stop();
                    // The register's add tool opens FormRtfDocTemplate; Click waits until its list
                    // control exists, and choosing a row and setting OK opens the new document's
                    // view as the last tab.
                    Click(main, "add", new Dictionary<string, Action<Form>>
                    {
                        { "FormRtfDocTemplate", f =>
                            {
                                var grid = Field<UltraGrid>(Field<UCRtfDocTemplate>(f, "_ucRtfDocTmpl"), "gridTemplates");
                                // once: no group row above it that lists it again
                                Func<UltraGridRow, bool> isIt = r => Equals(r.Cells["CHARCODE"].Value, "AKT931");
                                // Exactly one top-level row has this code; the next assert checks
                                // that no group row lists it again below.
                                UltraGridRow row = Assert.Single(grid.Rows.Cast<UltraGridRow>(), r => isIt(r));
                                Assert.DoesNotContain(grid.Rows.Cast<UltraGridRow>(), r => r.ChildBands.Count > 0 && r.ChildBands[0].Rows.Cast<UltraGridRow>().Any(isIt));
                                row.Activate();
                                // Setting DialogResult on a modal form closes it and ends its
                                // loop.
                                f.DialogResult = DialogResult.OK;
                            } },
                    });
                    var view = Assert.IsType<global::EvreTix.RTFDoc.RTFView.UCDoc>(main.TabUserControls.Last());
                    // The card code of the document just created, reused for the server call
                    // below.
                    long card = view.ParentNavControl.NavDocData.FCardData.CODE;
                    // the view shows the document's print form
                    var print = view.CurrNavControl.DicDocNavControl[global::EvreTix.RTFDoc.RTFView.RTFDocNavEnum.PrintForm];
                    // Both private flags must be true: the print form is visible and its report
                    // has been built.
                    Assert.True(Field<bool>(print, "_Visible") && Field<bool>(print, "_ReportIsBuilt"), "the print form is not shown");
                    // no strip is kept for the view's closed contents' pane
                    Assert.DoesNotContain(view.Controls.OfType<Infragistics.Win.UltraWinDock.WindowDockingArea>(), a => a.Visible);
                    // what the view asks of the template crosses the channel
                    using (var stream = new System.IO.MemoryStream())
                        new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new RTFs().GetRTFTemplateByCode(card, 1));
                    view.Dispose();
                });
            }
            finally
            {
                Clean();
            }
        }

        [Fact]
        public void TheRegistersToolbarOpenedAfterTheTemplatesListDrawsEachToolInItsOwnPlace()
        {
            System.Transactions.Transaction.Current = null;
            Clean();
            Execute("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@firm, '93000101', 'ТОВ Акти')");
            try
            {
                PDMenuTests.InMainWindow(served => served
                    .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0])).Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
                {
                    // the list's tools overflow the strip (Знайти among them), the register's fit it
                    UCRtfDocTemplate.RunOther(main);
                    // Lets pending messages run so the list's toolbar is laid out before the
                    // register opens.
                    Application.DoEvents();
                    UCPDRst2.Run(main);
                    Field<Timer>(main.TabUserControls.OfType<UCPDRst2>().Single(), "timerBlinkNew").Stop();
                    Application.DoEvents();
                    // The ToolStrip whose Tag is the UltraToolbar with key Tools; Single fails if
                    // there is none or more than one.
                    ToolStrip strip = Descendants(main).OfType<ToolStrip>().Single(t => (t.Tag as UltraToolbar)?.Key == "Tools");
                    // Only items that are available and placed on the main strip, not in the
                    // overflow.
                    ToolStripItem[] shown = strip.Items.Cast<ToolStripItem>().Where(i => i.Available && i.Placement == ToolStripItemPlacement.Main).ToArray();
                    Assert.Contains(shown, i => i.Text == "Знайти");
                    // Each shown item must start at or after the right edge of the one before: an
                    // item ending at x 120 forces the next one to start at 120 or later.
                    for (int i = 1; i < shown.Length; i++)
                        Assert.True(shown[i].Bounds.Left >= shown[i - 1].Bounds.Right, shown[i].Text + " at " + shown[i].Bounds + " after " + shown[i - 1].Text + " at " + shown[i - 1].Bounds);
                });
            }
            finally
            {
                Clean();
            }
        }

        [Fact]
        public void ATemplateOpenedAgainInTheDesignerNamesItsOwnPart()
        {
            System.Transactions.Transaction.Current = null;
            Clean();
            Execute("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@firm, '93000101', 'ТОВ Акти')");
            PDOpenTests.TemplateOfTheFirm(Firm, 100);
            try
            {
                PDMenuTests.InMainWindow(served => served
                    .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0])).Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
                {
                    UCRtfDocTemplate.RunOther(main);
                    var list = Assert.IsType<UCRtfDocTemplate>(Assert.Single(main.TabUserControls));
                    Application.DoEvents();
                    var grid = Field<UltraGrid>(list, "gridTemplates");
                    // Activates the first template row under group 100, the one the double-click
                    // handler then opens.
                    grid.Rows.Cast<UltraGridRow>().Single(r => Equals(r.Cells["GRPCODE"].Value, 100)).ChildBands[0].Rows[0].Activate();
                    string part = null;
                    // the row's double click opens the template in the designer
                    Click(main, null, new Dictionary<string, Action<Form>> { { "FormRTFDsgn", f => { part = Field<Control>(f, "edTmplGrp").Text; f.BeginInvoke(new Action(f.Close)); } },
                        { "MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "No").PerformClick() } },
                        () => list.GetType().GetMethod("gridTemplates_DoubleClickRow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { grid, null }));
                    // The designer's part box shows the name of RTFDocPart.Primary.
                    Assert.Equal(RTFDocPart.Primary.ToString(), part);
                });
            }
            finally
            {
                Clean();
            }
        }

        [Fact]
        public void ADocumentMadeFromTheTemplateTakesAValueTypedInItsFieldAndOpensWithIt()
        {
            System.Transactions.Transaction.Current = null;
            Clean();
            Execute("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@firm, '93000101', 'ТОВ Акти')");
            // the template's text as the designer saves it: its field NUMBER put in by the text control
            string rtf;
            // Builds the template's RTF with the text control itself, so the field is stored in
            // the form the designer stores it.
            using (var text = new TXTextControl.TextControl())
            {
                // Creates the control first, because it belongs to no form, before its text is set
                // and saved.
                text.CreateControl();
                text.Text = "Act No ";
                text.Select(text.TextLength, 0);
                text.TextFields.Add(new TXTextControl.TextField(RtfFieldsHelper.AddLeftAndRightCharField("NUMBER")));
                // Writes the whole content as an RTF string for the seeded template.
                text.Save(out rtf, TXTextControl.StringStreamType.RichTextFormat);
            }
            PDOpenTests.TemplateOfTheFirm(Firm, 100, rtf);
            using (DbConnection con = DB.NewConnect())
                DB.Execute(con, "UPDATE RDUSERTMPL SET PARTCODE = @part WHERE ORGCODE = @firm", "part", (int)RTFDocPart.OUR_CONTRACT, "firm", Firm);
            try
            {
                PDMenuTests.InMainWindow(served => served
                    .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0])).Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
                {
                    UCPDRst2.Run(main);
                    var rst = Assert.IsType<UCPDRst2>(Assert.Single(main.TabUserControls));
                    Field<Timer>(rst, "timerBlinkNew").Stop();
                    Click(main, "add", new Dictionary<string, Action<Form>>
                    {
                        { "FormRtfDocTemplate", f =>
                            {
                                var grid = Field<UltraGrid>(Field<UCRtfDocTemplate>(f, "_ucRtfDocTmpl"), "gridTemplates");
                                grid.Rows.Cast<UltraGridRow>().Single(r => Equals(r.Cells["CHARCODE"].Value, "AKT931")).Activate();
                                f.DialogResult = DialogResult.OK;
                            } },
                    });
                    var view = Assert.IsType<global::EvreTix.RTFDoc.RTFView.UCDoc>(main.TabUserControls.Last());
                    long card = view.ParentNavControl.NavDocData.FCardData.CODE;
                    // the field clicked, a value typed in its editor
                    var print = view.CurrNavControl.DicDocNavControl[global::EvreTix.RTFDoc.RTFView.RTFDocNavEnum.PrintForm];
                    // Reaches the print form's on-screen view, its first page control and that
                    // control's Page by reflection.
                    var screen = Field<MELVILIA.DocEngine.OnScreen.UCRtfView>(print, "_ModernViewControl");
                    object page = Field<System.Collections.IList>(screen, "_PageControls")[0];
                    var pg = (MELVILIA.DocEngine.Page)page.GetType().GetField("Pg").GetValue(page);
                    // Opens the field editor on the page's first navigation item, the only field,
                    // as a click on it would.
                    typeof(MELVILIA.DocEngine.OnScreen.UCRtfView).GetMethod("SetFieldEditor", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { page, pg.Nav.First });
                    var editor = Field<Control>(screen, "_TextEditor");
                    // The editor must have a parent, which shows it was placed on the page.
                    Assert.NotNull(editor.Parent);
                    editor.Text = "A-17";
                    // An empty answer set means any dialog shown by saving fails the test.
                    Click(main, "save", new Dictionary<string, Action<Form>>());
                    view.Dispose();
                    using (DbConnection con = DB.NewConnect())
                    using (DbCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "SELECT COUNT(*) FROM RDCARD WHERE IDORG = " + Firm;
                        // Exactly one card for the firm: saving stored the document once.
                        Assert.Equal(1, Convert.ToInt32(cmd.ExecuteScalar()));
                    }
                    // Reopens the saved card with the same arguments PDExportPdfTests uses for its
                    // view.
                    PDRstUtils.OpenDocView(card, false, true, "AKT931", Firm, false, true);
                    view = Assert.IsType<global::EvreTix.RTFDoc.RTFView.UCDoc>(main.TabUserControls.Last());
                    var doc = Assert.IsType<MELVILIA.Document.RTFDocument>(view.ParentNavControl.NavDocData.GetDocumentInstance());
                    // The reopened document holds the value typed into the NUMBER field.
                    Assert.Equal("A-17", doc.GetValue(doc.GetPropertyInfoByName("NUMBER")));
                    Assert.Equal("Акт", view.ParentNavControl.NavDocData.FDocumentName);
                    view.Dispose();
                });
            }
            finally
            {
                Clean();
            }
        }

        /// <summary>
        /// Depth-first: each control is yielded before its own children, then the next sibling
        /// follows.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control below in Descendants(child))
                    yield return below;
            }
        }
    }
}
