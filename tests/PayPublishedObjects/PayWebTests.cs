/*
 * Registers IPayWeb along with every server object it is given here, seeds a firm's parameters row
 * and one person with raw SQL, then calls UpdPerson and reads the personal account back through
 * IPayLicSchets. The name stored on the account is checked as surname, first name and patronymic
 * joined by spaces.
 */
using System;
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using PayInterface;
using Xunit;
using ZvitServerData;

namespace Tests.PayPublishedObjects
{
    /// <summary>
    /// A person's record through the payroll's web object (IPayWeb) on the PostgreSQL test database (db/pg/create.sh).
    /// </summary>
    public class PayWebTests
    {
        private const long Firm = 920000342;

        static PayWebTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IPayEnvr), "PayPublishedObjects.Envr.PayEnvr, PayPublishedObjects", null, null, false);
            // Each name maps the interface PayInterface.IPay plus that name, from the IPayEnvr
            // assembly, to PayPublishedObjects.Server.Pay plus the same name; for example, Vos
            // maps IPayVos to the server's PayVos.
            foreach (string name in new[] { "Methods", "Posting", "Vos", "Funds", "TableEntrieces", "Graphics", "Units", "LicSchets" })
                provider.AddSimpleType(typeof(IPayEnvr).Assembly.GetType("PayInterface.IPay" + name),
                    "PayPublishedObjects.Server.Pay" + name + ", PayPublishedObjects", null, null, false);
            provider.AddSimpleType(typeof(IZrpInit), "PayPublishedObjects.Server.ZrpInit, PayPublishedObjects", null, null, false);
            provider.AddSimpleType(typeof(IPayWeb), "PayPublishedObjects.Web.PayWeb, PayPublishedObjects", null, null, false);
        }

        /// <summary>A person's new name, tax number and salary are written to the personal account.</summary>
        [Fact]
        public void AnUpdatedPersonKeepsTheNewNameTaxNumberAndSalary()
        {
            System.Transactions.Transaction.Current = null;
            long person;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                // The firm's parameters row is recreated with values given by column position. The
                // person is inserted with an old tax number and a salary of 8000, and RETURNING
                // gives the person's CODE.
                cmd.CommandText = "DELETE FROM PHYSPERSONS WHERE IDORG = " + Firm + "; DELETE FROM ZRPPARAMS WHERE FIRM = " + Firm
                    + "; INSERT INTO ZRPPARAMS VALUES (" + Firm + ", '2024-03-01', '2024-01-01', 0, 0, 0, 0, 0, 0, 0, 0, 0, false, '2024-03-01', '2024-03-01', 0, 0, 0, 0, 0)"
                    + "; INSERT INTO PHYSPERSONS (IDORG, NOTUSED, NUM, NAME, SALARY) VALUES (" + Firm + ", 0, '1111111111', 'Петренко', 8000) RETURNING CODE";
                person = Convert.ToInt64(cmd.ExecuteScalar());
            }

            // The arguments after the date, in order, are the new tax number, the first name, the
            // surname and the patronymic. The account's NAME comes back as surname, first name and
            // patronymic, and the salary 9000 replaces 8000.
            MELVILIAEnvironment.GetObject<IPayWeb>().UpdPerson(Firm, person, new DateTime(2024, 3, 1), "1234567890", "Петро", "Петренко",
                "Петрович", 1, DateTime.MinValue, 9000);

            var row = MELVILIAEnvironment.GetObject<IPayLicSchets>().GetLicSchets(Firm, 0, person).Single();
            Assert.Equal(("Петренко Петро Петрович", "1234567890", 9000.0), (row.NAME, row.NUM, row.SALARY));
        }
    }
}
