using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.Org.Wizard;
using Infragistics.Win.UltraWinListView;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using Xunit;
using ZvitInterface;
using ZvitInterface.Backup;
using Backup = ZvitClientInterface.Backup.Backup;

namespace Tests.EvreTix
{
    /// <summary>
    /// Файл → Нова організація: the wizard's sheets that its first choices open (a backup of chosen organisations that the
    /// server made, IBackup over the PostgreSQL test database, db/pg/create.sh, as Резервні копії → Додати makes it; a
    /// natural person; certificates from a folder). Their resources held no ShowHelp values, which their layouts read:
    /// each sheet ended in a NullReferenceException, the station with it.
    /// </summary>
    public class OrgWizardSheetsTests : IDisposable
    {
        readonly string _Dir = Path.Combine(Path.GetTempPath(), "s20_wizard_backup_" + Guid.NewGuid().ToString("N"));

        static OrgWizardSheetsTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IBackup), "ZvitPublishedObjects.Server.Backup, ZvitPublishedObjects", null, null, false);
        }

        public OrgWizardSheetsTests()
        {
            System.Transactions.Transaction.Current = null;
            Directory.CreateDirectory(_Dir);
        }

        public void Dispose()
        {
            Directory.Delete(_Dir, true);
        }

        /// <summary>
        /// Створити організацію з резервної копії, the backup chosen: Далі opens the sheet of its organisations to restore
        /// (UCBackRestMode), listing the backup's organisation, ticked, its code under the header Код ЄДРПОУ (the header
        /// stood over the branch's column).
        /// </summary>
        [Fact]
        public void TheWizardListsTheOrganisationsOfTheChosenBackup()
        {
            global::ZvitClientInterface.Client.Globals.PrgVersion = "01.00.000 ";
            var firms = new BakFirms { new BakFirm("90000611", "", "ТОВ Копія") };
            string file = Path.Combine(_Dir, "firms" + BakFileExt.Zbk);
            Assert.True(new Backup().CreateInThread(firms, ref file, true, false));

            var sheet = new UCBackRestMode(file);
            sheet.CreateSheetSink(new ManageOrgInstance(), null);
            using (var wizard = new FormSheetMain())
            {
                sheet.Activate(wizard);
                var list = (UltraListView)typeof(UCBackRestMode).GetField("lwFirms", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sheet);
                UltraListViewItem item = Assert.Single(list.Items);
                Assert.Equal("90000611", item.Value);
                Assert.Equal(System.Windows.Forms.CheckState.Checked, item.CheckState);
                // the code under its header, the branch (the first subitem) under its own
                Assert.Equal("Код ЄДРПОУ", list.MainColumn.Text);
                Assert.Equal("Філія", list.SubItemColumns[0].Text);
            }
        }

        /// <summary>The sheet that Далі opens from <paramref name="sheet"/> (its NextSheet), in the wizard's window.</summary>
        private static Control Next(FormSheetMain wizard, Control sheet)
        {
            ((ISheetSink)sheet).NextSheet();
            return wizard.Controls.Cast<Control>().Single(c => c is ISheetSink && !(c is Infragistics.Win.Misc.UltraPanel));
        }

        private static void Check(Control sheet, string radio)
        {
            ((RadioButton)sheet.GetType().GetField(radio, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sheet)).Checked = true;
        }

        /// <summary>
        /// Сертифікатів немає, then Фізична особа - підприємець: Далі opens the natural person's details (UCWOSPD);
        /// Завантажити сертифікати з каталогу на диску (the first choice): Далі opens the folder's certificates (UCWOCertLoadFromDisc).
        /// </summary>
        [Fact]
        public void TheNaturalPersonsAndTheFoldersCertificatesSheetsOpen()
        {
            using (var wizard = new FormSheetMain())
            {
                var query = new UCWOCertQuery();
                ((ISheetSinkProvider)query).CreateSheetSink(new ManageOrgInstance(), null).Activate(wizard);
                Check(query, "rBtCertNotExists");
                Control payer = Next(wizard, query);
                Check(payer, "rBtFiz");
                Assert.IsType<UCWOSPD>(Next(wizard, payer));

                query = new UCWOCertQuery();
                ((ISheetSinkProvider)query).CreateSheetSink(new ManageOrgInstance(), null).Activate(wizard);
                Check(query, "rBtLoadFromDisc");
                Assert.IsType<UCWOCertLoadFromDisc>(Next(wizard, query));
            }
        }

        /// <summary>
        /// Завантажити сертифікати з каталогу на диску, a folder typed, another choice and then this one again: Далі hands the
        /// folder to the certificates' sheet (the path was emptied after the choice had taken it again).
        /// </summary>
        [Fact]
        public void TheFolderTypedBeforeAnotherChoiceGoesOnWithDisc()
        {
            using (var wizard = new FormSheetMain())
            {
                var org = new ManageOrgInstance();
                var query = new UCWOCertQuery();
                ((ISheetSinkProvider)query).CreateSheetSink(org, null).Activate(wizard);
                Check(query, "rBtLoadFromDisc");
                query.Controls.Find("ultraTextEditorCertPath", true).Single().Text = _Dir;
                Check(query, "rBtLoadFromInternet");
                Check(query, "rBtLoadFromDisc");
                Assert.IsType<UCWOCertLoadFromDisc>(Next(wizard, query));
                Assert.Equal(_Dir, org.CertPath);
            }
        }

        /// <summary>
        /// Юридична та фактична адреси співпадають ticked on the organisation's sheet (UCWOOrg): the legal address is
        /// copied as the fact address with its phones; they were looked up under the copy's new key, so it had none.
        /// </summary>
        [Fact]
        public void TheMatchedFactAddressTakesTheLegalAddressPhones()
        {
            var org = new ManageOrgInstance();
            org.OrgDataTable.Rows.Add(org.OrgDataTable.NewRow());
            var jur = org.OrgAdrDataTable.NewORGADRRow();
            jur["JUR"] = 1;
            jur["ZIP"] = "01001";
            jur["STREETNAME"] = "Хрещатик";
            org.OrgAdrDataTable.Rows.Add(jur);
            org.OrgAdrTelDataTable.Rows.Add(jur["CODE"], null, null, "2345678");
            var sheet = new UCWOOrg();
            using (var wizard = new FormSheetMain())
            {
                ((ISheetSinkProvider)sheet).CreateSheetSink(org, null).Activate(wizard);
                ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)sheet.GetType().GetField("ucheMatchAdr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sheet)).Checked = true;
                System.Data.DataRow fact = Assert.Single(org.OrgAdrDataTable.Select("JUR = 0"));
                Assert.Equal("2345678", Assert.Single(org.OrgAdrTelDataTable.Select("ORGADR = " + fact["CODE"]))["TELNUM"]);
            }
        }
    }
}
