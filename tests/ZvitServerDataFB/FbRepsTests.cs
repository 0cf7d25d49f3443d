using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using static Tests.ZvitServerDataFB.FbServerMenuTests;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// The reports and documents (the published IReps) on Firebird: the members the Firebird layer's RepDataMgr writes as
    /// PostgreSQL's does, through the application server's TCP channel as the station calls them.
    /// </summary>
    public class FbRepsTests
    {
        private const long Firm = 900000821;
        private const long Form = 900000821;
        private static readonly DateTime PerDate = new DateTime(2024, 3, 1);

        /// <summary>A form J0000821 of part and group of its code, with the firm's report of March 2024, whose code is the form's.</summary>
        private static void FormWithItsReport()
        {
            Fb("DELETE FROM CARDUREAD2 WHERE DOCID = @form", "form", Form);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM FORMPRT WHERE FORM = @form", "form", Form);
            Fb("DELETE FROM GROUPS WHERE CODE = @form", "form", Form);
            Fb("DELETE FROM PART WHERE CODE = @form", "form", Form);
            Fb("DELETE FROM FORM WHERE CODE = @form", "form", Form);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J0000821', 'Форма')", "form", Form);
            Fb("INSERT INTO PART (CODE, NAME) VALUES (@form, 'Розділ')", "form", Form);
            Fb("INSERT INTO GROUPS (CODE, NAME) VALUES (@form, 'Група')", "form", Form);
            Fb("INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (@form, @form, @form)", "form", Form);
            Fb("INSERT INTO CARD (CODE, IDORG, FORM, PERTYPE, PERDATE, STATUS, MOVETYPE, DOCNAME) VALUES (@form, @firm, @form, @pertype, @perdate, 1, 0, 'Звіт')",
                "form", Form, "firm", Firm, "pertype", (int)EPeriodType.Month, "perdate", PerDate);
        }

        /// <summary>FormSelectReport (the reports of the chosen form in the period) lists the firm's report on Firebird.</summary>
        [Fact]
        public void TheChosenFormsReportsOfThePeriodAreListedOnFirebird()
        {
            FormWithItsReport();
            Served<IReps>("Reps", reps =>
            {
                var filter = new RepListForSignRstParams { IDOrg = Firm, PerType = EPeriodType.Month, PerDateBeg = PerDate };
                var listed = Assert.Single(reps.GetRepRst(filter, Form, 1L));
                Assert.Equal(Form, listed.CODE);
                Assert.Equal("Розділ", listed["PARTNAME"]);
                filter.PerDateBeg = PerDate.AddMonths(1);
                Assert.Empty(reps.GetRepRst(filter, Form, 1L));
            });
        }

        /// <summary>Копіювати into a period that holds the form's report (FormSelectCopyPeriod's OK) reads its sending state: a report just made is not sent (0).</summary>
        [Fact]
        public void ANewReportIsNotSentForTheCopysCheckForADuplicateOnFirebird()
        {
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm + 1);
            Served<IReps>("Reps", reps =>
            {
                reps.CreateDocument(new DocCrtParam { IDOrg = Firm + 1, OrgEDRPOU = "31313131", FormCode = 18968, PerType = EPeriodType.Month, PerDate = PerDate, CrtUserId = 0 });
                var filter = new RepListForSignRstParams { IDOrg = Firm + 1, PerType = EPeriodType.Month, PerDateBeg = PerDate };
                Assert.Equal(0, Assert.Single(reps.GetRepRst(filter, 18968L, 0L)).SENDSTT);
            });
        }

        /// <summary>Звітність's document of the current month (UCSelectReport) is found by its form, period and firm, not made again.</summary>
        [Fact]
        public void TheFirmsDocumentOfAPeriodIsFoundByItsFormOnFirebird()
        {
            FormWithItsReport();
            Served<IReps>("Reps", reps =>
            {
                Assert.Equal(new[] { Form }, reps.GetCardCodesByParam("J0000821", (int)EPeriodType.Month, PerDate, Firm, false, false, false));
                Assert.Empty(reps.GetCardCodesByParam("J0000821", (int)EPeriodType.Month, PerDate.AddMonths(1), Firm, false, false, false));
            });
        }

        /// <summary>A document's operation marked unread is listed for its user until the user reads it (the signing's tabs).</summary>
        [Fact]
        public void AnUnreadOperationIsReadOnFirebird()
        {
            FormWithItsReport();
            Served<IReps>("Reps", reps =>
            {
                reps.MarkDocOpUnreaded((int)UreadDocType.SignFile, Form, DocSendStt.AllSend, null);
                Assert.Equal((int)DocSendStt.AllSend, Convert.ToInt32(Assert.Single(reps.GetUReadOp(UreadDocType.SignFile, 0, Form).Rows.Cast<System.Data.DataRow>())["OPERTYPE"]));
                reps.MarkDocOpReaded(UreadDocType.SignFile, Form, 0, DocSendStt.AllSend);
                Assert.Empty(reps.GetUReadOp(UreadDocType.SignFile, 0, Form).Rows);
            });
        }

        /// <summary>The note typed in the document's editor, and the one the registers give several documents, are kept in the card.</summary>
        [Fact]
        public void ANoteIsKeptInTheDocumentsCardOnFirebird()
        {
            FormWithItsReport();
            Served<IReps>("Reps", reps =>
            {
                reps.SetNotationInOpenedDoc("Примітка", Form, "Admin");
                Assert.Equal("Примітка", reps.GetCardFieldsData(Form, "NOTATION")["NOTATION"]);
                Assert.Equal(string.Empty, reps.SetNotationFromUser("Друга", new List<long> { Form }, "Admin"));
                Assert.Equal("Друга", reps.GetCardFieldsData(Form, "NOTATION")["NOTATION"]);
            });
        }

        /// <summary>
        /// The registers' writes to a card: an imported file's card marked deleted and back, a document put under its packet,
        /// a report's name and status written.
        /// </summary>
        [Fact]
        public void TheCardsMarksParentNameAndStatusAreWrittenOnFirebird()
        {
            FormWithItsReport();
            Served<IReps>("Reps", reps =>
            {
                reps.SetCardDeleted(Form, true);
                Assert.Equal(1, Convert.ToInt32(reps.GetCardFieldsData(Form, "DELETED")["DELETED"]));
                reps.SetCardDeleted(Form, false);
                Assert.Equal(DBNull.Value, reps.GetCardFieldsData(Form, "DELETED")["DELETED"]);
                reps.SaveDocParent(Form, Firm + 1);
                Assert.Equal(Firm + 1, Convert.ToInt64(reps.GetCardFieldsData(Form, "IDPARENT")["IDPARENT"]));
                reps.UpdateCardByCardCode(Form, "Новий звіт", 3);
                var fields = reps.GetCardFieldsData(Form, "DOCNAME", "STATUS");
                Assert.Equal("Новий звіт", fields["DOCNAME"]);
                Assert.Equal(3, Convert.ToInt32(fields["STATUS"]));
            });
        }

        /// <summary>
        /// Звітність → Дії → Властивості on Firebird: a new group is chosen, January checked, its due day generated and
        /// applied; the properties and the send term are read again.
        /// </summary>
        [Fact]
        public void AFormsPropertiesAreAppliedAndReadAgainOnFirebird()
        {
            FormWithItsReport();
            Fb("DELETE FROM CALFORMS WHERE FORM = @form", "form", Form);
            Fb("DELETE FROM FORMUS WHERE FORM = @form", "form", Form);
            Fb("DELETE FROM GROUPS WHERE CODE > @form", "form", Form);
            Served<IReps>("Reps", reps =>
            {
                Assert.Contains("Розділ", reps.GetParts().Rows.Cast<System.Data.DataRow>().Select(r => r["NAME"]));
                int group = reps.AddGroup("Нова група");
                Assert.Contains("Нова група", reps.GetGroups(-1).Rows.Cast<System.Data.DataRow>().Select(r => r["NAME"]));
                var ds = new global::ZvitData.TmplDS();
                System.Data.DataRow read = reps.GetFormProperty(Form).Rows[0], props = ds.FormProperty.NewRow();
                foreach (System.Data.DataColumn column in read.Table.Columns)
                    if (ds.FormProperty.Columns.Contains(column.ColumnName))
                        props[column.ColumnName] = read[column];
                ds.FormProperty.Rows.Add(props);
                props["GRP"] = group;
                props["JAN"] = 1;
                ds.FORMPERIOD.AddFORMPERIODRow(1, new DateTime(2024, 1, 1), (int)EPeriodType.Month);
                reps.UpdateFormProperty(ds.FormProperty, false, 2024, reps.RecalculationCalForms(Form, 2024, 20, new List<EPeriodType> { EPeriodType.Month }, ds.FORMPERIOD));
                System.Data.DataRow again = reps.GetFormProperty(Form).Rows[0];
                Assert.Equal(group, Convert.ToInt32(again["GRP"]));
                Assert.Equal(1, Convert.ToInt32(again["JAN"]));
                Assert.Equal(new DateTime(2024, 2, 20), reps.GetPeriodTable(ds.FORMPERIOD.Copy(), Form).Rows[0]["SDATE"]);
                Assert.True(reps.CheckExistsFormUS(Form));
                Assert.Empty(reps.GetFormCntTable(Form, Firm));
            });
        }

        /// <summary>
        /// Документи на основі встановленого періоду → Перемістити on Firebird: the report is copied with its values into the
        /// period chosen; the tab's Видалити finds its form an ordinary one (to the trash).
        /// </summary>
        [Fact]
        public void AReportIsCopiedToAnotherPeriodOnFirebird()
        {
            FormWithItsReport();
            Fb("UPDATE FORM SET CHARCODE = 'J1201002' WHERE CODE = @form", "form", Form);
            Served<IReps>("Reps", reps =>
            {
                ZDocumentImplData doc = reps.OpenDocument(Form, true);
                System.Data.DataTable main = doc.GetDocumentDS().Tables["MAIN"];
                main.Rows.Add(main.NewRow());
                main.Rows[0]["NAKL_TYPE"] = 2;
                reps.Save(doc, false);
                Assert.False(reps.IsNBU2GNAUDoc(Form) || reps.IsDMSUDoc(Form));
                Assert.Equal(Form, Assert.Single(reps.GetFormPropertyByCardCode(Form)).FORM);
                ZDocumentImplData copy = reps.CopyDocumentWithClassif(reps.OpenDocument(Form, true), null, PerDate.AddMonths(1), EPeriodType.Month, 0);
                reps.UpdateCardCRTMODUSER(copy.FCardCode, 0);
                Assert.Equal(new[] { copy.FCardCode }, reps.GetCardCodesByParam("J1201002", (int)EPeriodType.Month, PerDate.AddMonths(1), Firm, false, false, false));
                Assert.Equal(2, Convert.ToInt32(reps.OpenDocument(copy.FCardCode, true).GetDocumentDS().Tables["MAIN"].Rows[0]["NAKL_TYPE"]));
            });
        }

        /// <summary>Імпорт of a report's XML on Firebird, through the server: the firm's document of its period, with its values.</summary>
        [Fact]
        public void AReportsXmlIsImportedAsTheFirmsDocumentOnFirebird()
        {
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Served<IReps>("Reps", reps =>
            {
                ZDocImpItem item = reps.ImportXMLDoc("J1620101.XML", Tests.ZvitServerData.PgRepsTests.NoticeXml, Firm, false, true, null, 1L);
                Assert.Equal(DocImpCancelled.AllOk, item.pImpFilesCancelled);
                Assert.Equal(new[] { item.pImpFilesCardCode }, reps.GetCardCodesByParam("J1620101", (int)EPeriodType.Month, PerDate, Firm, false, false, false));
                System.Data.DataRow main = reps.OpenDocument(item.pImpFilesCardCode, true).GetDocumentDS().Tables["MAIN"].Rows[0];
                Assert.Equal("Доручення 7", main["N1"]);
                Assert.Equal(new DateTime(2024, 3, 15), main["N2"]);
            });
        }

        /// <summary>Імпорт of a report its period holds already, on Firebird: DocOperationException 7 crosses the channel
        /// with the form's code, the period and the card, from which DocManager asks to replace it.</summary>
        [Fact]
        public void AReportImportedAgainIntoItsPeriodAsksToReplaceItOnFirebird()
        {
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Served<IReps>("Reps", reps =>
            {
                // the move DocManager's Імпорт passes
                long card = reps.ImportXMLDoc("J1620101.XML", Tests.ZvitServerData.PgRepsTests.NoticeXml, Firm, false, true, null, 1L, DocMoveType.Default).pImpFilesCardCode;
                DocOperationException dup = Assert.Throws<DocOperationException>(() => reps.ImportXMLDoc("J1620101.XML", Tests.ZvitServerData.PgRepsTests.NoticeXml, Firm, false, true, null, 1L, DocMoveType.Default));
                Assert.Equal(7, dup.OperErrorCode);
                Assert.Equal("J1620101", dup.Data["charcode"]);
                Assert.Equal(card, dup.Data["dupcardcode"]);
            });
        }

        /// <summary>A document copied (a register's Копіювати) by its code for the firm, in its own period, with its values, on Firebird.</summary>
        [Fact]
        public void ADocumentIsCopiedInItsOwnPeriodOnFirebird()
        {
            FormWithItsReport();
            Fb("UPDATE FORM SET CHARCODE = 'J1201002' WHERE CODE = @form", "form", Form);
            Served<IReps>("Reps", reps =>
            {
                ZDocumentImplData doc = reps.OpenDocument(Form, true);
                System.Data.DataTable main = doc.GetDocumentDS().Tables["MAIN"];
                main.Rows.Add(main.NewRow());
                main.Rows[0]["NAKL_TYPE"] = 2;
                reps.Save(doc, false);
                ZDocumentImplData copy = reps.CopyDocument(Form, Firm);
                Assert.Equal(new[] { Form, copy.FCardCode }.OrderBy(c => c), reps.GetCardCodesByParam("J1201002", (int)EPeriodType.Month, PerDate, Firm, false, false, false).OrderBy(c => c));
                Assert.Equal(2, Convert.ToInt32(reps.OpenDocument(copy.FCardCode, true).GetDocumentDS().Tables["MAIN"].Rows[0]["NAKL_TYPE"]));
            });
        }

        /// <summary>Документи за п'ятьма періодами → Консолідувати пачки on Firebird: the report and its copy make a new one with their numbers added and both lines, over them.</summary>
        [Fact]
        public void TwoReportsOfAFormAreConsolidatedOnFirebird()
        {
            FormWithItsReport();
            Fb("UPDATE FORM SET CHARCODE = 'J1201002' WHERE CODE = @form", "form", Form);
            Served<IReps>("Reps", reps =>
            {
                ZDocumentImplData doc = reps.OpenDocument(Form, true);
                System.Data.DataSet values = doc.GetDocumentDS();
                System.Data.DataRow main = values.Tables["MAIN"].NewRow();
                main["NAKL_TYPE"] = 2;
                values.Tables["MAIN"].Rows.Add(main);
                System.Data.DataRow line = values.Tables["TAB1"].NewRow();
                line["TAB1_A131"] = "рядок";
                values.Tables["TAB1"].Rows.Add(line);
                reps.Save(doc, false);
                long copy = reps.CopyDocument(Form, Firm).FCardCode;
                ConsResultItem cons = Assert.Single(reps.ConsolidateDocumentList(new Dictionary<long, long> { { Form, Form }, { copy, Form } }, 0L));
                values = reps.OpenDocument(cons.ConsCardCode, true).GetDocumentDS();
                Assert.Equal(4, Convert.ToInt32(values.Tables["MAIN"].Rows[0]["NAKL_TYPE"]));
                Assert.Equal(2, values.Tables["TAB1"].Rows.Count);
                Assert.Equal(2, reps.GetCardCodesByIdParent(cons.ConsCardCode).Rows.Count);
            });
        }

        /// <summary>Реєстр первинних документів → Копіювати on Firebird: the copy is a new document of the template with the document's body.</summary>
        [Fact]
        public void APrimaryDocumentIsCopiedWithItsBodyOnFirebird()
        {
            Fb("DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm", "firm", Firm);
            Fb("DELETE FROM RDCARD WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Served<IRTFTmpl>("RTFTmpl", tmpls =>
            {
                var tmpl = tmpls.CreateRTFTemplate((int)RTFDocPart.Primary, Firm, 1, 0);
                tmpl.TmplDS.RDTEMPLATE[0].CHARCODE = "ACT947";
                tmpl.TmplDS.RDTEMPLATE[0].NAME = "Акт";
                tmpls.SaveRTFTemplate(tmpl);
            });
            long card = 0;
            Served<IRTFs>("RTFs", rtfs =>
            {
                card = rtfs.CreateRTFDocument(new RTFDocCrtParam { CharCode = "ACT947", IDOrg = Firm, CrtUserId = 1, _RtfDocPart = RTFDocPart.Primary }, true);
                var cards = rtfs.GetRTFTemplate(card);
                cards[0].DATA = new byte[] { 1, 2 };
                rtfs.UpdateRTFRDCard(cards);
            });
            Served<IReps>("Reps", reps =>
            {
                ZDocumentImplData copy = reps.CopyDocument(new ZDocumentImplData { FCardCode = card }, null, PerDate, EPeriodType.None, 1);
                Assert.Equal(new byte[] { 1, 2 }, ((ZRTFTemplateImplData)copy.FTmpl).TmplDS.RDCARD[0].DATA);
            });
        }

        /// <summary>
        /// Імпорт документів (XML, PCK, ZVB, ZDI) of a primary document in the portable XML on Firebird: a new document of the
        /// firm's template with the file's values, listed in the register's month.
        /// </summary>
        [Fact]
        public void APrimaryDocumentInThePortableXmlIsImportedOnFirebird()
        {
            Fb("DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm", "firm", Firm);
            Fb("DELETE FROM RDCARD WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Served<IRTFTmpl>("RTFTmpl", tmpls =>
            {
                var tmpl = tmpls.CreateRTFTemplate((int)RTFDocPart.Primary, Firm, 1, 0);
                tmpl.RtfDocTmpl = Tests.MELVILIADocument.RTFDocumentTests.LoadedDocument();
                tmpl.TmplDS.RDTEMPLATE[0].CHARCODE = "ACT948";
                tmpl.TmplDS.RDTEMPLATE[0].NAME = "Акт";
                tmpls.SaveRTFTemplate(tmpl);
            });
            byte[] xml = System.Text.Encoding.UTF8.GetBytes("<ZVIT><ORG><CARD><FIELDS><CHARCODE>ACT948</CHARCODE></FIELDS><DOCUMENT>" +
                "<ROW LINE=\"0\" TAB=\"0\" NAME=\"NUMBER\"><VALUE>17</VALUE></ROW></DOCUMENT></CARD></ORG></ZVIT>");
            long card = 0;
            Served<IReps>("Reps", reps => card = Assert.Single(reps.ImportUNIXMLDoc("ACT948.XML", xml, null, Firm, false, true, null, 1L, DocMoveType.Default, false, false, new List<string>())).pImpFilesCardCode);
            Served<IRTFs>("RTFs", rtfs =>
            {
                DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                Assert.Equal(card, Assert.Single(rtfs.GetGalsaRix2(new RTFGalsaRixParams { IDOrg = Firm, UserID = 1, PartCode = RTFDocPart.Primary, Route = RTFDocRoute.Outgoing,
                    DateBeg = month, DateEnd = month.AddMonths(1) }, PDRstFilter.All)).CARDCODE);
                Assert.Equal("17", MELVILIA.Document.RTFDocument.FromBinaryRTFString(System.Text.Encoding.GetEncoding(1251).GetString(rtfs.GetRTFTemplate(card)[0].DATA)).GetValue("NUMBER"));
            });
        }

        /// <summary>
        /// Поставити на реєстр підписання with an area whose set has no enabled signer: the message names the area's set as the
        /// firm's signing settings (Параметри організації) keep it, on Firebird.
        /// </summary>
        [Fact]
        public void TheAreasSigningSetIsNamedOnFirebird()
        {
            var table = new global::ZvitData.SignSetDS.AllSettingsDataTable();
            table.LoadDataRow(new object[] { (int)ZFormPartSubSys.Excise, "Акциз", 1, (int)DocSignState.Director, "Директор", 0, "", "", "", "", "" }, true);
            Served<ISignSettings>("SignSettings", sets => sets.UpdateAllSettings(Firm, table, false));
            Served<IReps>("Reps", reps => Assert.Equal("Акциз", reps.GetSignsName((int)ZFormPartSubSys.Excise)));
        }

        /// <summary>A card's exchange id, control sum and form (a document turned into another form) are kept on Firebird.</summary>
        [Fact]
        public void TheCardsExchangeIdControlSumAndFormAreKeptOnFirebird()
        {
            FormWithItsReport();
            Fb("DELETE FROM FORM WHERE CODE = @form", "form", Form + 1);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J0000822', 'Нова форма')", "form", Form + 1);
            Served<IReps>("Reps", reps =>
            {
                reps.SaveExchangeDocId("EX-821", (object)Form);
                Assert.Equal("EX-821", reps.GetExchangeDocId(Form));
                reps.SaveCardCtrlSumData(12.5m, Form);
                reps.SetDocFormCode(Form, Form + 1);
                var fields = reps.GetCardFieldsData(Form, "CTRLSUM", "FORM");
                Assert.Equal(12.5, Convert.ToDouble(fields["CTRLSUM"]));
                Assert.Equal(Form + 1, Convert.ToInt64(fields["FORM"]));
            });
        }

        /// <summary>
        /// A packet's document: its consolidation status kept, the documents under it found by their classification, the part
        /// of a file it signs read by the signing's row, on Firebird.
        /// </summary>
        [Fact]
        public void APacketsDocumentsConsolidationClassificationAndSigningPartAreReadOnFirebird()
        {
            FormWithItsReport();
            Fb("INSERT INTO CARD (CODE, IDORG, FORM, IDREPCODE, IDPARENT) VALUES (@code, @firm, @form, 2, @form)", "code", Form + 1, "firm", Firm, "form", Form);
            Fb("INSERT INTO DOCSIGN (CARDCODE, FILENAME) VALUES (@form, 'J0000821.xml')", "form", Form);
            Served<IReps>("Reps", reps =>
            {
                reps.SaveConsStatus(ConsolidateStatus.All, (object)Form);
                Assert.Equal(ConsolidateStatus.All, reps.GetDocConsStatus(Form));
                Assert.Equal(new[] { Form + 1 }, reps.SeekDocumentsRepCodeByIdParent(Firm, Form, 2, (object)Form));
                long sign = Convert.ToInt64(reps.GetDocumentSigningDataWithoutBlob(Form).Rows[0]["CODE"]);
                Assert.Equal((int)Form, reps.GetPartByDocSign(sign));
            });
        }

        /// <summary>Реєстр первинних документів on Firebird: the register's primary documents' totals and VAT are read by their cards.</summary>
        [Fact]
        public void ThePrimaryDocumentsTotalsAreReadOnFirebird()
        {
            FormWithItsReport();
            Fb("INSERT INTO CARD (CODE, IDORG) VALUES (@code, @firm)", "code", Form + 1, "firm", Firm);
            Fb("INSERT INTO RDCARD (CARDCODE, IDORG, DOCSUM, SUMPDV) VALUES (@form, @firm, 120, 20)", "form", Form, "firm", Firm);
            Fb("INSERT INTO RDCARD (CARDCODE, IDORG) VALUES (@code, @firm)", "code", Form + 1, "firm", Firm);
            Served<IReps>("Reps", reps =>
            {
                var info = Assert.Single(reps.GetRDAdditionalInfo(new[] { Form, Form + 1 }));
                Assert.Equal(Form, info.CardCode);
                Assert.Equal(new[] { 120m, 20m }, new[] { info.AllSum, info.SumPdv });
            });
        }

        /// <summary>The subscription to the tax office's notices (the organisation's wizard) reads the organisation's own forms on Firebird.</summary>
        [Fact]
        public void TheOrganisationsOwnFormsAreReadOnFirebird()
        {
            FormWithItsReport();
            Fb("DELETE FROM FORMPRTUSR WHERE IDORG = @firm", "firm", Firm);
            Fb("INSERT INTO FORMPRTUSR (FORM, IDORG, PART, GRP) VALUES (@form, @firm, 0, 0)", "form", Form, "firm", Firm);
            Served<IReps>("Reps", reps =>
                Assert.Equal("J0000821", Assert.Single(reps.GetFormatedFormPrtUsrByOrg(Firm).Rows.Cast<System.Data.DataRow>())["CHARCODE"]));
        }

        /// <summary>A document sent by mail keeps its receiver on Firebird.</summary>
        [Fact]
        public void ASentDocumentKeepsItsReceiverOnFirebird()
        {
            FormWithItsReport();
            Served<IReps>("Reps", reps =>
            {
                reps.SetDocReceiver(Form, MailAddrType.Pdr, "2650");
                var fields = reps.GetCardFieldsData(Form, "LRCVADDRTYP", "LRCVRCVPAR");
                Assert.Equal((int)MailAddrType.Pdr, Convert.ToInt32(fields["LRCVADDRTYP"]));
                Assert.Equal("2650", fields["LRCVRCVPAR"]);
            });
        }

        /// <summary>The import of appendix 4 (TELDANEX) finds the organisation's card of the special service's bases of the period on Firebird.</summary>
        [Fact]
        public void TheSpecialServicesBasesCardOfThePeriodIsFoundOnFirebird()
        {
            FormWithItsReport();
            Fb("UPDATE FORM SET CHARCODE = 'СП_ПІД_П' WHERE CODE = @form", "form", Form);
            Served<IReps>("Reps", reps =>
            {
                Assert.Equal(Form, Convert.ToInt64(Assert.Single(reps.FindSppQuery(Firm, PerDate).Rows.Cast<System.Data.DataRow>())["CODE"]));
                Assert.Empty(reps.FindSppQuery(Firm, PerDate.AddMonths(1)).Rows);
            });
        }
    }
}
