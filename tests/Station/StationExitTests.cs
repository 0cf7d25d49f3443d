using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ezvit;
using EvreTix.Org.Wizard;
using Infragistics.Win.UltraWinListView;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface.Backup;
using Backup = ZvitClientInterface.Backup.Backup;
using static Tests.BackupManager.BackupManagerTests;

namespace Tests.Station
{
    /// <summary>
    /// The station's client (its log-in and main window, station.Program.RunClient) on the server's objects over the
    /// PostgreSQL test database: the end of a restore from a backup of chosen organisations ends the station.
    /// </summary>
    public class StationExitTests
    {
        /// <summary>
        /// Адміністрування → Резервні копії, a .ZBK of one organisation (not in the base), Дії → Відновити з резервної
        /// копії, the wizard's Далі and Готово, whose Application.Exit must end the main window's loop, so that the station's
        /// start returns.
        /// </summary>
        [Fact]
        public void TheRestoreWizardsDoneEndsTheStation()
        {
            // A domain of its own, so that the station's thread is its windows' first (Mono posts a quit without a main
            // form to the thread of the driver's first window), as the station's own main thread is.
            AppDomain domain = AppDomain.CreateDomain("station", null, AppDomain.CurrentDomain.SetupInformation);
            var station = new Thread(() => domain.DoCallBack(RunStation)) { IsBackground = true };
            station.SetApartmentState(ApartmentState.STA);
            station.Start();
            Assert.True(station.Join(60000), "the station goes on after Готово");
            Assert.Equal("", domain.GetData("error"));
            AppDomain.Unload(domain);
        }

        private static void RunStation()
        {
            const string edrpou = "90004601";
            string dir = Path.Combine(Path.GetTempPath(), "station_exit_" + Guid.NewGuid().ToString("N"));
            var boxes = new List<string>();
            try
            {
                using (global::Tests.EvreTix.OrgWizardTests.ServerObjects())
                {
                    Directory.CreateDirectory(dir);
                    Execute("insert into org (code, edrpou, name) values (nextval('gen_org_id'), '" + edrpou + "', 'Вихід')");
                    Globals.PrgVersion = "01.00.000 ";
                    string file = Path.Combine(dir, edrpou + BakFileExt.Zbk);
                    Assert.True(new Backup().CreateInThread(new BakFirms { new BakFirm(edrpou, "", "Вихід") }, ref file, true, false));
                    Execute("delete from org where edrpou = '" + edrpou + "'");
                    UserConfig.SaveConfig("BackupConfig", new Dictionary<string, string> { { "dir", dir } });
                    Globals.UserLogin = "Admin";

                    bool clicked = false, next = false;
                    var timer = new System.Windows.Forms.Timer { Interval = 300 };
                    timer.Tick += delegate
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                        FormSheetMain wizard = Application.OpenForms.OfType<FormSheetMain>().FirstOrDefault();
                        var main = Globals.MainWindow as FormMain;
                        if (box != null)
                        {
                            boxes.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)));
                            box.Close();
                        }
                        else if (Application.OpenForms.OfType<FormLogin>().FirstOrDefault() is FormLogin login)
                            login.AcceptButton.PerformClick();
                        else if (wizard != null && !next)
                        {
                            // Далі (Готово on the last sheet), after the tick
                            next = true;
                            wizard.BeginInvoke(new Action(() =>
                            {
                                try { typeof(FormSheetMain).GetMethod("ultraBtNext_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wizard, new object[] { null, EventArgs.Empty }); }
                                catch (TargetInvocationException e) { if (!wizard.IsDisposed) boxes.Add(e.InnerException.ToString()); } // the wizard's own failure once Готово closed it is left (UpdateCurrentSheet)
                                next = false;
                            }));
                        }
                        else if (main != null && !clicked)
                        {
                            clicked = true;
                            main.RunCommand("mnuBackup");
                            // the backup's row chosen, Дії → Відновити з резервної копії after the tick
                            var list = (UltraListView)FindAll(main).Single(c => c is UltraListView);
                            list.Items.Cast<UltraListViewItem>().Single().Activate();
                            main.BeginInvoke(new Action(() => main.GetButtonToolByName("restore_backup").PerformClick()));
                        }
                    };
                    timer.Start();
                    typeof(global::station.StationHandler).Assembly.GetType("station.Program").GetMethod("RunClient", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                    timer.Dispose();
                    if (Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM ORG WHERE EDRPOU = @e", "e", edrpou)) != 1)
                        boxes.Add("the organisation is not restored");
                }
            }
            catch (Exception e)
            {
                boxes.Add(e.ToString());
            }
            finally
            {
                UserConfig.SaveConfig("BackupConfig", new Dictionary<string, string>());
                Execute("delete from org where edrpou = '" + edrpou + "'");
                Directory.Delete(dir, true);
                AppDomain.CurrentDomain.SetData("error", string.Join("\n", boxes));
            }
        }

        private static IEnumerable<Control> FindAll(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(FindAll(c)));
        }
    }
}
