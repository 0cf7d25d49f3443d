using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ezvit;
using EvreTix;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// The organisation's parameters window (EvreTix.FormCompanyParams) as the main window's Адміністрування → Параметри
    /// організації opens it, on the server's objects over the PostgreSQL database (db/pg/create.sh).
    /// </summary>
    public class CompanyParamsTests
    {
        private const long Firm = 900000318;

        private static object Served(object server, string method, object[] args)
        {
            // the overload whose parameters take the arguments (ICert's ExtGetAdmRegId has two of six)
            try { return server.GetType().GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length
                && m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.GetElementType() != null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok)).Invoke(server, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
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
            // the connection the client asks about (the archive's check): the single PostgreSQL database
            var startup = new Tests.ZvitServerData.SingleDbStartupConnect();
            services.Add<IStartupConnect>((m, a) => Served(startup, m, a));
            // the special operator's platform, published from ZvitShared (a stand-in: nothing syncs with it)
            var specOp = new global::ZvitShared.Helpers.SpecOp();
            services.Add<ISpecOp>((m, a) => Served(specOp, m, a));
            var refusing = new RefusingProtect();
            services.Add<IProtect>((m, a) => Served(refusing, m, a));
            return services;
        }

        /// <summary>
        /// Runs the menu item with the window answered on each tick: message boxes are kept and closed, the parameters
        /// window is handed to <paramref name="act"/> once (on the window's own queue), failures kept with the boxes.
        /// </summary>
        internal static void RunWithWindow(FormMain main, string key, Action<FormCompanyParams> act, List<string> boxes)
        {
            bool acted = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        boxes.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                        box.Close();
                        return;
                    }
                    var form = Application.OpenForms.OfType<FormCompanyParams>().FirstOrDefault();
                    if (form == null || acted)
                        return;
                    acted = true;
                    form.BeginInvoke(new Action(() =>
                    {
                        try { act(form); }
                        catch (Exception e) { boxes.Add(e.ToString()); }
                        finally { form.Close(); }
                    }));
                };
                timer.Start();
                // a failure of the window's load is kept with the boxes
                ThreadExceptionEventHandler kept = (s, e) => boxes.Add(e.Exception.ToString());
                Application.ThreadException += kept;
                try { Assert.True(main.RunCommand(key)); }
                catch (Exception e) { throw new Exception(string.Join("\n", boxes), e); }
                finally { Application.ThreadException -= kept; }
                timer.Stop();
            }
            Assert.True(acted, string.Join("\n", boxes));
        }

        /// <summary>
        /// Адміністрування → Параметри організації: the window opens on the current organisation's parameters; the limits'
        /// warnings turned off and saved, the server's row of the organisation keeps it.
        /// </summary>
        [Fact]
        public void AParameterChangedAndSavedIsKeptInTheOrganisationsRow()
        {
            var boxes = new List<string>();
            // the save writes the server's settings files (config/: the global settings, the password policies, the signatures' check, the
            // proxy): they are put back afterwards, and so are the user's settings the window keeps
            string config = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config");
            var configFiles = System.IO.Directory.GetFiles(config).ToDictionary(f => f, System.IO.File.ReadAllBytes);
            string settings = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
            string[] keptSettings = System.IO.Directory.Exists(settings) ? System.IO.Directory.GetFiles(settings) : new string[0];
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            long userId = Globals.UserID;
            try
            {
                using (ServerObjects())
                {
                    // its row holds only code, EDRPOU and names (no start of work: the window shows January 1 of this year and saves it)
                    ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@code, '31800318', 'ТОВ Параметри', 'Параметри')", "code", Firm);
                    // its mail box, as the wizard saves it (the window's save requires the e-mail)
                    ZvData.DB.ExecuteNC("INSERT INTO MAILSERVERS (IDORG, EMAIL, POP3_SERVER, SMTP_SERVER) VALUES (@code, 'params@example.com', 'pop.example.com', 'smtp.example.com')", "code", Firm);
                    using (var main = new FormMain())
                    {
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = Firm };
                        Globals.UserID = 0;
                        Assert.True(main.SelectOrg(Firm));
                        RunWithWindow(main, "mnuCompanyParams", form =>
                        {
                            var limits = Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "uChEdNdsRegLimit");
                            Assert.True(limits.Checked);
                            limits.Checked = false;
                            // the tax invoices' signer checked (their check then asks the signer of the set)
                            Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "uceCheckSigner").Checked = true;
                            // the signatures checked by the centres' lists of revoked certificates (the save has the server load them)
                            Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "cbUseCrl").Checked = true;
                            Click(form, "sbSave_Click");
                        }, boxes);
                        Assert.True(boxes.Count == 0, string.Join("\n", boxes));
                        var row = new ZvitPublishedObjects.Server.Org().GetOrgByCode(Firm).ORG.Single();
                        Assert.Equal(1, row.REGLIMITHIDE);
                        Assert.Equal(new DateTime(DateTime.Now.Year, 1, 1), row.DATEBEG);
                        // kept in the row and in the session the window re-read it into (Globals.LoadOrgParams)
                        Assert.Equal(1, row.NNSIGNERCHECK);
                        Assert.True(Globals.NNCheckSigner);
                    }
                }
            }
            finally
            {
                foreach (string file in System.IO.Directory.GetFiles(config))
                    if (!configFiles.ContainsKey(file))
                        System.IO.File.Delete(file);
                foreach (var file in configFiles)
                    System.IO.File.WriteAllBytes(file.Key, file.Value);
                foreach (string file in System.IO.Directory.Exists(settings) ? System.IO.Directory.GetFiles(settings).Except(keptSettings) : new string[0])
                    System.IO.File.Delete(file);
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
                Globals.UserID = userId;
                Globals.NNCheckSigner = false;
                foreach (string table in new[] { "LOGSEVENT", "MAILSERVERS", "PDFEXPORTPARAMS", "SIGNSETTINGS" })
                    ZvData.DB.ExecuteNC("DELETE FROM " + table + " WHERE IDORG = @code", "code", Firm);
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            }
        }

        /// <summary>
        /// Адміністрування → Параметри організації for an organisation whose automatic export was never set (ORG.AUTOEXPORTPDF
        /// empty): the window opens with neither export checked (its load read the empty column and failed).
        /// </summary>
        [Fact]
        public void TheWindowOpensForAnOrganisationWithoutAutomaticExport()
        {
            var boxes = new List<string>();
            string config = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config");
            var configFiles = System.IO.Directory.GetFiles(config).ToDictionary(f => f, System.IO.File.ReadAllBytes);
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            long userId = Globals.UserID;
            try
            {
                using (ServerObjects())
                {
                    ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME, AUTOEXPORTPDF) VALUES (@code, '31800318', 'ТОВ Параметри', 'Параметри', NULL)", "code", Firm);
                    using (var main = new FormMain())
                    {
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = Firm };
                        Globals.UserID = 0;
                        Assert.True(main.SelectOrg(Firm));
                        RunWithWindow(main, "mnuCompanyParams", form =>
                        {
                            var pdf = Field<global::EvreTix.Org.UCPDFParams>(form, "PdfParams");
                            Assert.False(Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(pdf, "uceAutoExportPDF").Checked);
                        }, boxes);
                        Assert.True(boxes.Count == 0, string.Join("\n", boxes));
                    }
                }
            }
            finally
            {
                foreach (string file in System.IO.Directory.GetFiles(config))
                    if (!configFiles.ContainsKey(file))
                        System.IO.File.Delete(file);
                foreach (var file in configFiles)
                    System.IO.File.WriteAllBytes(file.Key, file.Value);
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
                Globals.UserID = userId;
                ZvData.DB.ExecuteNC("DELETE FROM LOGSEVENT WHERE IDORG = @code", "code", Firm);
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            }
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

        /// <summary>
        /// The signing page: the organisation's set of tax invoices has a director with no signer; its row edited
        /// (FormEditSigners), a certificate of the organisation added from the register (Adm.Cert.FormSelectCert, as the
        /// signers' form opens it from this window) and the window saved, the server's set gives the certificate's owner as
        /// the director.
        /// </summary>
        [Fact]
        public void ASignerGetsACertificateFromTheRegisterAndTheSetIsSaved()
        {
            var boxes = new List<string>();
            string config = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config");
            var configFiles = System.IO.Directory.GetFiles(config).ToDictionary(f => f, System.IO.File.ReadAllBytes);
            string settings = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
            string[] keptSettings = System.IO.Directory.Exists(settings) ? System.IO.Directory.GetFiles(settings) : new string[0];
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            long userId = Globals.UserID;
            try
            {
                using (ServerObjects())
                {
                    ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME, DATEBEG) VALUES (@code, '31800318', 'ТОВ Параметри', 'Параметри', @beg)",
                        "code", Firm, "beg", new DateTime(2020, 1, 1));
                    ZvData.DB.ExecuteNC("INSERT INTO MAILSERVERS (IDORG, EMAIL, POP3_SERVER, SMTP_SERVER) VALUES (@code, 'params@example.com', 'pop.example.com', 'smtp.example.com')", "code", Firm);
                    ZvData.DB.ExecuteNC("INSERT INTO SIGNSETTINGS (IDORG, POS, HBSIGNSCODE, HBSIGNSNAME, NUM, CMPLSIGNERCODE, CMPLSIGNERNAME, ENABLED) VALUES (@code, 1, @set, 'Податкові накладні', 1, @director, 'Директор', 1)",
                        "code", Firm, "set", (int)ZFormPartSubSys.Naklad, "director", (int)DocSignState.SIGN_DIRECTOR);
                    ZvData.DB.ExecuteNC("INSERT INTO CERTIF (DRFO, ISNAME, EDRPOU, SERIAL, FORSIGN, FORCRYPT, SIGNLEVEL, DTFROM, DTEND) VALUES ('1818181818', 'Директор Параметрів', '31800318', 'P1', 1, 0, @director, '2025-01-01', '2030-01-01')",
                        "director", (int)DocSignState.SIGN_DIRECTOR);
                    using (var main = new FormMain())
                    using (var timer = new System.Windows.Forms.Timer { Interval = 300 })
                    {
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = Firm };
                        Globals.UserID = 0;
                        Assert.True(main.SelectOrg(Firm));
                        bool added = false, edited = false;
                        Func<Form, bool> okEnabled = f => Field<Control>(f, "btOK").Enabled;
                        timer.Tick += delegate
                        {
                            var choice = Application.OpenForms.OfType<global::EvreTix.Adm.Cert.FormSelectCert>().FirstOrDefault();
                            var signers = Application.OpenForms.OfType<FormEditSigners>().FirstOrDefault();
                            if (choice != null)
                            {
                                var grid = All(choice).OfType<Infragistics.Win.UltraWinGrid.UltraGrid>().First();
                                if (grid.Rows.Count > 0)
                                    grid.Rows[0].Activate();
                                Field<Button>(choice, "btOk").PerformClick();
                            }
                            else if (signers != null && !added)
                            {
                                added = true;
                                signers.BeginInvoke(new Action(() =>
                                {
                                    try { signers.GetType().GetMethod("AddCert", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(signers, null); }
                                    catch (Exception e) { boxes.Add(e.ToString()); }
                                }));
                            }
                            else if (signers != null)
                            {
                                // OK once the signer is listed; with none (the choice failed) the form is cancelled
                                var ok = Field<Control>(signers, okEnabled(signers) ? "btOK" : "btCancel");
                                ok.GetType().GetMethod("PerformClick").Invoke(ok, null);
                            }
                        };
                        timer.Start();
                        RunWithWindow(main, "mnuCompanyParams", form =>
                        {
                            var page = Field<UCSignSettings>(form, "ucSignSettings");
                            var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(page, "ugSign");
                            var director = grid.Rows[0].ChildBands[0].Rows[0];
                            typeof(UCSignSettings).GetMethod("EditNode", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { director });
                            edited = true;
                            Click(form, "sbSave_Click");
                        }, boxes);
                        timer.Stop();
                        Assert.True(boxes.Count == 0, string.Join("\n", boxes));
                        Assert.True(edited && added);
                        var set = new ZvitPublishedObjects.Server.SignSettings().GetAllSettings(Firm);
                        Assert.Equal("1818181818", set.Single(r => r.HBSIGNSCODE == (int)ZFormPartSubSys.Naklad && !r.IsSIGNERDRFONull() && r.SIGNERDRFO.Length > 0).SIGNERDRFO);
                    }
                }
            }
            finally
            {
                foreach (string file in System.IO.Directory.GetFiles(config))
                    if (!configFiles.ContainsKey(file))
                        System.IO.File.Delete(file);
                foreach (var file in configFiles)
                    System.IO.File.WriteAllBytes(file.Key, file.Value);
                foreach (string file in System.IO.Directory.Exists(settings) ? System.IO.Directory.GetFiles(settings).Except(keptSettings) : new string[0])
                    System.IO.File.Delete(file);
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
                Globals.UserID = userId;
                ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU = '31800318'");
                foreach (string table in new[] { "LOGSEVENT", "MAILSERVERS", "PDFEXPORTPARAMS", "SIGNSETTINGS" })
                    ZvData.DB.ExecuteNC("DELETE FROM " + table + " WHERE IDORG = @code", "code", Firm);
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            }
        }
    }
}
