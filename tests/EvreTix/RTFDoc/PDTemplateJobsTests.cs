using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.RTFDoc;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Config;
using Xunit;
using ZvData;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The templates' list's own commands, clicked as the main window's tools (MAINMENU.XML) on the list that the item
    /// mnuRtfDocTemplate opens behind its licence check (UCRtfDocTemplate.RunOther), over the server's RTFTmpl on the
    /// PostgreSQL test database: a template deleted, moved to another group and exported to a file.
    /// </summary>
    public class PDTemplateJobsTests
    {
        const long Firm = 930000101;
        const int Group = 930000111;
        const int Group2 = 930000112;

        static PDTemplateJobsTests()
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IRTFTmpl), typeof(RTFTmpl).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IRTFs), typeof(RTFs).AssemblyQualifiedName, null, null, false);
        }

        /// <summary>The firm's two groups and its template DOG931 in the first.</summary>
        private static void FirmsTemplate()
        {
            System.Transactions.Transaction.Current = null;
            using (DbConnection con = DB.NewConnect())
            {
                DB.Execute(con, "DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm", "firm", Firm);
                DB.Execute(con, "DELETE FROM RDTMPLGRP WHERE CODE IN (@grp, @grp2)", "grp", Group, "grp2", Group2);
                DB.Execute(con, "INSERT INTO RDTMPLGRP (CODE, PARENT, NAME, IDORG) VALUES (@grp, NULL, 'Договори', @firm)", "grp", Group, "firm", Firm);
                DB.Execute(con, "INSERT INTO RDTMPLGRP (CODE, PARENT, NAME, IDORG) VALUES (@grp, NULL, 'Архів', @firm)", "grp", Group2, "firm", Firm);
            }
            var tmpls = new RTFTmpl();
            var tmpl = tmpls.CreateRTFTemplate((int)RTFDocPart.OUR_CONTRACT, Firm, 1, Group);
            tmpl.TmplDS.RDTEMPLATE[0].CHARCODE = "DOG931";
            tmpl.TmplDS.RDTEMPLATE[0].NAME = "Договір поставки";
            tmpl.TmplDS.RDTEMPLATE[0].SDOCTYPE = (short)SDoc.Undefined;
            tmpls.SaveRTFTemplate(tmpl);
        }

        /// <summary>
        /// Opens the list as the menu item's opener does and runs the body on it, the organisation's system fields
        /// (Reps', another part's) and the form codes by char code (none) served.
        /// </summary>
        private static void InList(Action<FormMain, UCRtfDocTemplate> body)
        {
            var sysFields = new System.Data.DataTable();
            sysFields.Rows.Add();
            PDMenuTests.InMainWindow(served => served.Serve<IReps>("FillSysFields", a => sysFields).Serve<IReps>("GetFormCodeByCHARCODE", a => 0), main =>
            {
                UCRtfDocTemplate.RunOther(main);
                body(main, Assert.IsType<UCRtfDocTemplate>(Assert.Single(main.TabUserControls)));
            });
        }

        /// <summary>The list's row of the char code made current, as the user's click makes it.</summary>
        private static void Pick(UCRtfDocTemplate list, string charCode)
        {
            Assert.NotNull(typeof(UCRtfDocTemplate).GetMethod("FindRowByCharCode", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { charCode, true }));
        }

        /// <summary>
        /// Clicks the main window's tool while the timer answers the modal windows that come up, in turn, by the
        /// answers given (each returns false for a window that is not its own); a window no answer takes is closed and
        /// named in the failure. Every answer must be used.
        /// </summary>
        private static void Click(FormMain main, string tool, params Func<Form, bool>[] answers)
        {
            var left = new Queue<Func<Form, bool>>(answers);
            var closed = new List<string>();
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                if (left.Count > 0 && left.Peek()(dialog))
                    left.Dequeue();
                else
                {
                    closed.Add(dialog.GetType().Name + ": " + dialog.Text + " " + string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text))
                        + string.Join(" ", dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(dialog))));
                    dialog.Close();
                }
            };
            timer.Start();
            Assert.True(main.GetMenuItemByName(tool).SharedProps.Enabled);
            try { main.GetMenuItemByName(tool).PerformClick(); }
            finally { timer.Dispose(); }
            Assert.True(closed.Count == 0, string.Join("\n", closed));
            Assert.Empty(left);
        }

        /// <summary>A message box answered by its button of that text.</summary>
        private static Func<Form, bool> Box(string button)
        {
            return f =>
            {
                if (f.GetType().Name != "MessageBoxForm")
                    return false;
                f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
                return true;
            };
        }

        /// <summary>A file dialog answered with the file's path.</summary>
        private static Func<Form, bool> FileDialog(string path)
        {
            return f =>
            {
                FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                var dialog = owner?.GetValue(f) as System.Windows.Forms.FileDialog;
                if (dialog == null)
                    return false;
                ((ComboBox)typeof(System.Windows.Forms.FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                typeof(System.Windows.Forms.FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                return true;
            };
        }

        /// <summary>A window of that type answered by the action.</summary>
        private static Func<Form, bool> Window<T>(Action<T> answer) where T : Form
        {
            return f =>
            {
                if (!(f is T))
                    return false;
                answer((T)f);
                return true;
            };
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static object Scalar(string sql)
        {
            using (DbConnection con = DB.NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void DeletingTheTemplateRemovesItFromTheFirmsTemplates()
        {
            FirmsTemplate();
            InList((main, list) =>
            {
                Pick(list, "DOG931");
                Click(main, "del_rec", Box("Yes"));
                Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM RDUSERTMPL WHERE ORGCODE = " + Firm)));
                var rows = (global::ZvitData.RTFTmplDS.RDTEMPLATERSTDataTable)Field<UltraGrid>(list, "gridTemplates").DataSource;
                Assert.DoesNotContain(rows, r => !r.IsCHARCODENull() && r.CHARCODE == "DOG931");
            });
        }

        [Fact]
        public void MovingTheTemplatePutsItUnderTheChosenGroup()
        {
            FirmsTemplate();
            InList((main, list) =>
            {
                Pick(list, "DOG931");
                Click(main, "move_to_another_group", Window<FormRtfDocTmplAddGroup>(f =>
                {
                    Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "uCEdGroup").Value = Group2;
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.Equal(Group2, Convert.ToInt32(Scalar("SELECT IDGRP FROM RDUSERTMPL WHERE CHARCODE = 'DOG931' AND ORGCODE = " + Firm)));
            });
        }

        [Fact]
        public void ExportingTheTemplateWritesItsFile()
        {
            FirmsTemplate();
            string path = Path.Combine(Path.GetTempPath(), "pdtmpl-export-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                InList((main, list) =>
                {
                    Pick(list, "DOG931");
                    Click(main, "exportTemplate", FileDialog(path));
                });
                var doc = new System.Xml.XmlDocument();
                doc.Load(path);
                var tmpl = (System.Xml.XmlElement)doc.SelectSingleNode("/TEMPLATE");
                Assert.Equal("DOG931", tmpl.GetAttribute("CHARCODE"));
                Assert.Equal("Договір поставки", tmpl.GetAttribute("NAME"));
                Assert.Equal(((int)RTFDocPart.OUR_CONTRACT).ToString(), tmpl.GetAttribute("PARTCODE"));
                Assert.NotEmpty(tmpl.InnerText);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
