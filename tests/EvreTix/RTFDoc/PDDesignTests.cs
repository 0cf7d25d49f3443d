using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFDsgn;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Config;
using MELVILIA.Document;
using Xunit;
using ZvData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// A new template designed from the templates' list (the main window's tool add_rec on the list mnuRtfDocTemplate
    /// opens behind its licence check): its code and name in FormAddRtfDocTemplate, its text in the designer FormRTFDsgn,
    /// saved there; then a document made of it opens in its RTF view with the designed text, over the server's RTFTmpl
    /// and RTFs on the PostgreSQL test database.
    /// </summary>
    public class PDDesignTests
    {
        // PDMenuTests.InMainWindow's firm
        const long Firm = 930000101;
        const int Group = 930000114;

        static PDDesignTests()
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IRTFTmpl), typeof(RTFTmpl).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IRTFs), typeof(RTFs).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IReps), typeof(Reps).AssemblyQualifiedName, null, null, false);
        }

        private static void Execute(string sql)
        {
            using (DbConnection con = DB.NewConnect())
                DB.Execute(con, sql, "firm", Firm, "grp", Group);
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Clicks the main window's tool while a timer answers each window that comes up by the answer of its type, once
        /// each window; a window no answer names is closed and named in the failure.
        /// </summary>
        private static void Click(ezvit.FormMain main, string tool, Dictionary<string, Action<Form>> answers)
        {
            var closed = new List<string>();
            var answered = new HashSet<Form>();
            Exception failed = null;
            var timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null || answered.Contains(dialog) || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "FormWait"))
                    return;
                answered.Add(dialog);
                Action<Form> answer;
                if (answers.TryGetValue(dialog.GetType().Name, out answer))
                {
                    try { answer(dialog); }
                    catch (Exception ex) { failed = failed ?? ex; dialog.Close(); }
                }
                else
                {
                    closed.Add(dialog.GetType().Name + ": " + dialog.Text + " " + string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                    dialog.Close();
                }
            };
            timer.Start();
            // a failure in a window's message (its Load) would end the modal loop unseen
            System.Threading.ThreadExceptionEventHandler thrown = (s, e) => failed = failed ?? e.Exception;
            Application.ThreadException += thrown;
            Assert.True(main.GetMenuItemByName(tool).SharedProps.Enabled);
            try { main.GetMenuItemByName(tool).PerformClick(); }
            finally
            {
                timer.Dispose();
                Application.ThreadException -= thrown;
                // the list keeps neither window it showed
                foreach (Form answeredForm in answered)
                    answeredForm.Dispose();
            }
            if (failed != null)
                throw failed;
            Assert.True(closed.Count == 0, string.Join("\n", closed));
        }

        /// <summary>
        /// The designer's panes are unpinned (UCRtfDocDsgnContainer): the tab Структура шаблона at its side slides out the
        /// template's structure tree, whose field Змінити поле edits (the stand-in showed no tab, so no tree).
        /// </summary>
        [Fact]
        public void TheDesignersStructureTabShowsTheTemplatesTree()
        {
            System.Transactions.Transaction.Current = null;
            Execute("DELETE FROM RDTMPLGRP WHERE IDORG = @firm");
            Execute("INSERT INTO RDTMPLGRP (CODE, PARENT, NAME, IDORG) VALUES (@grp, NULL, 'Договори', @firm)");
            Execute("DELETE FROM ORG WHERE CODE = @firm");
            Execute("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@firm, '93000101', 'ТОВ Договори')");
            try
            {
                PDMenuTests.InMainWindow(served => served
                    .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0])).Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
                {
                    UCRtfDocTemplate.RunOther(main);
                    var list = Assert.IsType<UCRtfDocTemplate>(Assert.Single(main.TabUserControls));
                    UltraGridRow group = Field<UltraGrid>(list, "gridTemplates").Rows.Cast<UltraGridRow>().First(r => ((global::ZvitData.RTFTmplDS.RDTEMPLATERSTRow)((System.Data.DataRowView)r.ListObject).Row).GRPCODE == Group);
                    typeof(UCRtfDocTemplate).GetMethod("ActivateRow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { group });
                    Click(main, "add_rec", new Dictionary<string, Action<Form>>
                    {
                        { "FormAddRtfDocTemplate", f =>
                            {
                                Field<Control>(f, "edCharCode").Text = "DOG933";
                                Field<Control>(f, "edCaption").Text = "Акт";
                                f.GetType().GetMethod("ubOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                            } },
                        { "FormRTFDsgn", f =>
                            {
                                var container = Field<UCRtfDocDsgnContainer>(f, "_UCRtfDocDsgnContainer");
                                Control tab = container.Controls.OfType<Infragistics.Win.UltraWinDock.UnpinnedTabArea>().SelectMany(a => a.Controls.Cast<Control>()).Single(t => t.Name == "DockShemaStructPanel");
                                ((Button)tab).PerformClick();
                                Assert.True(Field<Control>(container, "trStruct").Visible);
                                f.BeginInvoke(new Action(f.Close));
                            } },
                        // the new template's closing asks to save it
                        { "MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "No").PerformClick() },
                    });
                });
            }
            finally
            {
                Execute("DELETE FROM RDTMPLGRP WHERE IDORG = @firm");
                Execute("DELETE FROM ORG WHERE CODE = @firm");
            }
        }

        /// <summary>
        /// Вихід of the designer of a new template asks whether to save it (FormRTFDsgn_FormClosing, which nothing
        /// subscribed: the template was dropped unasked); Так saves it into the list's group.
        /// </summary>
        [Fact]
        public void ANewTemplateLeftByExitIsSavedOnTheAnswerYes()
        {
            System.Transactions.Transaction.Current = null;
            Execute("DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm");
            Execute("DELETE FROM RDTMPLGRP WHERE IDORG = @firm");
            Execute("INSERT INTO RDTMPLGRP (CODE, PARENT, NAME, IDORG) VALUES (@grp, NULL, 'Договори', @firm)");
            Execute("DELETE FROM ORG WHERE CODE = @firm");
            Execute("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@firm, '93000101', 'ТОВ Договори')");
            try
            {
                PDMenuTests.InMainWindow(served => served
                    .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0])).Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
                {
                    UCRtfDocTemplate.RunOther(main);
                    var list = Assert.IsType<UCRtfDocTemplate>(Assert.Single(main.TabUserControls));
                    UltraGridRow group = Field<UltraGrid>(list, "gridTemplates").Rows.Cast<UltraGridRow>().First(r => ((global::ZvitData.RTFTmplDS.RDTEMPLATERSTRow)((System.Data.DataRowView)r.ListObject).Row).GRPCODE == Group);
                    typeof(UCRtfDocTemplate).GetMethod("ActivateRow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { group });
                    Click(main, "add_rec", new Dictionary<string, Action<Form>>
                    {
                        { "FormAddRtfDocTemplate", f =>
                            {
                                Field<Control>(f, "edCharCode").Text = "DOG934";
                                Field<Control>(f, "edCaption").Text = "Акт приймання";
                                f.GetType().GetMethod("ubOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                            } },
                        { "FormRTFDsgn", f =>
                            {
                                var txtc = (Control)typeof(UCRtfDocDsgnContainer).GetProperty("TxTC", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Field<UCRtfDocDsgnContainer>(f, "_UCRtfDocDsgnContainer"));
                                txtc.Text = "Акт приймання робіт";
                                f.BeginInvoke(new Action(() => Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(f, "tbManager").Tools["exit"].PerformClick()));
                            } },
                        // Так to the closing's question; Ні to the save's own about the signers
                        { "MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "")
                            == (Field<string>(f, "msgbox_text").Contains("підписант") ? "No" : "Yes")).PerformClick() },
                    });
                    using (DbConnection con = DB.NewConnect())
                    using (DbCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "SELECT COUNT(*) FROM RDUSERTMPL WHERE CHARCODE = 'DOG934' AND ORGCODE = " + Firm + " AND IDGRP = " + Group;
                        Assert.Equal(1L, Convert.ToInt64(cmd.ExecuteScalar()));
                    }
                });
            }
            finally
            {
                Execute("DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm");
                Execute("DELETE FROM RDTMPLGRP WHERE IDORG = @firm");
                Execute("DELETE FROM ORG WHERE CODE = @firm");
            }
        }

        [Fact]
        public void ATemplateDesignedInTheDesignerMakesADocumentOfItsText()
        {
            System.Transactions.Transaction.Current = null;
            Execute("DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm");
            Execute("DELETE FROM RDTMPLGRP WHERE IDORG = @firm");
            Execute("INSERT INTO RDTMPLGRP (CODE, PARENT, NAME, IDORG) VALUES (@grp, NULL, 'Договори', @firm)");
            Execute("DELETE FROM ORG WHERE CODE = @firm");
            // the designer and the list's preview read the firm's system fields from its ORG row
            Execute("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@firm, '93000101', 'ТОВ Договори')");
            try
            {
                PDMenuTests.InMainWindow(served => served
                    .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0])).Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
                {
                    UCRtfDocTemplate.RunOther(main);
                    var list = Assert.IsType<UCRtfDocTemplate>(Assert.Single(main.TabUserControls));
                    var grid = Field<UltraGrid>(list, "gridTemplates");
                    UltraGridRow group = grid.Rows.Cast<UltraGridRow>().First(r => ((global::ZvitData.RTFTmplDS.RDTEMPLATERSTRow)((System.Data.DataRowView)r.ListObject).Row).GRPCODE == Group);
                    typeof(UCRtfDocTemplate).GetMethod("ActivateRow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { group });

                    Click(main, "add_rec", new Dictionary<string, Action<Form>>
                    {
                        { "FormAddRtfDocTemplate", f =>
                            {
                                Field<Control>(f, "edCharCode").Text = "DOG932";
                                Field<Control>(f, "edCaption").Text = "Договір оренди";
                                f.GetType().GetMethod("ubOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                            } },
                        { "FormRTFDsgn", f =>
                            {
                                var txtc = (Control)typeof(UCRtfDocDsgnContainer).GetProperty("TxTC", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Field<UCRtfDocDsgnContainer>(f, "_UCRtfDocDsgnContainer"));
                                txtc.Text = "Договір оренди приміщення";
                                // the designer's tool "save", after this tick: the save asks its question, which a later tick answers
                                f.BeginInvoke(new Action(() =>
                                {
                                    Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(f, "tbManager").Tools["save"].PerformClick();
                                    f.Close();
                                }));
                            } },
                        { "MessageBoxForm", f =>
                            {
                                // the save's question (the template shows no signers' information; no tag added), then
                                // the closing's of the template, new to the designer: not again
                                f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "No").PerformClick();
                            } },
                    });
                    using (DbConnection con = DB.NewConnect())
                    using (DbCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "SELECT COUNT(*) FROM RDUSERTMPL WHERE CHARCODE = 'DOG932' AND ORGCODE = " + Firm + " AND IDGRP = " + Group;
                        Assert.Equal(1L, Convert.ToInt64(cmd.ExecuteScalar()));
                    }

                    // a document of it, made as the registers' add makes one and opened as the add opens it (behind
                    // the register's check): the designed text is its text
                    long card = new RTFs().CreateRTFDocument(new RTFDocCrtParam { CharCode = "DOG932", IDOrg = Firm, CrtUserId = 1, _RtfDocPart = RTFDocPart.OUR_CONTRACT }, true);
                    PDRstUtils.OpenDocView(card, false, true, "DOG932", Firm, false, true);
                    var view = Assert.IsType<global::EvreTix.RTFDoc.RTFView.UCDoc>(main.TabUserControls.Last());
                    var doc = Assert.IsType<RTFDocument>(view.ParentNavControl.NavDocData.GetDocumentInstance());
                    using (var text = new RichTextBox { Rtf = doc.RTFReport.RTFShema })
                        Assert.Contains("Договір оренди приміщення", text.Text);
                    view.Dispose();

                    // Реєстр первинних документів → Копіювати: the copy, a first version, is saved and opened
                    UCPDRst2.Run(main);
                    var rst = main.TabUserControls.OfType<UCPDRst2>().Single();
                    Field<Timer>(rst, "timerBlinkNew").Stop();
                    Field<UltraGrid>(rst, "ugRst").Rows.Cast<UltraGridRow>().Single(r => Equals(r.Cells["CARDCODE"].Value, card)).Selected = true;
                    Click(main, "copy", new Dictionary<string, Action<Form>>());
                    var copy = Assert.IsType<global::EvreTix.RTFDoc.RTFView.UCDoc>(main.TabUserControls.Last());
                    Assert.NotEqual(card, copy.ParentNavControl.NavDocData.FCardData.CODE);
                    Assert.Equal(1, Convert.ToInt32(copy.ParentNavControl.NavDocData.GetDocumentInstance().GetValue("VERSION")));
                    copy.Dispose();
                });
            }
            finally
            {
                Execute("DELETE FROM RDCARD WHERE IDORG = @firm");
                Execute("DELETE FROM CARD WHERE IDORG = @firm");
                Execute("DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm");
                Execute("DELETE FROM RDTMPLGRP WHERE IDORG = @firm");
                Execute("DELETE FROM ORG WHERE CODE = @firm");
            }
        }

        /// <summary>
        /// A number field's format chosen in the designer's field properties (DsgnRtfPropInfoProvider) is kept under the
        /// key the panel reads it back by and its save copies ("floatfrmt"), not under the descriptor's name.
        /// </summary>
        [Fact]
        public void ANumberFieldsChosenFormatIsShownAgain()
        {
            var field = new MELVILIA.Document.MetaInfo.PropertyXInfo { Description = "SUMA" };
            MELVILIA.Document.Setter.SetterPropertyInfo.SetParam(field, "name", "SUMA");
            MELVILIA.Document.Setter.SetterPropertyInfo.SetParam(field, "type", MELVILIA.Document.MetaInfo.TypeProperty.typeFloat);
            var provider = (global::EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers.DsgnPropProviderBase)Activator.CreateInstance(
                typeof(FormRTFDsgn).Assembly.GetType("EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers.DsgnRtfPropInfoProvider"),
                BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { field, null, null, false, global::ZvitShared.TextControl.RTFTreeNodeKind.RTFField, new RTFDocument(true), RTFDocPart.Doc, null, null }, null);
            provider.SetPropertyValue("floatformat", RtfFloatFormat.Int);
            Assert.Equal(RtfFloatFormat.Int, provider.GetPropertyValue("floatformat"));
        }

        /// <summary>
        /// The designer saves a template's fixed schema as its machine-oriented view writes it back
        /// (UCMOriented.GenerateMOShema): a field at the top level stays in it, and a group's document ID
        /// is written once, not once more on every load.
        /// </summary>
        [Fact]
        public void TheFixedSchemaKeepsItsTopLevelFieldAndOneDocumentId()
        {
            var doc = new RTFDocument(true);
            MELVILIA.Document.Setter.SetterVisualDocument.SetParam(doc, "class", new MELVILIA.Document.MetaInfo.ClassInfo(true));
            foreach (string name in new[] { "NUMBER", "EXDOCID" })
            {
                var field = new MELVILIA.Document.MetaInfo.PropertyXInfo { Description = name };
                MELVILIA.Document.Setter.SetterPropertyInfo.SetParam(field, "name", name);
                MELVILIA.Document.Setter.SetterPropertyInfo.SetParam(field, "type", MELVILIA.Document.MetaInfo.TypeProperty.typeText);
                MELVILIA.Document.Setter.SetterClassInfo.AddPropertyInfo(doc.Class, field);
            }
            doc.InitNewDoc();
            MELVILIA.Document.Setter.SetterVisualDocument.SetParam(doc, "mshema", "<Shema><Item Kind=\"Strip\" Name=\"NUMBER\" Description=\"NUMBER\" />"
                + "<Item Kind=\"Group\" Description=\"Картка\"><Item Kind=\"Strip\" Name=\"EXDOCID\" Description=\"EXDOCID\" /></Item></Shema>");
            using (var form = new Form())
            {
                var view = new global::EvreTix.RTFDoc.RTFView.UCMOriented(doc, global::EvreTix.RTFDoc.RTFView.UCMOrientedBase.Mode.ReadOnlyMode, false, true) { Dock = DockStyle.Fill, Parent = form };
                form.Show();
                var shema = new System.Xml.XmlDocument();
                shema.LoadXml(view.GenerateMOShema());
                Assert.Equal(1, shema.SelectNodes("/Shema/Item[@Name='NUMBER']").Count);
                Assert.Equal(1, shema.SelectNodes("//Item[@Name='EXDOCID']").Count);
            }
        }
    }
}
