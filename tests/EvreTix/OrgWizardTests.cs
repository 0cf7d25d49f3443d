using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using EvreTix.Org.Wizard;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// The organisation wizard (EvreTix.Org.Wizard.FormSheetMain) as the main window's Файл → Нова організація starts it,
    /// on the server's objects over the PostgreSQL database (db/pg/create.sh).
    /// </summary>
    public class OrgWizardTests
    {
        private static object Served(object server, string method, object[] args)
        {
            try { return server.GetType().GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Types into a sheet's editor, as the user does and leaves it (its binding writes the value).</summary>
        private static void TypeInto(object sheet, string editor, string text)
        {
            Control control = Field<Control>(sheet, editor);
            control.Text = text;
            control.DataBindings["Text"]?.WriteValue();
        }

        /// <summary>Every object the server publishes, over the database; the licence stand-in that refuses.</summary>
        internal static FakeServices ServerObjects()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            var services = new FakeServices();
            MethodInfo add = typeof(FakeServices).GetMethod("Add");
            foreach (Type type in typeof(ZvitPublishedObjects.Server.Org).Assembly.GetTypes()
                .Where(t => t.Namespace == "ZvitPublishedObjects.Server" && t.IsClass && !t.IsAbstract && t.IsPublic && t.GetConstructor(Type.EmptyTypes) != null))
            {
                object server = null;
                foreach (Type itf in type.GetInterfaces().Where(i => i.Namespace != null && i.Namespace.StartsWith("Zvit") && i != typeof(IStartupConnect)))
                    add.MakeGenericMethod(itf).Invoke(services, new object[] { new Func<string, object[], object>((m, a) =>
                        Served(server ?? (server = Activator.CreateInstance(type)), m, a)) });
            }
            var refusing = new RefusingProtect();
            services.Add<IProtect>((m, a) => Served(refusing, m, a));
            return services;
        }

        /// <summary>
        /// Файл → Нова організація on the main window: each sheet the wizard shows is named in sheets, filled by fill as the
        /// user does and passed by Next; a message box is kept in boxes and answered.
        /// </summary>
        private static void DriveWizard(FormMain main, List<string> sheets, List<string> boxes, Action<object> fill)
        {
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += delegate
                {
                    // a message box is kept and answered
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        boxes.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                        box.Close();
                        return;
                    }
                    var wizard = Application.OpenForms.OfType<FormSheetMain>().FirstOrDefault();
                    if (wizard == null)
                        return;
                    object sheet = wizard.CurrentSheet;
                    sheets.Add(sheet.GetType().Name);
                    if (sheets.Count > 20)
                    {
                        wizard.Close();
                        return;
                    }
                    fill(sheet);
                    // Next, after the tick (a message box the sheet shows is answered by the next tick)
                    wizard.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            typeof(FormSheetMain).GetMethod("ultraBtNext_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wizard, new object[] { null, EventArgs.Empty });
                        }
                        catch (TargetInvocationException e)
                        {
                            boxes.Add(e.InnerException.ToString());
                        }
                    }));
                };
                timer.Start();
                main.NewOrg();
                timer.Stop();
            }
        }

        /// <summary>
        /// Файл → Нова організація: the wizard's sheets of a new legal entity entered by hand (no certificate), each
        /// filled as the user does (the e-mail page's Перевірити enabled by the address) and passed by Next, the last one saving; the organisation is then on the server's list
        /// and the main window's current one, with its mail server and its head in the staff book.
        /// </summary>
        [Fact]
        public void TheWizardAddsAnOrganisationThatTheServerThenLists()
        {
            const string edrpou = "31313131";
            // the built-in user (0) is the administrator by the schema's own rows: the wizard's first sheet offers it the new organisation
            Assert.True(new ZvitPublishedObjects.Server.User().CheckUserAdministrator(0));
            // a form in a part and group, offered on the blanks page
            ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (900313, 'J0900313', 'Декларація')");
            ZvData.DB.ExecuteNC("INSERT INTO PART (CODE, NAME) VALUES (900313, 'Податкова')");
            ZvData.DB.ExecuteNC("INSERT INTO GROUPS (CODE, NAME) VALUES (900313, 'Декларації')");
            ZvData.DB.ExecuteNC("INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (900313, 900313, 900313)");
            var sheets = new List<string>();
            var boxes = new List<string>();
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            long userId = Globals.UserID;
            try
            {
                using (var services = CompanyParamsTests.ServerObjects())
                {
                    using (var main = new FormMain())
                    {
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = 0 };
                        Globals.UserID = 0;
                        DriveWizard(main, sheets, boxes, sheet =>
                        {
                            switch (sheet.GetType().Name)
                            {
                                case "UCWOCertQuery":
                                    Field<RadioButton>(sheet, "rBtCertNotExists").Checked = true;
                                    break;
                                case "UCWOOrg":
                                    TypeInto(sheet, "utxtEDRPOU", edrpou);
                                    TypeInto(sheet, "utxtShortName", "Майстер");
                                    TypeInto(sheet, "utxtFullName", "ТОВ Майстер");
                                    break;
                                case "UCWOEMail":
                                    Field<Control>(sheet, "edEMail").Text = "master@example.com";
                                    // Перевірити: enabled once the address gives the mail servers (its handler was attached to nothing)
                                    Assert.True(Field<Control>(sheet, "btnCheckMail").Enabled);
                                    break;
                                case "UCWOBoss":
                                    TypeInto(sheet, "utxtLastname", "Шевченко");
                                    TypeInto(sheet, "utxtName", "Тарас");
                                    TypeInto(sheet, "utxtIPN", "1234567890");
                                    TypeInto(sheet, "utxtPosition", "Директор");
                                    break;
                                case "UCWOMailTest":
                                    // no test messages to the mail servers
                                    Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(sheet, "cbSend").Checked = false;
                                    break;
                            }
                        });

                        Assert.True(boxes.Count == 0, string.Join("\n", boxes));
                        Assert.Equal(new[] { "UCWOWay", "UCWOCertQuery", "UCWONewPayer", "UCWOOrg", "UCWOEMail", "UCWOBoss", "UCWORstDoc", "UCWORstTeldanex",
                            "UCWORstOther", "UCWOLic", "UCWOTypeLawBlanks", "UCWOLawBlanks2", "UCWOMailTest", "UCWOFinal" }, sheets);
                        OrgDS.OrgShortListRow listed = new ZvitPublishedObjects.Server.Org().GetOrgListForLogin().OrgShortList.Single(r => !r.IsEDRPOUNull() && r.EDRPOU == edrpou);
                        Assert.Equal("ТОВ Майстер", listed.NAME);
                        Assert.Equal(listed.CODE, Globals.CurrentFirm);
                        Assert.Equal("master@example.com", new ZvitPublishedObjects.Server.ZMail().GetMailSettings(listed.CODE).Single().EMAIL);
                        Assert.Equal(1L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM PHYSPERSONS WHERE IDORG = @org AND NUM = '1234567890'", "org", listed.CODE)));
                        // Адміністрування → Параметри організації opens on it (the saved row held no AUTOEXPORTPDF: the window's load threw)
                        CompanyParamsTests.RunWithWindow(main, "mnuCompanyParams", form => { }, boxes);
                        Assert.True(boxes.Count == 0, string.Join("\n", boxes));
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
                Globals.UserID = userId;
                foreach (string table in new[] { "PHYSPERSONS", "MAILSERVERS", "FORMPRTUSR", "LOGSEVENT", "HBPARTNERGRP" })
                    ZvData.DB.ExecuteNC("DELETE FROM " + table + " WHERE IDORG IN (SELECT CODE FROM ORG WHERE EDRPOU = @e)", "e", edrpou);
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE EDRPOU = @e", "e", edrpou);
                ZvData.DB.ExecuteNC("DELETE FROM FORMPRT WHERE FORM = 900313");
                ZvData.DB.ExecuteNC("DELETE FROM GROUPS WHERE CODE = 900313");
                ZvData.DB.ExecuteNC("DELETE FROM PART WHERE CODE = 900313");
                ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE = 900313");
            }
        }

        /// <summary>
        /// Файл → Нова організація through its certificates: a certificate made by the program's own dialog (ConnectionSetup's
        /// self-signed one) in a folder, Завантажити сертифікати з каталогу на диску: the certificate is listed (the check of
        /// a certificate answered "no library", then the certificates' table took no row without its CODE), its details are
        /// read (the director's names were null), the signing page opens on the sets the certificates give
        /// (ISignSettings.AutoSetSign threw NotImplementedException) and the organisation is saved and listed.
        /// </summary>
        [Fact]
        public void TheWizardAddsAnOrganisationFromACertificateThroughItsSigningPage()
        {
            const string edrpou = "31313132";
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "wizard-certs");
            System.IO.Directory.CreateDirectory(folder);
            string pfx = Tests.ConnectionSetup.FormCreateSelfSignedTests.MakeCertificate("orgcert", "secret1");
            System.IO.File.Copy(System.IO.Path.ChangeExtension(pfx, ".crt"), System.IO.Path.Combine(folder, "orgcert.crt"), true);
            var sheets = new List<string>();
            var boxes = new List<string>();
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            long userId = Globals.UserID;
            try
            {
                using (CompanyParamsTests.ServerObjects())
                using (var main = new FormMain())
                {
                    Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = 0 };
                    Globals.UserID = 0;
                    DriveWizard(main, sheets, boxes, sheet =>
                    {
                        switch (sheet.GetType().Name)
                        {
                            case "UCWOCertQuery":
                                Field<RadioButton>(sheet, "rBtLoadFromDisc").Checked = true;
                                Field<Control>(sheet, "ultraTextEditorCertPath").Text = folder;
                                break;
                            case "UCWOOrg":
                                TypeInto(sheet, "utxtEDRPOU", edrpou);
                                TypeInto(sheet, "utxtShortName", "Сертифікат");
                                TypeInto(sheet, "utxtFullName", "ТОВ Сертифікат");
                                break;
                            case "UCWOEMail":
                                Field<Control>(sheet, "edEMail").Text = "cert@example.com";
                                break;
                            case "UCWOBoss":
                                TypeInto(sheet, "utxtLastname", "Шевченко");
                                TypeInto(sheet, "utxtName", "Тарас");
                                TypeInto(sheet, "utxtIPN", "1234567891");
                                TypeInto(sheet, "utxtPosition", "Директор");
                                break;
                            case "UCWOMailTest":
                                Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(sheet, "cbSend").Checked = false;
                                break;
                        }
                    });
                    Assert.True(boxes.Count == 0, string.Join("\n", boxes));
                    Assert.Equal(new[] { "UCWOWay", "UCWOCertQuery", "UCWOCertLoadFromDisc", "UCWOEMail", "UCWOSignSett", "UCWOOrg", "UCWOBoss", "UCWORstDoc",
                        "UCWORstTeldanex", "UCWORstOther", "UCWOLic", "UCWOTypeLawBlanks", "UCWOLawBlanks2", "UCWOMailTest", "UCWOFinal" }, sheets);
                    OrgDS.OrgShortListRow listed = new ZvitPublishedObjects.Server.Org().GetOrgListForLogin().OrgShortList.Single(r => !r.IsEDRPOUNull() && r.EDRPOU == edrpou);
                    Assert.Equal("ТОВ Сертифікат", listed.NAME);
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
                Globals.UserID = userId;
                foreach (string table in new[] { "PHYSPERSONS", "MAILSERVERS", "FORMPRTUSR", "LOGSEVENT", "HBPARTNERGRP", "SIGNSETTINGS" })
                    ZvData.DB.ExecuteNC("DELETE FROM " + table + " WHERE IDORG IN (SELECT CODE FROM ORG WHERE EDRPOU = @e)", "e", edrpou);
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE EDRPOU = @e", "e", edrpou);
                System.IO.Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Файл → Нова організація → Завантажити сертифікати з сервера ЦСК за кодом: the page asks the certification centre's
        /// certificate server (the stand-in on global.xml's CMPPort) for the code's certificates, lists them with those the
        /// register holds (a certificate of each) and goes on to the certificates' list (ICert.LoadCertFromInternet and GetSertData threw
        /// NotImplementedException in the page's worker, which ended the station).
        /// </summary>
        [Fact]
        public void TheWizardLoadsTheCertificatesOfTheCodeFromTheCentresServer()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "acsk" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(folder, "romashka.cer"), CertRootAddTests.MakeCert("UA-00000001"));
            ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU = '12345678'");
            // a certificate of the code that the register holds already, as the certificates' manager keeps it
            var held = new CertDS.CERTIFDataTable();
            CertDS.CERTIFRow row = held.NewCERTIFRow();
            row.EDRPOU = "12345678";
            row.CERTDATA = CertRootAddTests.MakeCert("UA-00000001");
            held.AddCERTIFRow(row);
            new ZvitPublishedObjects.Server.Cert().SaveCertReestr(held);
            try
            {
                using (new global::AcskCertServer.CertServer(new ZvitPublishedObjects.Server.GlobalConfig().CMPPort, folder))
                using (CompanyParamsTests.ServerObjects())
                using (var wizard = new FormSheetMain())
                {
                    wizard.Show();
                    var org = wizard.OrgInstance = new ManageOrgInstance { LoadEDRPOUINN = "12345678" };
                    wizard.CurrentSheet = ((ISheetSinkProvider)new UCWOCertLoad()).CreateSheetSink(org, null);
                    wizard.CurrentSheet.Activate(wizard);
                    for (DateTime end = DateTime.Now.AddSeconds(30); !(wizard.CurrentSheet is UCWOCertLoadFromDisc) && DateTime.Now < end;)
                        Application.DoEvents();
                    Assert.IsType<UCWOCertLoadFromDisc>(wizard.CurrentSheet);
                    Assert.Equal(new[] { "12345678", "12345678" }, org.CertTable.Select(r => r.EDRPOU));
                }
            }
            finally
            {
                System.IO.Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Перевірка обміну with Надіслати тестові повідомлення left ticked, as it opens: Далі reads the parts of the forms
        /// in parts and groups with their forms (IReps.GetFullFormPRT), puts the test message into the signing register
        /// (IReps.SetDocumentToSigningReestr) and opens the last page; both threw NotImplementedException, the station ended.
        /// </summary>
        [Fact]
        public void TheMailCheckPageSendsItsTestMessageAndGoesOn()
        {
            try
            {
                using (ServerObjects())
                using (var wizard = new FormSheetMain())
                {
                    ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (900315, 'J0900315', 'Звіт')");
                    ZvData.DB.ExecuteNC("INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (900315, 900315, 900315)");
                    TmplDS full = new ZvitPublishedObjects.Server.Reps().GetFullFormPRT(null, "FORMPRT", false);
                    Assert.Contains(full.PART, r => r.CODE == 900315);
                    Assert.Contains(full.FORMPRTJOIN, r => r.PARTCODE == 900315 && r.FORMCHARCODE == "J0900315");

                    var org = new ManageOrgInstance { FormPackageTable = new TmplDS.FORMPACKAGEDataTable() };
                    OrgDS.ORGRow orgRow = org.OrgDataTable.NewORGRow();
                    orgRow.EDRPOU = "31300315";
                    org.OrgDataTable.AddORGRow(orgRow);
                    org.MailTable.Rows.Add(org.MailTable.NewRow());
                    ISheetSink page = new UCWOMailTest().CreateSheetSink(org, null);
                    page.Activate(wizard);
                    // the send's protocol, shown when a send fails, is read and closed
                    using (Timer answer = RegisterRun.Answering(f => { }, text => { }))
                    {
                        answer.Start();
                        page.NextSheet();
                    }
                    Assert.Contains(wizard.Controls.Cast<Control>(), c => c is UCWOFinal);
                    Assert.Equal(1L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM DOCSIGN WHERE CARDCODE IS NULL AND SIGNTYPE = 3")));
                }
            }
            finally
            {
                ZvData.DB.ExecuteNC("DELETE FROM DOCSIGN WHERE CARDCODE IS NULL");
                ZvData.DB.ExecuteNC("DELETE FROM FORMPRT WHERE FORM = 900315");
                ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE = 900315");
            }
        }

        /// <summary>The e-mail page's more settings (FormMoreMailSettings) keep the saved ports of SSL servers on OK: the SSL boxes, loaded last, reset them to 995 and 465.</summary>
        [Fact]
        public void TheMoreMailSettingsKeepTheSavedPortsOfSslServers()
        {
            var settings = new FormMoreMailSettings.MoreMailSettings { POPSrv = "pop.mail.example", POPPort = 1995, POPssl = true, SMTPSrv = "smtp.mail.example", SMTPPort = 2465, SMTPssl = true };
            using (Timer answer = RegisterRun.Answering(f => { if (f is FormMoreMailSettings) Field<IButtonControl>(f, "btOk").PerformClick(); }, text => { }))
            {
                answer.Start();
                Assert.Equal(DialogResult.OK, FormMoreMailSettings.ShowForm(ref settings));
            }
            Assert.Equal(new[] { 1995, 2465 }, new int[] { settings.POPPort, settings.SMTPPort });
        }

        /// <summary>A new address (the wizard's legal address, its "..." button) defaults to Ukraine: its code in the fresh install's countries' book.</summary>
        [Fact]
        public void ANewAddressTakesUkraineFromTheCountriesBook()
        {
            using (ServerObjects())
            {
                object code = ObjHelper.GetRefBook.GetUkraineCode();
                Assert.Equal("УКРАЇНА", ZvData.DB.ExecuteScalarNC("SELECT NAME FROM HBCOUNTRY WHERE CODE = @code", "code", code));
            }
        }

        /// <summary>
        /// The wizard's first sheet asks for a user who is no administrator whether he may create an organisation and load
        /// one from a backup: a role of his that bans backups leaves him the new organisation alone, until he holds a
        /// second role that does not ban them.
        /// </summary>
        [Fact]
        public void ARoleThatBansBackupsLeavesItsUserTheNewOrganisationAlone()
        {
            const long user = 900000314;
            long banning = 0, other = 0;
            const SubSystems create = SubSystems.DS_999_SCHEDULE | SubSystems.DS_999_CONFIG | SubSystems.DS_999_INTEROP;
            const SubSystems load = SubSystems.DS_999_SCHEDULE | SubSystems.DS_15_BACKUP;
            try
            {
                using (ServerObjects())
                {
                    ZvData.DB.ExecuteNC("INSERT INTO IUSER (RCD, CD, NAME) VALUES (@u, @u, 'Оператор')", "u", user);
                    var role = new global::ZvitInterface.Adm.Role { Name = "Без резервних копій" };
                    role.BannedSubSystems.Add(SubSystems.DS_15_BACKUP);
                    new ZvitPublishedObjects.Server.CachedRolesManager().AddRole(role, out banning);
                    var roles = new ZvitPublishedObjects.Server.ManageRolesData();
                    roles.MoveUserToRole(user, banning);
                    IUser users = new ZvitPublishedObjects.Server.User();
                    Assert.False(users.CheckUserAdministrator(user));
                    Assert.True(users.CheckUserCanCreateBackupOrg(user, create));
                    Assert.False(users.CheckUserCanCreateBackupOrg(user, load));

                    other = roles.AddRole("Оператор");
                    roles.MoveUserToRole(user, other);
                    Assert.True(users.CheckUserCanCreateBackupOrg(user, load));
                }
            }
            finally
            {
                ZvData.DB.ExecuteNC("DELETE FROM RELATIONS_ROLEUSER WHERE IDUSER = @u", "u", user);
                ZvData.DB.ExecuteNC("DELETE FROM REL_ROLE_SUBSYSTEM WHERE IDROLE = @r", "r", banning);
                ZvData.DB.ExecuteNC("DELETE FROM ROLES WHERE CODE IN (@r, @o)", "r", banning, "o", other);
                ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE RCD = @u", "u", user);
            }
        }

        /// <summary>
        /// A role whose subsystems (the roles' editor's save, ICachedRolesManager.AddRole) ban the creation of
        /// organisations: its user is refused Файл → Нова організація in the organisation where it holds the role, and the
        /// wizard does not open.
        /// </summary>
        [Fact]
        public void AUserWhoseRoleBansCreatingOrganisationsIsRefusedTheWizard()
        {
            const long firm = 900000313;
            const long user = 900000313;
            var boxes = new List<string>();
            bool wizardShown = false;
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            long roleId = 0;
            try
            {
                using (ServerObjects())
                {
                    ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@code, '31300313', 'ТОВ Роль', 'Роль')", "code", firm);
                    ZvData.DB.ExecuteNC("INSERT INTO IUSER (RCD, CD, NAME) VALUES (@u, @u, 'Бухгалтер')", "u", user);
                    var role = new global::ZvitInterface.Adm.Role { Name = "Без створення організацій" };
                    role.BannedSubSystems.Add(SubSystems.ADM_NewOrgCreator);
                    new ZvitPublishedObjects.Server.CachedRolesManager().AddRole(role, out roleId);
                    new ZvitPublishedObjects.Server.ManageRolesData().AddOrgInRoleInUser(user, roleId, firm);

                    using (var main = new FormMain())
                    using (var timer = new Timer { Interval = 300 })
                    {
                        Assert.True(main.SelectOrg(firm));
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = user, FirmCode = firm };
                        global::ZvitClientInterface.SubSystemAccess.ResetCache();
                        timer.Tick += delegate
                        {
                            wizardShown |= Application.OpenForms.OfType<FormSheetMain>().Any();
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                            {
                                boxes.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                                box.Close();
                            }
                        };
                        timer.Start();
                        main.NewOrg();
                        timer.Stop();
                        Assert.False(wizardShown);
                        Assert.Contains("Недостатньо прав для виконання операції.", Assert.Single(boxes));
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
                global::ZvitClientInterface.SubSystemAccess.ResetCache();
                ZvData.DB.ExecuteNC("DELETE FROM REL_USER_ROLE_ORG WHERE IDUSER = @u", "u", user);
                ZvData.DB.ExecuteNC("DELETE FROM REL_ROLE_SUBSYSTEM WHERE IDROLE = @r", "r", roleId);
                ZvData.DB.ExecuteNC("DELETE FROM ROLES WHERE CODE = @r", "r", roleId);
                ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE RCD = @u", "u", user);
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", firm);
            }
        }
    }
}
