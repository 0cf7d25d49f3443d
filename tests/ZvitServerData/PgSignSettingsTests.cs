using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>The signing sets of an organisation by area (the published ISignSettings) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgSignSettingsTests
    {
        private const long Org = 900000187;

        public PgSignSettingsTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgSignSettingsTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>
        /// As the firm's parameters save the signing settings (UCSignSettings.GetSettings fills its rows in the table's
        /// column order, FormCompanyParams sends them to ISignSettings.UpdateAllSettings) and the excise register asks the
        /// area's sign queue (ObjHelper.SignSettings.GetSignInfoList): the stages come in order with their signers, a
        /// stage of no signer with none, and the rows of another area stay out.
        /// </summary>
        [Fact]
        public void SavedSetIsTheSignQueueOfItsArea()
        {
            var table = new SignSetDS.AllSettingsDataTable();
            table.LoadDataRow(new object[] { (int)ZFormPartSubSys.Excise, "Акциз", 1, (int)DocSignState.Director, "Директор", 1, "1234567890", "Іваненко", "", "", "2" }, true);
            table.LoadDataRow(new object[] { (int)ZFormPartSubSys.Excise, "Акциз", 1, (int)DocSignState.Director, "Директор", 1, "0987654321", "Петренко", "", "", "" }, true);
            table.LoadDataRow(new object[] { (int)ZFormPartSubSys.Excise, "Акциз", 2, (int)DocSignState.Stamp, "Печатка", 1, "", "", "", "", "" }, true);
            table.LoadDataRow(new object[] { (int)ZFormPartSubSys.Nakl, "ПН", 1, (int)DocSignState.Accountant, "Бухгалтер", 1, "1111111111", "Сидоренко", "", "", "" }, true);
            ISignSettings editor = new SignSettings();
            editor.UpdateAllSettings(Org, table, false);

            IRTFSignSettings settings = new RTFSignSettings();
            SignInfo[] queue = settings.GetSignInfoList(Org, ZFormPartSubSys.Excise);
            Assert.Equal(new[] { DocSignState.Director, DocSignState.Stamp }, queue.Select(s => s.SignState).ToArray());
            Assert.Equal(new[] { "1234567890", "0987654321" }, queue[0].Signers);
            Assert.Equal(new[] { 2, 0 }, queue[0].SignersLevel);
            Assert.Null(queue[1].Signers);
            Assert.Equal(4, editor.GetAllSettings(Org).Count);
        }

        /// <summary>
        /// Поставити на реєстр підписання with an area whose set has no enabled signer: the sign queue is empty and the message
        /// names the area's set as the settings keep it (IReps.GetSignsName).
        /// </summary>
        [Fact]
        public void AnAreaOfNoEnabledSignerHasAnEmptyQueueAndItsSetsName()
        {
            var table = new SignSetDS.AllSettingsDataTable();
            table.LoadDataRow(new object[] { (int)ZFormPartSubSys.DocFlow, "Документообіг", 1, (int)DocSignState.Director, "Директор", 0, "", "", "", "", "" }, true);
            ISignSettings editor = new SignSettings();
            editor.UpdateAllSettings(Org + 1, table, false);
            Assert.Empty(editor.GetSignInfoList(Org + 1, ZFormPartSubSys.DocFlow));
            Assert.Equal("Документообіг", new Reps().GetSignsName((int)ZFormPartSubSys.DocFlow));
        }
    }
}
