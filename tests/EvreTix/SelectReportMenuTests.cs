using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using EvreTix.Blnk;
using EvreTix.Org.Wizard;
using Xunit;
using ZvitClientInterface.Client;

namespace Tests.EvreTix
{
    /// <summary>
    /// Підсистеми → Звітність (mnuSelectReport) past the licence check, through the server's objects on the PostgreSQL
    /// database: an organisation that has chosen no forms of its own is first shown the blanks' wizard (which reads the
    /// organisation's forms, IReps.GetFormPrtUsrByOrg), then the templates' register opens as a tab, and comes back as one.
    /// </summary>
    public class SelectReportMenuTests
    {
        [Fact]
        public void AnOrganisationWithoutFormsIsShownTheBlanksWizardThenTheRegister()
        {
            const long firm = 900000146;
            var sheets = new List<string>();
            var boxes = new List<string>();
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            try
            {
                using (OrgWizardTests.ServerObjects())
                {
                    ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@code, '31400146', 'ТОВ Звітність', 'Звітність')", "code", firm);
                    using (var main = new FormMain())
                    using (var timer = new Timer { Interval = 300 })
                    {
                        Assert.True(main.SelectOrg(firm));
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = firm };
                        timer.Tick += delegate
                        {
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                            {
                                boxes.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                                box.Close();
                            }
                            var wizard = Application.OpenForms.OfType<FormSheetMain>().FirstOrDefault();
                            if (wizard != null)
                            {
                                sheets.Add(wizard.CurrentSheet.GetType().Name);
                                wizard.Close();
                            }
                        };
                        main.Show(); // as the station's, before its tabs open
                        timer.Start();
                        // What mnuSelectReport's handler runs once CanRunModule allows Zvit.
                        UCSelectReport.Run(main);
                        // its tab comes back after another's: the register sets its tools again (Лише актуальні, a state button)
                        main.LinkControl(new UserControl());
                        main.ActivateControl(main.TabUserControls.OfType<UCSelectReport>().Single());
                        Application.DoEvents();
                        timer.Stop();

                        Assert.True(boxes.Count == 0, string.Join("\n", boxes));
                        Assert.NotEmpty(sheets);
                        Assert.Single(main.TabUserControls.OfType<UCSelectReport>());
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", firm);
            }
        }

        /// <summary>
        /// Звітність → a form chosen → Дії → Налаштування консолідації opens the form's consolidation settings (its designer
        /// read a resource from EvreTix.Blnk.FormBlankConsProperty.resources, which the assembly did not hold: an error box).
        /// </summary>
        [Fact]
        public void ActionsConsolidationSettingsOpenForTheChosenForm()
        {
            const long firm = 900000147;
            var shown = new List<string>();
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            try
            {
                using (OrgWizardTests.ServerObjects())
                {
                    ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@code, '31400147', 'ТОВ Консолідація', 'Консолідація')", "code", firm);
                    // the organisation's form: the shipped monthly personification's packet (its template gives the fields)
                    ZvData.DB.ExecuteNC("INSERT INTO FORMPRTUSR (FORM, IDORG, PART, GRP) SELECT FORM, @org, PART, GRP FROM FORMPRT WHERE FORM = 5858", "org", firm);
                    using (var main = new FormMain())
                    using (var timer = new Timer { Interval = 300 })
                    {
                        Assert.True(main.SelectOrg(firm));
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = firm };
                        main.Show();
                        UCSelectReport.Run(main);
                        Application.DoEvents();
                        var register = main.TabUserControls.OfType<UCSelectReport>().Single();
                        register.ugRep3.ActiveRow = register.ugRep3.Rows.Single(r => (string)r.Cells["CHARCODE"].Value == "P0400B01");
                        timer.Tick += delegate
                        {
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f is FormBlankConsProperty || f.GetType().Name == "MessageBoxForm").ToList())
                            {
                                shown.Add(box is FormBlankConsProperty ? box.GetType().Name : string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                                box.Close();
                            }
                        };
                        timer.Start();
                        main.GetMenuItemByName("consrules").PerformClick();
                        timer.Stop();

                        Assert.Equal(new[] { nameof(FormBlankConsProperty) }, shown);
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
                ZvData.DB.ExecuteNC("DELETE FROM FORMPRTUSR WHERE IDORG = @code", "code", firm);
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", firm);
            }
        }
    }
}
