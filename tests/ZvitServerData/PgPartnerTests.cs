using System.Data.Common;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>The partner book (the published IPartner) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgPartnerTests
    {
        private const long Org = 900000133;

        public PgPartnerTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgPartnerTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>
        /// As the mail's sender check does (CheckUpdate.CheckUpdatePartner): a partner added to the firm's group of
        /// those created automatically is found by its EDRPOU and department, its empty name filled and written back.
        /// </summary>
        [Fact]
        public void PartnerIsAddedFoundByItsEdrpouAndItsNameWrittenBack()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Org);
                db.Execute(con, "DELETE FROM HBPARTNERGRP WHERE IDORG = @org", "org", Org);
            }
            IPartner partner = new Partner();
            long grp = partner.CheckExistsPartnerGrp(Org);
            Assert.Equal(grp, partner.CheckExistsPartnerGrp(Org));

            var ds = new PartnerDS();
            PartnerDS.HBPARTNERRow added = ds.HBPARTNER.NewHBPARTNERRow();
            added.CODE = -1;
            added.IDPARTNERGRP = grp;
            added.NUM = "87654321";
            added.DEPT = "3";
            ds.HBPARTNER.AddHBPARTNERRow(added);
            partner.DataSetUpdate(ds);
            Assert.True(added.CODE > 0);

            Assert.Equal(0, partner.GetPartnerCodeByEDRPOU("87654321", null, Org));
            Assert.Equal(added.CODE, partner.GetPartnerCodeByEDRPOU("87654321", "3", Org));
            PartnerDS one = partner.GetPartnerDSByEDRPOU("87654321", "3", Org);
            Assert.True(Assert.Single(one.HBPARTNERONE).IsNAMENull());
            one.HBPARTNERONE[0].NAME = "ТОВ Партнер";
            partner.DataSetUpdate(one);

            PartnerDS book = partner.GetPartnerDS(Org);
            Assert.Equal(grp, Assert.Single(book.HBPARTNERGRP).CODE);
            Assert.Equal("ТОВ Партнер", Assert.Single(book.HBPARTNER).NAME);

            partner.SetPartnerCertActual(Org, "87654321");
            Assert.Equal((int)PartnerCertState.HasActualCert, Assert.Single(partner.GetPartnerDSByCode(added.CODE).HBPARTNERONE).CERTSTATE);
        }
    }
}
