using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Backup;
using Backup = ZvitClientInterface.Backup.Backup;
using static Tests.BackupManager.BackupManagerTests;

namespace Tests.EvreTix
{
    /// <summary>
    /// The client's backup (the backup tab's Create) through the server's
    /// object (IBackup, as ifaces.config publishes it) on the PostgreSQL test database (db/pg/create.sh).
    /// </summary>
    public class ClientBackupTests : IDisposable
    {
        readonly string _Dir = Path.Combine(Path.GetTempPath(), "s13_client_backup_" + Guid.NewGuid().ToString("N"));

        static ClientBackupTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IBackup), "ZvitPublishedObjects.Server.Backup, ZvitPublishedObjects", null, null, false);
            provider.AddSimpleType(typeof(IOrg), "ZvitPublishedObjects.Server.Org, ZvitPublishedObjects", null, null, false);
        }

        public ClientBackupTests()
        {
            System.Transactions.Transaction.Current = null;
            Directory.CreateDirectory(_Dir);
        }

        public void Dispose()
        {
            Directory.Delete(_Dir, true);
        }

        [Fact]
        public void TheWholeBaseIsBackedUpByTheServerWithItsOrganisationsInTheHeader()
        {
            global::ZvitClientInterface.Client.Globals.PrgVersion = "01.00.000 ";
            var firms = new BakFirms { FullBackup = true };
            Backup.CheckLoadFirms(firms);
            string file = Path.Combine(_Dir, "base.ZBF");
            Assert.True(new Backup().CreateInThread(firms, ref file, true, false));

            Header header;
            BakFirms read;
            Backup.GetBakInfo(file, out header, out read);
            Assert.Equal(BackupFileType.BAKF, BakFileExt.GetTypeByFileName(file));
            Assert.Equal("01.00.000 ", header.BackupVersionStr);
            Assert.Equal(Header.CURRENT_VERSION, header.Version);
            Assert.True(read.FullBackup);
            Assert.Equal(firms.ConvertAll(f => f.EDRPOU + "/" + f.Dept), read.ConvertAll(f => f.EDRPOU + "/" + f.Dept));

            Assert.Throws<ArgumentException>(() => BakFileExt.GetTypeByFileName(Path.Combine(_Dir, "base.zip")));
        }

        /// <summary>
        /// Two organisations of the base (EDRPOU edrpou and the next), each with a department ('d' and its EDRPOU) and a
        /// goods group (its EDRPOU) with one goods ('g' and its EDRPOU); the backup of the first alone (Резервні копії → Додати, the organisations chosen: a .ZBK); gives the file.
        /// </summary>
        private string BackUpTheFirstOfTwo(string edrpou, out BakFirms firms)
        {
            string other = (long.Parse(edrpou) + 1).ToString();
            Execute("insert into org (code, edrpou, name) values (nextval('gen_org_id'), '" + edrpou + "', 'A'), (nextval('gen_org_id'), '" + other + "', 'B')");
            Execute("insert into hbdepart (idorg, num) select code, 'd' || edrpou from org where edrpou in ('" + edrpou + "', '" + other + "')");
            Execute("insert into hbgoodsgrp (idorg, num) select code, edrpou from org where edrpou in ('" + edrpou + "', '" + other + "')");
            Execute("insert into hbgoods (grp, num) select code, 'g' || num from hbgoodsgrp where num in ('" + edrpou + "', '" + other + "')");
            global::ZvitClientInterface.Client.Globals.PrgVersion = "01.00.000 ";
            firms = new BakFirms { new BakFirm(edrpou, "", "A") };
            string file = Path.Combine(_Dir, edrpou + BakFileExt.Zbk);
            Assert.True(new Backup().CreateInThread(firms, ref file, true, false));
            return file;
        }

        /// <summary>
        /// The wizard's restore of the organisation chosen (ByFirms): the organisation, deleted since the backup, is back
        /// with its department; the other one, changed since, and the users stay as they are (the whole file came back over
        /// a cleared base).
        /// </summary>
        [Fact]
        public void AnOrganisationRestoredFromItsBackupLeavesTheOthersAsTheyAre()
        {
            string file = BackUpTheFirstOfTwo("90000621", out BakFirms firms);
            Execute("delete from hbdepart where num = 'd90000621'; delete from org where edrpou = '90000621'; update org set name = 'B2' where edrpou = '90000622'");
            long users = Scalar("select count(*) from iuser");

            new Backup().Restore(new Backup.ThRestoreParams { FileName = file, Mode = RestoreMode.ByFirms, Firms = firms });
            Assert.Equal(Scalar("select code from org where edrpou = '90000621'"), Scalar("select idorg from hbdepart where num = 'd90000621'"));
            Assert.Equal(1, Scalar("select count(*) from org where edrpou = '90000622' and name = 'B2'"));
            Assert.Equal(1, Scalar("select count(*) from hbdepart where num = 'd90000622'"));
            Assert.Equal(users, Scalar("select count(*) from iuser"));
        }

        /// <summary>
        /// Замінити існуючі організації (FullClean): the organisation's department and goods (a book reached through its
        /// groups), renamed since the backup, are the backup's again under the organisation's own code; the other
        /// organisation's renamed ones stay.
        /// </summary>
        [Fact]
        public void AnOrganisationReplacedFromItsBackupKeepsItsCode()
        {
            string file = BackUpTheFirstOfTwo("90000623", out BakFirms firms);
            long code = Scalar("select code from org where edrpou = '90000623'");
            Execute("update hbdepart set num = num || 'x' where num in ('d90000623', 'd90000624'); update hbgoods set num = num || 'x' where num in ('g90000623', 'g90000624')");

            new Backup().Restore(new Backup.ThRestoreParams { FileName = file, Mode = RestoreMode.FullClean, Firms = firms });
            Assert.Equal(code, Scalar("select idorg from hbdepart where num = 'd90000623'"));
            Assert.Equal(code, Scalar("select idorg from hbgoodsgrp join hbgoods on grp = hbgoodsgrp.code where hbgoods.num = 'g90000623'"));
            Assert.Equal(0, Scalar("select count(*) from hbdepart where num = 'd90000623x'") + Scalar("select count(*) from hbgoods where num = 'g90000623x'"));
            Assert.Equal(2, Scalar("select count(*) from hbdepart where num = 'd90000624x'") + Scalar("select count(*) from hbgoods where num = 'g90000624x'"));
        }

        /// <summary>
        /// Адміністрування → Резервні копії (mnuBackup): the backups' tab opens in the main window on the user's folder of
        /// backups, and its Create (the tool add, as the main window hands it to the tab), the whole base chosen and the
        /// offered file saved, has the server write the backup there; the tab lists it. The file is named with the version
        /// that the session's start reads from the installation's settings (nothing set it: the Create ended in an error).
        /// </summary>
        [Fact]
        public void TheBackupTabOfTheMenuWritesTheWholeBaseIntoTheUsersFolder()
        {
            global::ZvitClientInterface.Client.Globals.PrgVersion = null;
            global::ZvitClientInterface.Client.Globals.LoadSettings();
            long firm = global::ZvitClientInterface.Client.Globals.CurrentFirm;
            var ctx = global::ZvitClientInterface.Client.Globals.Ctx;
            global::ZvitClientInterface.Client.Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 1, FirmCode = firm };
            Dictionary<string, string> kept = UserConfig.GetConfig("BackupConfig");
            // the temporary folder, which stays: Mono's file dialog opens next time on the folder it saved in
            string folder = Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar);
            new global::ZvitClientInterface.Backup.BackupConfig { BackupDir = folder }.Save();
            SubSystemAccess.ResetCache();
            string saved = null;
            Timer fileAnswer = MailBoxTests.FileDialogAnswer("Save", name => saved = Path.Combine(folder, name));
            // the choice of what the backup holds, while it is open: the whole base (its default), OK; then the save dialog
            var typeAnswer = new Timer { Interval = 200 };
            typeAnswer.Tick += (s, e) =>
            {
                Form choice = Application.OpenForms.OfType<global::EvreTix.Backup.FormSelBackUpType>().FirstOrDefault(f => f.Modal);
                if (choice == null) return;
                typeAnswer.Stop();
                fileAnswer.Start();
                choice.DialogResult = DialogResult.OK;
            };
            try
            {
                using (new ServedObjects()
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                using (var main = new ezvit.FormMain())
                {
                    Assert.True(main.RunCommand("mnuBackup"));
                    var tab = Assert.IsType<global::EvreTix.Backup.UCBackup>(Assert.Single(main.TabUserControls));
                    typeAnswer.Start();
                    main.GetButtonToolByName("add").PerformClick();

                    Assert.Equal(folder, Path.GetDirectoryName(saved));
                    Assert.Contains("_01.00.000", Path.GetFileName(saved));
                    Header header;
                    BakFirms read;
                    Backup.GetBakInfo(saved, out header, out read);
                    Assert.True(read.FullBackup);
                    Assert.Equal(BackupFileType.BAKF, BakFileExt.GetTypeByFileName(saved));
                    tab.CloseQuery();
                }
            }
            finally
            {
                typeAnswer.Dispose();
                fileAnswer.Dispose();
                if (saved != null)
                    File.Delete(saved);
                UserConfig.SaveConfig("BackupConfig", kept);
                global::ZvitClientInterface.Client.Globals.CurrentFirm = firm;
                global::ZvitClientInterface.Client.Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
