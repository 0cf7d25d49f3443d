using System.Collections.Generic;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>The signing rules of primary documents (the published IRTFSignSettings) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgRTFSignSettingsTests
    {
        private const int Org = 900000143;

        public PgRTFSignSettingsTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgRTFSignSettingsTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>
        /// As the signing settings save a rule (UCPDocSignSettings.SaveCurrent) and the automatic processing reads the
        /// organisation's signing path for an outgoing document (CertSettingsHelper, SkLoader): the incoming rule ahead
        /// of it is passed over, and the outgoing rule's steps come back with their signers and its conditions shown.
        /// </summary>
        [Fact]
        public void SavedRuleGivesTheSigningPathOfItsRoute()
        {
            IRTFSignSettings settings = new RTFSignSettings();
            foreach (HBSignsMatrix old in settings.GetSettingsHead(Org))
                settings.DelSignsMatrix(Org, old.Code);
            settings.SaveSettings(new HBSignsMatrix { Code = -1, Org = Org, Name = "Вхідні", Priority = 1, Route = RTFDocRoute.dsrIn, UseAuto = 1,
                Signs = new List<HBOrgSignsMatrix> { new HBOrgSignsMatrix { Code = -1, SignerCode = (int)DocSignState.Accountant, Signers = new List<HBSignsDrfoMatrix>() } } });
            var rule = new HBSignsMatrix
            {
                Code = -2, Org = Org, Name = "Вихідні", Priority = 2, Route = RTFDocRoute.dsrOut, UseAuto = 1, AutoSign = 1,
                Signs = new List<HBOrgSignsMatrix>
                {
                    new HBOrgSignsMatrix { Code = -1, SignerCode = (int)DocSignState.Director, Signers = new List<HBSignsDrfoMatrix> { new HBSignsDrfoMatrix { SignerDrfo = "1234567890", SignerName = "Іваненко" } } },
                    new HBOrgSignsMatrix { Code = -2, SignerCode = (int)DocSignState.Stamp, Signers = new List<HBSignsDrfoMatrix>() }
                },
                Partners = { new HBMatrixPartner { Edrpou = "12345678" } },
                Sums = { new HBMatrixSum { MinSum = 100 } }
            };
            int code = Assert.Single(settings.SaveSettings(rule)).Item2;

            SignInfo[] path = settings.GetDocSignSettingsForAutoProc(Org, ZFormPartSubSys.Base, RTFDocRoute.Outgoing);
            Assert.Equal(new[] { DocSignState.Director, DocSignState.Stamp }, path.Select(s => s.SignState).ToArray());
            Assert.Equal(new[] { "1234567890" }, path[0].Signers);
            Assert.Null(path[1].Signers);
            Assert.True(path[0].SettingsItem.AutoSign);

            HBSignsMatrix read = settings.GetSettingsDetails(Org, null, null, code);
            var conditions = (List<MatrixCondition>)read.Conditions;
            Assert.Equal("12345678", conditions.Single(c => c.Code == RTFSSConditionType.csCustomers).Value);
            Assert.Equal("від " + 100.00m, conditions.Single(c => c.Code == RTFSSConditionType.csSum).Value);
        }
    }
}
