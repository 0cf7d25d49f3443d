/*
 * Builds a report end to end on the database and checks its XML export. Rows with the same codes
 * are first deleted. An organisation and a form row are then inserted, and the form's MAIN and
 * ROWS data tables are created if absent. A template is saved, and a quarterly document is
 * created, filled and saved through the server's Reps. DocOperations.ExportToXml must then yield
 * one file. Its name and its DECLARHEAD and DECLARBODY nodes must carry the organisation's codes,
 * the parts of the form's code, the period and the typed values.
 */
using System;
using System.Linq;
using System.Xml;
using Xunit;
using ZvitClientInterface;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// A report exported to XML as the report editor's export does past its licence check and its dialog
    /// (UCDocEdit2.ExportDocument: DocOperations.ExportToXml), on the PostgreSQL database through the server's Reps.
    /// </summary>
    public class ReportExportTests
    {
        /// <summary>
        /// Runs once for the class, before its test first reaches DataFactory, registering
        /// SingleDbStartupConnect as the IStartupConnect the server objects use.
        /// </summary>
        static ReportExportTests()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void TheReportIsOneXmlFileOfItsHeadAndValues()
        {
            const long org = 900000161;
            const int form = 900000161;
            // Drops any ambient transaction on this thread, so the connection opened below does
            // not enlist in one.
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                // Deleting CARD rows also removes the MAIN and ROWS rows of earlier runs through
                // their ON DELETE CASCADE keys.
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                db.Execute(con, "DELETE FROM ORG WHERE CODE = @org", "org", org);
                db.Execute(con, "INSERT INTO ORG (CODE, EDRPOU, NAME, TAXINSPNUM) VALUES (@org, '12345678', 'ТОВ Тест', '2650')", "org", org);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME) VALUES (@form, 'T0100161', 'T01001', 'Звіт')", "form", form);
                // IF NOT EXISTS lets the test run again on the same database, where the tables
                // stay between runs.
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FT0100161_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar)");
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FT0100161_ROWS (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, NUM integer, PRODUCT varchar)");
            }
            var server = new global::ZvitPublishedObjects.Server.Reps();
            server.SaveOvlFile("T0100161.tmpl", Convert.FromBase64String(ReportEditorOpenTests.Template().ToBinaryString()), form);
            // A quarterly period: the exported head is asserted to give PERIOD_TYPE 2 and month 3.
            long card = server.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "12345678", FormCode = form, PerType = EPeriodType.Quarter, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });
            ZDocumentImplData data = server.OpenDocument(card, false);
            MELVILIA.Document.VisualDocument doc = data.GetDocumentInstance();
            doc.SetTableField("MAIN", 0, "NAME", "Квартальний");
            // The ROWS table starts empty, so the added row has index 0, which the next line fills
            // and the export numbers ROWNUM 1.
            doc.AddTableRow("ROWS", -1);
            doc.SetTableField("ROWS", 0, "PRODUCT", "Молоко");
            data.SaveDocument(server);

            ZDocExpItem file = Assert.Single(DocOperations.ExportToXml(card, true, WRITE_YOUR_ID.InCss));

            // The name begins with TAXINSPNUM 2650 and the EDRPOU 12345678 padded with zeros to
            // ten digits. Then come T01, 001 and 61, the pieces of charcode T0100161 that the head
            // gives as C_DOC, C_DOC_SUB and C_DOC_VER. After those come the period type 2, the
            // two-digit month and the year, and the tax office code again.
            Assert.Equal("2650" + "0012345678" + "T01" + "001" + "61" + "100" + "0000001" + "2" + "03" + "2026" + "2650" + ".XML", file.FileName);
            var xml = new XmlDocument();
            xml.Load(new System.IO.MemoryStream(file.FileBody));
            Assert.Equal("12345678", xml.SelectSingleNode("/DECLAR/DECLARHEAD/TIN").InnerText);
            // The head gives the month as 3, without the leading zero the file name uses.
            Assert.Equal("T01|001|61|2|3|2026", string.Join("|", new[] { "C_DOC", "C_DOC_SUB", "C_DOC_VER", "PERIOD_TYPE", "PERIOD_MONTH", "PERIOD_YEAR" }
                .Select(tag => xml.SelectSingleNode("/DECLAR/DECLARHEAD/" + tag).InnerText)));
            Assert.Equal("Квартальний", xml.SelectSingleNode("/DECLAR/DECLARBODY/NAME").InnerText);
            // The ROWS value is written as a body element of its own, with ROWNUM as an attribute
            // rather than a nested row element.
            XmlElement product = (XmlElement)xml.SelectSingleNode("/DECLAR/DECLARBODY/PRODUCT");
            Assert.Equal("Молоко", product.InnerText);
            Assert.Equal("1", product.GetAttribute("ROWNUM"));
        }
    }
}
