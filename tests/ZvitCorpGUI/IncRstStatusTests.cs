using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using Tests.EvreTix;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Xunit;
using ZvitCorpGUI.GalsaRix;
using ZvitData;
using ZvitInterface;
using ZvitClientInterface.Client;
using ZvitShared.Helpers;

namespace Tests.ZvitCorpGUI
{
    /// <summary>
    /// The incoming reports' register (UCIncRst), past the licence check, as the main window's menu item runs it, through
    /// the server's objects on the PostgreSQL database: the branch's two received reports of the register's period are
    /// listed under the navigator's folder of all documents, and the status chosen narrows them to the documents in that state.
    /// </summary>
    public class IncRstStatusTests
    {
        private const long Branch = 900015400, Form = 900015400;

        [Fact]
        public void ChoosingAStatusNarrowsTheRegistersRows()
        {
            Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            try
            {
                using (OrgWizardTests.ServerObjects())
                {
                    ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Branch);
                    ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Branch);
                    ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE = @form", "form", Form);
                    ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@org, '31400154', 'ТОВ Філія', 'Філія')", "org", Branch);
                    // a form of the register's subsystem (SIGNCMPL; mnuIncRst's register is Doc's)
                    ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, NAME, SIGNCMPL) VALUES (@form, 'J0100115', 'Баланс', @subsys)", "form", Form, "subsys", (int)ZFormPartSubSys.Doc);
                    using (var main = new FormMain())
                    {
                        Assert.True(main.SelectOrg(Branch));
                        Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = Branch };
                        // What mnuIncRst's handler runs once CanRunModule allows SubSysIncRst.
                        UCIncRst.Run(main);
                        var register = Assert.IsType<UCIncRst>(main.TabUserControls.Single());

                        // one report signed, one sent, received in the register's period
                        object period = typeof(UCIncRst).GetField("_PerCombo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                        object perType = period.GetType().GetProperty("PerType").GetValue(period), perDate = period.GetType().GetProperty("PerDate").GetValue(period);
                        foreach (var (code, stan) in new[] { (Branch, DocSendStt.SIGNED), (Branch + 1, DocSendStt.SENDED) })
                            ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, FORM, MOVETYPE, PERTYPE, PERDATE, SENDSTT, STATUS) VALUES (@code, @org, @form, @move, @pertype, @perdate, @stan, 0)",
                                "code", code, "org", Branch, "form", Form, "move", (int)DocMoveType.dmtIN, "pertype", (int)(EPeriodType)perType, "perdate", ((DateTime)perDate).Date, "stan", (int)stan);
                        register.RefreshView();

                        var grid = (UltraGrid)typeof(UCIncRst).GetField("ugRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                        Assert.Equal(2, grid.Rows.Count);
                        // each report by its code and name; the tax offices' codes are the columns a user may add (hidden)
                        Assert.False(grid.DisplayLayout.Bands[0].Columns["CHARCODE"].Hidden);
                        Assert.True(grid.DisplayLayout.Bands[0].Columns["DPACD"].Hidden);
                        var folders = (UltraListView)typeof(UCIncRst).GetField("lvNav", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                        Assert.Contains("Усі документи", folders.Items.Cast<UltraListViewItem>().Select(i => i.Text));

                        var statuses = (UltraListView)typeof(UCIncRst).GetField("lvStatus", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                        var signed = statuses.Items.Cast<UltraListViewItem>().Single(i => ((CorpGalsaRixFilter)i.Value).States.Contains(DocSendStt.SIGNED));
                        signed.Activate();

                        Assert.Equal(new[] { Branch.ToString() }, grid.Rows.Select(r => Convert.ToString(r.Cells["CODE"].Value)).ToArray());
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Branch);
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Branch);
            }
        }

        /// <summary>
        /// Дії → Надіслати від головної організації with no report chosen sends nothing and says nothing: the selection's
        /// helper answers none (null) for no row, which the tool read as a list (a NullReference box).
        /// </summary>
        [Fact]
        public void SendingFromTheMainOrganisationWithNoReportChosenShowsNoError()
        {
            var boxes = new List<string>();
            Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            try
            {
                using (OrgWizardTests.ServerObjects())
                {
                    ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Branch);
                    ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@org, '31400154', 'ТОВ Філія', 'Філія')", "org", Branch);
                    using (var main = new FormMain())
                    using (var timer = new Timer { Interval = 300 })
                    {
                        Assert.True(main.SelectOrg(Branch));
                        Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = Branch };
                        UCIncRst.Run(main);
                        var register = Assert.IsType<UCIncRst>(main.TabUserControls.Single());
                        timer.Tick += delegate
                        {
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                            {
                                boxes.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                                box.Close();
                            }
                        };
                        timer.Start();
                        register.sendfrommain_Execute(null);
                        timer.Stop();

                        Assert.True(boxes.Count == 0, string.Join("\n", boxes));
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Branch);
            }
        }

        /// <summary>
        /// Дії → Одержувач (show_parts, a state button) of the register shows the parts' list (Одержувач), which narrows it, and a
        /// second click hides it: MAINMENU.XML had no tool of that key, so Дії never offered the register's handler.
        /// </summary>
        [Fact]
        public void ActionsPartsShowsThePartsList()
        {
            Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            try
            {
                using (OrgWizardTests.ServerObjects())
                {
                    ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Branch);
                    ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@org, '31400154', 'ТОВ Філія', 'Філія')", "org", Branch);
                    using (var main = new FormMain())
                    {
                        Assert.True(main.SelectOrg(Branch));
                        Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = Branch };
                        UCIncRst.Run(main);
                        main.Show();
                        Application.DoEvents();
                        var parts = (Panel)typeof(UCIncRst).GetField("panel4", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main.TabUserControls.Single());
                        var tool = Assert.IsType<Infragistics.Win.UltraWinToolbars.StateButtonTool>(main.GetMenuItemByName("show_parts"));
                        Assert.True(tool.SharedProps.Visible);
                        Assert.False(parts.Visible);

                        tool.PerformClick();
                        Assert.True(parts.Visible);
                        tool.PerformClick();
                        Assert.False(parts.Visible);
                        main.Hide();
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Branch);
            }
        }
    }
}
