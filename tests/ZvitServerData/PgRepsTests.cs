/*
 * Drives the server's Reps against the PostgreSQL database the way client screens do. Each test
 * first deletes its own leftovers, then seeds FORM, CARD, ORG, PART, GROUPS and related rows under
 * fixed high codes through IZvData on a fresh connection, so a rerun starts clean. It then calls
 * Reps and checks the outcome through other Reps reads. The database is the only shared state:
 * codes are derived from Org and Form, and two pairs of tests share a firm and clear all of its
 * cards. Some tests rely on the shipped form 18968 (J1620101) and on a template from
 * ReportEditorOpenTests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The server's reports and documents (the published IReps) on the PostgreSQL database of db/pg/create.sh.
    /// </summary>
    public class PgRepsTests
    {
        /// <summary>
        /// Organisation code used by most tests; Org + 1 serves as a second firm and Org + 2 as a
        /// card code in the receiver test.
        /// </summary>
        private const long Org = 900000041;
        /// <summary>
        /// Code of the test form T0041; Form + 1 gives the form T0042 of the error-list test.
        /// </summary>
        private const int Form = 900000041;

        /// <summary>
        /// Drops any ambient transaction left on the thread, so each test's calls run outside it.
        /// </summary>
        public PgRepsTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        /// <summary>
        /// Registers SingleDbStartupConnect as the IStartupConnect implementation once for the
        /// class, before the first Reps is built.
        /// </summary>
        static PgRepsTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void DocumentOfAPeriodIsCreatedFoundByItsPeriodAndDeleted()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // The form's cards go first, then the form row. The form is then made again with
                // character code T0041, which the look-ups by character code below rely on.
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", Form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'T0041', 'Звіт')", "form", Form);
            }
            IReps reps = new Reps();
            DateTime perDate;
            // MakePerDate turns quarter 2 of the year into the first day of the quarter's last
            // month, 1 June; the true result means the period number was accepted.
            Assert.True(reps.MakePerDate((int)EPeriodType.Quarter, 2, 2024, out perDate));
            Assert.Equal(new DateTime(2024, 6, 1), perDate);

            // CreateDocument inserts a CARD for the firm, form and period and returns its new
            // code, which every later call of this test uses.
            long card = reps.CreateDocument(new DocCrtParam
            {
                IDOrg = Org, OrgEDRPOU = "12345678", FormCode = Form, PerType = EPeriodType.Quarter, PerDate = perDate, CrtUserId = 1
            });
            // The card is found by the form's character code, period type, period date and firm.
            // It is the only match because all cards of the form were deleted above.
            Assert.Equal(new[] { card }, reps.GetCardCodesByParam("T0041", (int)EPeriodType.Quarter, perDate, Org, false, false, false));
            Assert.Equal("T0041", reps.GetCHARCODEByCardCode(card));
            // SaveCardFieldsData writes the CARD columns named by the dictionary's keys.
            // GetCardFieldsData reads named columns back: here STATUS, and the FORM given at
            // creation.
            reps.SaveCardFieldsData(card, new Dictionary<string, object> { { "STATUS", 3 } });
            var fields = reps.GetCardFieldsData(card, "STATUS", "FORM");
            Assert.Equal(3, Convert.ToInt32(fields["STATUS"]));
            Assert.Equal(Form, Convert.ToInt32(fields["FORM"]));
            Assert.Equal(Org, Assert.Single(reps.GetCardData(card)).IDORG);
            reps.SaveExchangeDocId("EX-" + card, (object)card);
            Assert.Equal("EX-" + card, reps.GetExchangeDocId(card));

            reps.DeleteDocument(card);
            // After DeleteDocument the same search finds no card.
            Assert.Empty(reps.GetCardCodesByParam("T0041", (int)EPeriodType.Quarter, perDate, Org, false, false, false));
        }

        [Fact]
        public void SystemFieldsOfADocumentAreItsOrganisationsAndItsPeriod()
        {
            const long card = 900000049;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // A bare CARD with no form is enough here. GetSysFields takes the organisation's
                // columns for the CARD's IDORG, and the period from PERTYPE and PERDATE.
                db.Execute(con, "DELETE FROM CARD WHERE CODE = @card", "card", card);
                db.Execute(con, "DELETE FROM ORG WHERE CODE = @org", "org", Org);
                db.Execute(con, "INSERT INTO ORG (CODE, EDRPOU, NAME, LEADFIO, CHIEFACCINDTAX) VALUES (@org, '12345678', 'ТОВ Тест', 'Петренко П.П.', '1234567890')", "org", Org);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE) VALUES (@card, @org, @type, @date)",
                    "card", card, "org", Org, "type", (int)EPeriodType.Quarter, "date", new DateTime(2024, 6, 1));
            }

            // The mapping checked is EDRPOU to FIRM_EDRPOU, NAME to FIRM_NAME, LEADFIO to FIRM_RUK
            // and CHIEFACCINDTAX to FIRM_BUHINN. PERDATE 1 June 2024 gives REP_PERDAT, year 2024
            // and month 6.
            DataRow fields = new Reps().GetSysFields(card).Tables["MAIN"].Rows[0];
            Assert.Equal("12345678", fields["FIRM_EDRPOU"]);
            Assert.Equal("ТОВ Тест", fields["FIRM_NAME"]);
            Assert.Equal("Петренко П.П.", fields["FIRM_RUK"]);
            Assert.Equal("1234567890", fields["FIRM_BUHINN"]);
            Assert.Equal(new DateTime(2024, 6, 1), fields["REP_PERDAT"]);
            Assert.Equal((int)EPeriodType.Quarter, fields["REP_PERTYP"]);
            Assert.Equal(2024, fields["REP_NYEAR"]);
            Assert.Equal(6, fields["REP_NMONTH"]);
        }

        [Fact]
        public void PeriodsMapToTheFormsPeriodColumnsAndBadNumbersAreRefused()
        {
            IReps reps = new Reps();
            // GetFormPerFieldByType names the FORM column that flags a period. September in a
            // quarter falls in the third quarter, QUART3; December in a half year gives HALF2, and
            // December as a month gives DECEMB. A day has no such column and gives an empty
            // string.
            Assert.Equal("QUART3", reps.GetFormPerFieldByType(EPeriodType.Quarter, new DateTime(2011, 9, 1)));
            Assert.Equal("HALF2", reps.GetFormPerFieldByType(EPeriodType.HalfYear, new DateTime(2011, 12, 1)));
            Assert.Equal("DECEMB", reps.GetFormPerFieldByType(EPeriodType.Month, new DateTime(2011, 12, 1)));
            Assert.Equal(string.Empty, reps.GetFormPerFieldByType(EPeriodType.Day, new DateTime(2011, 12, 1)));
            DateTime perDate;
            // MakePerDate refuses a quarter numbered 5 and the Day period type, returning false
            // without a usable date.
            Assert.False(reps.MakePerDate((int)EPeriodType.Quarter, 5, 2024, out perDate));
            Assert.False(reps.MakePerDate((int)EPeriodType.Day, 1, 2024, out perDate));
        }
    

        [Fact]
        public void DocumentSavedForAPeriodIsListedInItsJournalOpensWithItsValuesAndIsGoneOnceDeleted()
        {
            const long org = 900000131;
            const int form = 900000131, part = 900000131;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Leftovers go in order: cards, the FORMPRT link, the group, the part, then the
                // form. Part and group share the form's code, so one value names all three.
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORMPRT WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM GROUPS WHERE CODE = @part", "part", part);
                db.Execute(con, "DELETE FROM PART WHERE CODE = @part", "part", part);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                // The tax invoice's form: its table MAIN is FJ1201002_MAIN.
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1201002', 'Податкова накладна')", "form", form);
                db.Execute(con, "INSERT INTO PART (CODE, NAME) VALUES (@part, 'Податкова')", "part", part);
                db.Execute(con, "INSERT INTO GROUPS (CODE, NAME) VALUES (@part, 'ПДВ')", "part", part);
                // FORMPRT puts the form in the part and group. OpenDocument exposes the part as
                // FTmpl.FormPart, and GetFormPartGroup turns both into their names.
                db.Execute(con, "INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (@form, @part, @part)", "form", form, "part", part);
            }
            IReps reps = new Reps();
            // A month period; the same date is the journal filter's PerDateBeg below, and the next
            // month gives an empty journal.
            DateTime perDate = new DateTime(2024, 3, 1);
            long card = reps.CreateDocument(new DocCrtParam
            {
                IDOrg = org, OrgEDRPOU = "12345678", FormCode = form, PerType = EPeriodType.Month, PerDate = perDate, CrtUserId = 1
            });

            ZDocumentImplData doc = reps.OpenDocument(card, true);
            Assert.Equal(part, doc.FTmpl.FormPart);
            string partName, groupName;
            reps.GetFormPartGroup(form, out partName, out groupName);
            Assert.Equal(new[] { "Податкова", "ПДВ" }, new[] { partName, groupName });
            Assert.Equal("Податкова накладна", reps.GetCardFormFields(card, "NAME")["NAME"]);
            // MAIN opens with no row, as the single row read back later proves. One is added
            // before its NAKL_TYPE and N11 columns, which come from the form's own table, are set.
            System.Data.DataTable main = doc.GetDocumentDS().Tables["MAIN"];
            main.Rows.Add(main.NewRow());
            main.Rows[0]["NAKL_TYPE"] = 2;
            main.Rows[0]["N11"] = new DateTime(2024, 3, 15);
            // Status and document name are saved with the values; the journal later lists the name
            // as NAME.
            doc.FStatus = DocStatus.OK;
            doc.FDocumentName = "ПН 15.03.2024";
            reps.Save(doc, false);

            // The firm's month journal from the period date. The same filter is read again after
            // the trash steps and the delete, while the next month's filter returns nothing.
            var journal = new RepListForSignRstParams { IDOrg = org, PartCode = -1, PartSubSystem = -1, PerType = EPeriodType.Month, PerDateBeg = perDate };
            var listed = Assert.Single(reps.GetRepRst(journal, RepListCalCard.CalendarCard, false, 1, true));
            Assert.Equal(card, listed.CODE);
            Assert.Equal("ПН 15.03.2024", listed.NAME);
            Assert.Empty(reps.GetRepRst(new RepListForSignRstParams { IDOrg = org, PartCode = -1, PartSubSystem = -1, PerType = EPeriodType.Month, PerDateBeg = perDate.AddMonths(1) }, RepListCalCard.CalendarCard, false, 1, true));

            // The document crosses to the client as the server's remoting carries it (its card's and form's rows too).
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            var stream = new System.IO.MemoryStream();
            // A freshly opened document is serialized, not doc, so what is checked is what
            // OpenDocument reads back from the database after Save.
            formatter.Serialize(stream, reps.OpenDocument(card, true));
            stream.Position = 0;
            ZDocumentImplData opened = (ZDocumentImplData)formatter.Deserialize(stream);
            Assert.Equal(org, opened.FCardData.IDORG);
            Assert.Equal("J1201002", opened.FTmpl.FTmplData.CHARCODE);
            Assert.Equal(DocStatus.OK, opened.FStatus);
            System.Data.DataRow values = Assert.Single(opened.GetDocumentDS().Tables["MAIN"].AsEnumerable());
            Assert.Equal(2, Convert.ToInt32(values["NAKL_TYPE"]));
            Assert.Equal(new DateTime(2024, 3, 15), Convert.ToDateTime(values["N11"]));

            // Adds a journal operation for the card, with file name, file type, bytes and the
            // Signed sending state, and returns the operation's code. The lite journal lists that
            // code, GetCardJournalData returns the stored bytes by it, and the card's sending
            // state reads Signed.
            long op = reps.AddCardJournalOperWithSendStt(card, "J1201002.xml", OperFileType.Document, DocSendStt.Signed, string.Empty, new byte[] { 1, 2, 3 },
                null, null, "12345678", null, "Admin");
            Assert.Equal(op, Assert.Single(reps.GetCardJournalWithoutDataLite(card)).CODE);
            Assert.Equal(new byte[] { 1, 2, 3 }, reps.GetCardJournalData(op));
            Assert.Equal((int)DocSendStt.Signed, reps.GetDocSendStt(card));

            // Marking the card as in the trash takes it out of the journal; clearing the mark
            // brings it back, so the card itself stays.
            reps.SaveInTrashStatus(1, card, true);
            Assert.Empty(reps.GetRepRst(journal, RepListCalCard.CalendarCard, false, 1, true));
            reps.SaveInTrashStatus(1, card, false);
            Assert.Single(reps.GetRepRst(journal, RepListCalCard.CalendarCard, false, 1, true));

            reps.DeleteDocument(card);
            Assert.Empty(reps.GetRepRst(journal, RepListCalCard.CalendarCard, false, 1, true));
            // Once the card is deleted, OpenDocument returns null instead of a document.
            Assert.Null(reps.OpenDocument(card, true));
            // The form and its link are removed at the end. The part and group rows stay until the
            // deletes at the top of the next run.
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FORMPRT WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
            }
        }
    

        [Fact]
        public void ACheckedDocumentsErrorsAreKeptInTheirOrderInPlaceOfTheEarlierOnes()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Form + 1, with character code T0042, keeps this test's cards apart from those of
                // the form T0041.
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", Form + 1);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form + 1);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'T0042', 'Звіт')", "form", Form + 1);
            }
            IReps reps = new Reps();
            // No OrgEDRPOU is given, and CreateDocument accepts the card without it.
            long card = reps.CreateDocument(new DocCrtParam
            {
                IDOrg = Org + 1, FormCode = Form + 1, PerType = EPeriodType.Month, PerDate = new DateTime(2024, 1, 1), CrtUserId = 1
            });
            // The first list holds one error, on N1. The second save replaces it instead of adding
            // to it, so only N2 and N5 load back.
            reps.SaveDocErrorInfo(card, new DocErrorInfoList { new ErorrInfoImpl(ErrorInfoKind.Error, "N1", "old") });
            reps.SaveDocErrorInfo(card, new DocErrorInfoList
            {
                new ErorrInfoImpl(ErrorInfoKind.Error, "N2", "Не заповнено", 3), new ErorrInfoImpl(ErrorInfoKind.Warning, "N5", "Перевірте")
            });

            DocErrorInfoList errors;
            reps.LoadDocErrorInfo(card, out errors);
            Assert.Equal(new[] { "N2", "N5" }, errors.Select(e => e.filedName));
            Assert.Equal(ErrorInfoKind.Warning, errors[1].Kind);
            Assert.Equal(3, errors[0].line);
            Assert.Null(errors[1].line);
            reps.DeleteDocument(card);
        }

        /// <summary>A form J0000822 in its own part and group, as the properties dialog reads it.</summary>
        private static void FormInItsPartAndGroup(IZvData db, int form)
        {
            // Everything tied to the form is cleared before the form itself, so each property test
            // starts with no user row in FORMUS. GROUPS is cleared from the form's code upward,
            // which removes any group with a higher code as well.
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CALFORMS WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORMUS WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORMPRT WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM GROUPS WHERE CODE >= @form", "form", form);
                db.Execute(con, "DELETE FROM PART WHERE CODE = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                // Form, part and group share one code, and FORMPRT links them the way the
                // properties dialog reads them.
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J0000822', 'Форма')", "form", form);
                db.Execute(con, "INSERT INTO PART (CODE, NAME) VALUES (@form, 'Розділ')", "form", form);
                db.Execute(con, "INSERT INTO GROUPS (CODE, NAME) VALUES (@form, 'Група')", "form", form);
                db.Execute(con, "INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (@form, @form, @form)", "form", form);
            }
        }

        /// <summary>
        /// Звітність → Дії → Властивості: the dialog reads the form's properties, its parts, groups and periods; a new group
        /// (the group combo's button) is chosen, January checked, the due day generated and applied, and all are read again.
        /// </summary>
        [Fact]
        public void AFormsPropertiesAreAppliedAndReadAgain()
        {
            const int form = 900000822;
            // These are the dialog's reads on opening. The part list holds the helper's part and
            // the units book loads. The form has no complect members and no counters for Org.
            FormInItsPartAndGroup(DataFactory.GetZInterface<IZvData>(), form);
            IReps reps = new Reps();
            Assert.Contains("Розділ", reps.GetParts().AsEnumerable().Select(r => r["NAME"]));
            Assert.NotNull(reps.GetUMSpr());
            Assert.Empty(((DataTable)reps.GetCMPL(form)).Rows);
            Assert.Empty(reps.GetFormCntTable(form, Org));
            // AddGroup returns the new group's code; GetGroups(-1) lists it by name, and it is set
            // as the form's GRP below.
            int group = reps.AddGroup("Нова група");
            Assert.Contains("Нова група", reps.GetGroups(-1).AsEnumerable().Select(r => r["NAME"]));

            // GetFormProperty's row is copied column by column into the typed TmplDS.FormProperty
            // table, skipping columns the typed table lacks, so the properties and FORMPERIOD sit
            // in one TmplDS.
            var ds = new global::ZvitData.TmplDS();
            DataRow read = Assert.Single(reps.GetFormProperty(form).AsEnumerable());
            DataRow props = ds.FormProperty.NewRow();
            foreach (DataColumn column in read.Table.Columns)
                if (ds.FormProperty.Columns.Contains(column.ColumnName))
                    props[column.ColumnName] = read[column];
            ds.FormProperty.Rows.Add(props);
            Assert.Equal("Форма", props["NAME"]);
            props["GRP"] = group;
            props["JAN"] = 1;
            // Two periods are given: January as a month and March as a quarter.
            ds.FORMPERIOD.AddFORMPERIODRow(1, new DateTime(2024, 1, 1), (int)EPeriodType.Month);
            ds.FORMPERIOD.AddFORMPERIODRow(0, new DateTime(2024, 3, 1), (int)EPeriodType.Quarter);
            // RecalculationCalForms works out due dates with due day 20 for the month type only.
            // The January month gets 20 February, the due day in the month after the period. The
            // quarter row, of a type not listed, gets none. UpdateFormProperty then applies the
            // properties and these periods.
            var periods = reps.RecalculationCalForms(form, 2024, 20, new List<EPeriodType> { EPeriodType.Month }, ds.FORMPERIOD);
            reps.UpdateFormProperty(ds.FormProperty, false, 2024, periods);

            DataRow again = Assert.Single(reps.GetFormProperty(form).AsEnumerable());
            Assert.Equal(group, Convert.ToInt32(again["GRP"]));
            Assert.Equal(1, Convert.ToInt32(again["JAN"]));
            // GetPeriodTable fills a copy of the periods for the form: the month's SDATE reads 20
            // February, and the quarter's reads DBNull.
            DataTable terms = reps.GetPeriodTable(ds.FORMPERIOD.Copy(), form);
            Assert.Equal(new DateTime(2024, 2, 20), terms.Rows[0]["SDATE"]);
            Assert.Equal(DBNull.Value, terms.Rows[1]["SDATE"]);
        }

        /// <summary>Властивості → default settings: the user's own mark of the form out of use is dropped, the maker's stands again.</summary>
        [Fact]
        public void AFormsDefaultPropertiesAreRestored()
        {
            const int form = 900000823;
            FormInItsPartAndGroup(DataFactory.GetZInterface<IZvData>(), form);
            IReps reps = new Reps();
            // There is no user row for the form yet, as the helper deleted FORMUS's rows.
            Assert.False(reps.CheckExistsFormUS(form));
            DataTable props = reps.GetFormProperty(form);
            // Marking the form out of use through UpdateFormProperty makes CheckExistsFormUS true.
            // GetFormProperty then reads the 1, while GetDefaultFormProperty still gives the
            // maker's DBNull. The empty FORMPERIOD table changes no periods.
            props.Rows[0]["NOTUSED"] = 1;
            reps.UpdateFormProperty(props, false, 2024, new global::ZvitData.TmplDS.FORMPERIODDataTable());
            Assert.True(reps.CheckExistsFormUS(form));
            Assert.Equal(1, Convert.ToInt32(reps.GetFormProperty(form).Rows[0]["NOTUSED"]));
            Assert.Equal(DBNull.Value, reps.GetDefaultFormProperty(form).Rows[0]["NOTUSED"]);
            // ClearFormus removes the user's row, and GetFormProperty falls back to the maker's
            // value.
            reps.ClearFormus(form);
            Assert.False(reps.CheckExistsFormUS(form));
            Assert.Equal(DBNull.Value, reps.GetFormProperty(form).Rows[0]["NOTUSED"]);
        }

        /// <summary>Властивості's counters tab: the organisation's counters of the form's documents are kept by period.</summary>
        [Fact]
        public void AFormsDocumentCountersAreKept()
        {
            const int form = 900000824;
            FormInItsPartAndGroup(DataFactory.GetZInterface<IZvData>(), form);
            IReps reps = new Reps();
            // GetFormCntTable returns a typed FORMCNT table, empty for a fresh form. A row added
            // to it is stored when passed to UpdateFormCnt with the same firm and form.
            var counters = reps.GetFormCntTable(form, Org);
            var row = counters.NewFORMCNTRow();
            row.PERTYPE = (short)EPeriodType.Month;
            row.PERDATE = new DateTime(2024, 1, 1);
            row.FROMCNT = 5;
            row.TOCNT = 9;
            row.ISCUSTOMCNT = true;
            counters.AddFORMCNTRow(row);
            reps.UpdateFormCnt(counters, Org, form);
            var kept = Assert.Single(reps.GetFormCntTable(form, Org));
            Assert.Equal(new[] { 5, 9 }, new[] { kept.FROMCNT, kept.TOCNT });
            Assert.True(kept.ISCUSTOMCNT);
            // Counters are kept per firm: Org + 1 reads none for the same form.
            Assert.Empty(reps.GetFormCntTable(form, Org + 1));
        }

        /// <summary>
        /// An open report's tab → Видалити: a report of an ordinary form goes to the trash, one of the migration service's forms
        /// (FORM.SIGNCMPL DMSU) or of the bank's to the tax office (NB) is deleted; the tab asks by the form's code or character code.
        /// </summary>
        [Fact]
        public void AReportsFormTellsWhetherItGoesToTheTrash()
        {
            const int form = 900000827;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Both test forms are removed by the code range. The second form is marked in
                // SIGNCMPL with the DMSU subsystem's number.
                db.Execute(con, "DELETE FROM FORM WHERE CODE BETWEEN @form AND @form + 1", "form", form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J0000825', 'Звіт')", "form", form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME, SIGNCMPL) VALUES (@form + 1, 'J0000826', 'Звіт ДМСУ', @dmsu)", "form", form, "dmsu", (int)ZFormPartSubSys.DMSU);
            }
            IReps reps = new Reps();
            // IsDMSUDoc answers from SIGNCMPL, by form code or by character code. IsNBU2GNAUDoc is
            // false for both forms.
            Assert.False(reps.IsNBU2GNAUDoc(form));
            Assert.False(reps.IsDMSUDoc(form));
            Assert.True(reps.IsDMSUDoc(form + 1));
            Assert.True(reps.IsDMSUDoc("J0000826"));
            Assert.False(reps.IsNBU2GNAUDoc("J0000826"));
        }

        /// <summary>
        /// An open report's Копіювати (FormSelectCopyPeriod.CopyDocument), Документи на основі встановленого періоду → Перемістити: the report is copied with its values and name into the
        /// period chosen, made by the user; with the documents under it where all are asked.
        /// </summary>
        [Fact]
        public void AReportIsCopiedToAnotherPeriodWithItsValues()
        {
            const long org = 900000826;
            const int form = 900000826;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                // JAN and QUART2 flag the form for the January month and the second quarter.
                // GetFormPeriod turns these into the Month and Quarter types and the Quart2
                // detail.
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME, JAN, QUART2) VALUES (@form, 'J1201002', 'Податкова накладна', 1, 1)", "form", form);
            }
            IReps reps = new Reps();
            var crt = new DocCrtParam { IDOrg = org, OrgEDRPOU = "12345678", FormCode = form, PerType = EPeriodType.Month, PerDate = new DateTime(2024, 3, 1), CrtUserId = 1 };
            long card = reps.CreateDocument(crt);
            // an open report's Копіювати offers the periods its form is given for
            reps.GetFormPeriod(card, out List<EPeriodType> types, out List<EPeriodTypeDet> parts);
            Assert.Equal(new[] { EPeriodType.Month, EPeriodType.Quarter }, types.ToArray());
            Assert.Equal(new[] { EPeriodTypeDet.Quart2 }, parts.ToArray());
            // Reusing the parameters with IDParent set makes a second card under the first one.
            crt.IDParent = card;
            long child = reps.CreateDocument(crt);
            ZDocumentImplData doc = reps.OpenDocument(card, true);
            DataTable main = doc.GetDocumentDS().Tables["MAIN"];
            main.Rows.Add(main.NewRow());
            main.Rows[0]["NAKL_TYPE"] = 2;
            doc.FDocumentName = "ПН";
            reps.Save(doc, false);

            Assert.Equal(form, Assert.Single(reps.GetFormPropertyByCardCode(card)).FORM);
            // CopyDocumentWithClassif copies the opened document, with its values and name, into
            // April as a month. UpdateCardCRTMODUSER then sets the copy's creating user to 0,
            // which reads back as CRTUSER.
            ZDocumentImplData copy = reps.CopyDocumentWithClassif(reps.OpenDocument(card, true), null, new DateTime(2024, 4, 1), EPeriodType.Month, 0);
            reps.UpdateCardCRTMODUSER(copy.FCardCode, 0);
            Assert.Equal(new[] { copy.FCardCode }, reps.GetCardCodesByParam("J1201002", (int)EPeriodType.Month, new DateTime(2024, 4, 1), org, false, false, false));
            Assert.Equal(2, Convert.ToInt32(reps.OpenDocument(copy.FCardCode, true).GetDocumentDS().Tables["MAIN"].Rows[0]["NAKL_TYPE"]));
            var fields = reps.GetCardFieldsData(copy.FCardCode, "DOCNAME", "CRTUSER", "IDPARENT");
            Assert.Equal("ПН", fields["DOCNAME"]);
            Assert.Equal(0, Convert.ToInt32(fields["CRTUSER"]));
            // The copy gets no parent.
            Assert.Equal(DBNull.Value, fields["IDPARENT"]);

            // CopyAllDocuments copies the parent and its child into May. That month then holds two
            // cards of the form, and the child's copy hangs under the new parent.
            ZDocumentImplData all = reps.CopyAllDocuments(reps.OpenDocument(card, true), null, new DateTime(2024, 5, 1), EPeriodType.Month, 0);
            Assert.Equal(2, reps.GetCardCodesByParam("J1201002", (int)EPeriodType.Month, new DateTime(2024, 5, 1), org, false, false, false).Count);
            Assert.Single(reps.GetCardCodesByIdParent(all.FCardCode).Rows);
        }

        /// <summary>
        /// Копіювати into a period that holds the form's report (FormSelectCopyPeriod's OK): its check for a duplicate reads
        /// the sending state of the period's reports (REPRST2.SENDSTT); a report just made is not sent (0).
        /// </summary>
        [Fact]
        public void ANewReportIsNotSentForTheCopysCheckForADuplicate()
        {
            // This firm is also the firm of the re-import test; both tests clear all of its cards
            // first.
            const long org = 900000832;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", org);
            IReps reps = new Reps();
            // Form 18968 is one shipped with the database, the one the notice J1620101 resolves to
            // below, so no FORM row is made here.
            reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "31313131", FormCode = 18968, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 12, 1), CrtUserId = 0 });
            var filter = new RepListForSignRstParams { IDOrg = org, PerType = EPeriodType.Month, PerDateBeg = new DateTime(2026, 12, 1) };
            // This GetRepRst overload filters the journal by form code; the new card's SENDSTT
            // reads 0.
            Assert.Equal(0, Assert.Single(reps.GetRepRst(filter, 18968L, 0L)).SENDSTT);
        }

        /// <summary>
        /// A document copied (a register's Копіювати, a packet's documents copied with it): by its code for the firm in its own
        /// period, and by its data into the period chosen, each with its values.
        /// </summary>
        [Fact]
        public void ADocumentIsCopiedInItsOwnPeriodOrInTheOneChosen()
        {
            // This firm is shared with the import test, which deletes every card of the firm.
            const long org = 900000831;
            const int form = 900000831;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1201002', 'Податкова накладна')", "form", form);
            }
            IReps reps = new Reps();
            long card = reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "12345678", FormCode = form, PerType = EPeriodType.Month, PerDate = new DateTime(2024, 3, 1), CrtUserId = 1 });
            ZDocumentImplData doc = reps.OpenDocument(card, true);
            DataTable main = doc.GetDocumentDS().Tables["MAIN"];
            main.Rows.Add(main.NewRow());
            main.Rows[0]["NAKL_TYPE"] = 2;
            reps.Save(doc, false);

            // CopyDocument by card code and firm copies into the card's own period, so March then
            // holds both cards. The codes are compared sorted.
            ZDocumentImplData copy = reps.CopyDocument(card, org);
            Assert.Equal(new[] { card, copy.FCardCode }.OrderBy(c => c), reps.GetCardCodesByParam("J1201002", (int)EPeriodType.Month, new DateTime(2024, 3, 1), org, false, false, false).OrderBy(c => c));
            Assert.Equal(2, Convert.ToInt32(reps.OpenDocument(copy.FCardCode, true).GetDocumentDS().Tables["MAIN"].Rows[0]["NAKL_TYPE"]));
            // This overload takes a document that carries only its card code and copies it into
            // April as a month.
            copy = reps.CopyDocument(new ZDocumentImplData { FCardCode = card }, null, new DateTime(2024, 4, 1), EPeriodType.Month, 1);
            Assert.Equal(new[] { copy.FCardCode }, reps.GetCardCodesByParam("J1201002", (int)EPeriodType.Month, new DateTime(2024, 4, 1), org, false, false, false));
        }

        /// <summary>
        /// Документи за п'ятьма періодами → Виділити все → Консолідувати пачки: two documents of a form make a new one of the
        /// first one's period with the number fields of their one-row table added and the lines of both; the two go under it.
        /// </summary>
        [Fact]
        public void TwoDocumentsOfAFormAreConsolidatedIntoANewOne()
        {
            const long org = 900000833;
            const int form = 900000833;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1201002', 'Податкова накладна')", "form", form);
            }
            IReps reps = new Reps();
            // Select is lazy; ToArray runs it once. That makes, fills and saves the February and
            // March documents in that order, with NAKL_TYPE 2 and 3 and one TAB1 line each.
            long[] cards = new[] { 2, 3 }.Select(n =>
            {
                long card = reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "12345678", FormCode = form, PerType = EPeriodType.Month, PerDate = new DateTime(2024, n, 1), CrtUserId = 1 });
                ZDocumentImplData doc = reps.OpenDocument(card, true);
                DataSet values = doc.GetDocumentDS();
                DataRow main = values.Tables["MAIN"].NewRow();
                main["NAKL_TYPE"] = n;
                values.Tables["MAIN"].Rows.Add(main);
                DataRow line = values.Tables["TAB1"].NewRow();
                line["TAB1_A9"] = "рядок " + n;
                values.Tables["TAB1"].Rows.Add(line);
                reps.Save(doc, false);
                return card;
            }).ToArray();

            // The dictionary maps each card to its form. A single result comes back for the one
            // form, naming the new card.
            ConsResultItem cons = Assert.Single(reps.ConsolidateDocumentList(new Dictionary<long, long> { { cards[0], form }, { cards[1], form } }, 0L));
            Assert.Equal(form, cons.ConsForm);
            DataSet consolidated = reps.OpenDocument(cons.ConsCardCode, true).GetDocumentDS();
            // NAKL_TYPE is summed, 2 + 3 = 5, and the TAB1 lines of both documents are kept in
            // their order.
            Assert.Equal(5, Convert.ToInt32(consolidated.Tables["MAIN"].Rows[0]["NAKL_TYPE"]));
            Assert.Equal(new[] { "рядок 2", "рядок 3" }, consolidated.Tables["TAB1"].Rows.Cast<DataRow>().Select(r => (string)r["TAB1_A9"]));
            // The new card sits in February, the first document's period, and the two source cards
            // are its children.
            Assert.Equal(new[] { cons.ConsCardCode }, reps.GetCardCodesByParam("J1201002", (int)EPeriodType.Month, new DateTime(2024, 2, 1), org, false, false, false).Where(c => !cards.Contains(c)));
            Assert.Equal(cards, reps.GetCardCodesByIdParent(cons.ConsCardCode).Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["CODE"])).OrderBy(c => c));
        }

        /// <summary>A document sent by mail keeps its receiver (DocManager's sending: the receiver's kind of address and code).</summary>
        [Fact]
        public void ASentDocumentKeepsItsReceiver()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // A bare CARD coded Org + 2 for Org is enough to store a receiver on.
                db.Execute(con, "DELETE FROM CARD WHERE CODE = @card", "card", Org + 2);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG) VALUES (@card, @org)", "card", Org + 2, "org", Org);
            }
            IReps reps = new Reps();
            // SetDocReceiver writes the address kind to LRCVADDRTYP and the receiver's code to
            // LRCVRCVPAR.
            reps.SetDocReceiver(Org + 2, MailAddrType.Pdr, "2650");
            var fields = reps.GetCardFieldsData(Org + 2, "LRCVADDRTYP", "LRCVRCVPAR");
            Assert.Equal((int)MailAddrType.Pdr, Convert.ToInt32(fields["LRCVADDRTYP"]));
            Assert.Equal("2650", fields["LRCVRCVPAR"]);
        }

        /// <summary>
        /// Звітність: a form opened (its blank's view) names the main forms (complects) it is in, and a main form lists the forms
        /// in it in its Властивості (FORMPRTUSR.CMPL).
        /// </summary>
        [Fact]
        public void AFormsComplectsAreReadBothWays()
        {
            const int form = 900000828;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // The FORMPRTUSR row puts form + 1, for Org, into the complect of form through
                // CMPL, with part and group 0.
                db.Execute(con, "DELETE FROM FORMPRTUSR WHERE FORM BETWEEN @form AND @form + 1", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE BETWEEN @form AND @form + 1", "form", form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J0000828', 'Головна')", "form", form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form + 1, 'J0000829', 'Додаток')", "form", form);
                db.Execute(con, "INSERT INTO FORMPRTUSR (FORM, IDORG, PART, GRP, CMPL) VALUES (@form + 1, @org, 0, 0, @form)", "form", form, "org", Org);
            }
            IReps reps = new Reps();
            // Read both ways: the member names its complect, the complect form itself belongs to
            // none, and GetCMPL of the complect lists the member's character code.
            Assert.Equal(new[] { form }, reps.GetFormCmplCodes(form + 1));
            Assert.Empty(reps.GetFormCmplCodes(form));
            Assert.Equal("J0000829", Assert.Single(((DataTable)reps.GetCMPL(form)).AsEnumerable())["CHARCODE"]);
        }

        /// <summary>Дії → Перевірити документ of a register: the server checks each document as its editor does.</summary>
        [Fact]
        public void DocumentsAreCheckedOnTheServer()
        {
            const int form = 900000049;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'T0049', 'Звіт')", "form", form);
                // The form's MAIN table is made if missing. It is keyed by the card with a
                // cascading delete and has one NAME column.
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FT0049_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar)");
            }
            var reps = new Reps();
            // The template from ReportEditorOpenTests is stored for the form as T0049.tmpl. Its
            // binary string is turned from Base64 into the bytes that SaveOvlFile takes.
            reps.SaveOvlFile("T0049.tmpl", Convert.FromBase64String(Tests.EvreTix.ReportEditorOpenTests.Template().ToBinaryString()), form);
            long card = reps.CreateDocument(new DocCrtParam { IDOrg = Org, FormCode = form, PerType = EPeriodType.Month, PerDate = new DateTime(2024, 1, 1), CrtUserId = 1 });

            // CheckDocumentList checks the empty document against that template. It returns a
            // single error carrying the card, the field NAME, the form's name and a message.
            DocErrorInfo error = Assert.Single(reps.CheckDocumentList(new List<long> { card }, false));
            Assert.Equal(card, error.cardCode);
            Assert.Equal("NAME", error.docFieldName);
            Assert.Equal("Звіт", error.docName);
            Assert.False(string.IsNullOrEmpty(error.errorMessage));
        }

        /// <summary>
        /// A report's XML of the tax service's form (DECLAR), as Імпорт reads it: the shipped notice J1620101 of March 2024,
        /// its values in the body; the document is made for the firm in that period, listed and opened with its values.
        /// </summary>
        internal static readonly byte[] NoticeXml = System.Text.Encoding.GetEncoding(1251).GetBytes("<?xml version=\"1.0\" encoding=\"windows-1251\"?><DECLAR>"
            + "<DECLARHEAD><TIN>12345678</TIN><C_DOC>J16</C_DOC><C_DOC_SUB>201</C_DOC_SUB><C_DOC_VER>1</C_DOC_VER><PERIOD_MONTH>3</PERIOD_MONTH>"
            + "<PERIOD_TYPE>1</PERIOD_TYPE><PERIOD_YEAR>2024</PERIOD_YEAR></DECLARHEAD><DECLARBODY><N1>Доручення 7</N1><N2>15032024</N2></DECLARBODY></DECLAR>");

        [Fact]
        public void AReportsXmlIsImportedAsTheFirmsDocumentOfItsPeriod()
        {
            const long org = 900000831;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", org);
            IReps reps = new Reps();
            // The fifth argument set to true turns on the duplicate check. The header's month 3,
            // type 1 and year 2024 give the Month period of 1 March, and the form resolves to the
            // shipped 18968.
            ZDocImpItem item = reps.ImportXMLDoc("J1620101.XML", NoticeXml, org, false, true, null, 1L);
            Assert.Equal(DocImpCancelled.AllOk, item.pImpFilesCancelled);
            Assert.Equal(18968m, item.pImpFilesIdForm);
            Assert.Equal("J1620101", item.pImpFilesFormCharCode);
            Assert.Equal(new[] { item.pImpFilesCardCode }, reps.GetCardCodesByParam("J1620101", (int)EPeriodType.Month, new DateTime(2024, 3, 1), org, false, false, false));
            System.Data.DataRow main = Assert.Single(reps.OpenDocument(item.pImpFilesCardCode, true).GetDocumentDS().Tables["MAIN"].AsEnumerable());
            // N2's text 15032024 is stored as a date, read as day, month and year: 15 March 2024.
            Assert.Equal("Доручення 7", main["N1"]);
            Assert.Equal(new DateTime(2024, 3, 15), main["N2"]);
            // in demo mode the import looks for the file put to sign before by its name, then puts it to sign
            Assert.Empty(reps.GetDocumentSigningData((object)"J1620101.XML"));
            // SetDocumentToSigningReestr puts the card's file in the signing register under its
            // file name; GetDocumentSigningData then finds it by that name.
            reps.SetDocumentToSigningReestr(item.pImpFilesCardCode, NoticeXml, "J1620101.XML", null);
            Assert.Equal(item.pImpFilesCardCode, Assert.Single(reps.GetDocumentSigningData((object)"J1620101.XML")).CARDCODE);

            // a body over 100 MB in the network mode comes through the server's temporary file of its stream id
            IProgress progress = new Progress();
            // The body is written to a temporary file under a new stream id, imported through the
            // Guid overload, and the file is deleted afterwards.
            Guid stream = Guid.NewGuid();
            progress.CreateTempFile(stream);
            progress.WriteBufferToTempFile(stream, NoticeXml);
            long streamed = reps.ImportXMLDoc("J1620101.XML", stream, org, false, false, null, 1L, DocMoveType.None, false, false, 0L, false, true, false, null, true).pImpFilesCardCode;
            progress.DeleteTempFile(stream);
            Assert.Equal("Доручення 7", reps.OpenDocument(streamed, true).GetDocumentDS().Tables["MAIN"].Rows[0]["N1"]);
        }

        /// <summary>
        /// Імпорт of a report its period holds already, with the check for duplicates: DocOperationException 7 with the
        /// form's code, the period and the card, from which DocManager asks «Документ … уже існує. Замінити його новим?»;
        /// the answer Так imports it again without the check.
        /// </summary>
        [Fact]
        public void AReportImportedAgainIntoItsPeriodAsksToReplaceIt()
        {
            const long org = 900000832;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", org);
            IReps reps = new Reps();
            // The first import succeeds. The second, with the check, throws code 7, with charcode,
            // dupcardcode (the first card) and a non-empty period in Data. The third, with the
            // check off, imports with AllOk.
            long card = reps.ImportXMLDoc("J1620101.XML", NoticeXml, org, false, true, null, 1L).pImpFilesCardCode;
            DocOperationException dup = Assert.Throws<DocOperationException>(() => reps.ImportXMLDoc("J1620101.XML", NoticeXml, org, false, true, null, 1L));
            Assert.Equal(7, dup.OperErrorCode);
            Assert.Equal("J1620101", dup.Data["charcode"]);
            Assert.Equal(card, dup.Data["dupcardcode"]);
            Assert.False(string.IsNullOrEmpty(dup.Data["period"] as string));
            Assert.Equal(DocImpCancelled.AllOk, reps.ImportXMLDoc("J1620101.XML", NoticeXml, org, false, false, null, 1L).pImpFilesCancelled);
        }

        /// <summary>
        /// A primary document's «Надіслати посилання на документ» puts the card's code on the exchange portal into what it
        /// sends (IReps.GetPortalCode threw NotImplementedException and the station closed): CARD.PORTALCODE, none for a
        /// card without one.
        /// </summary>
        [Fact]
        public void ACardsPortalCodeIsRead()
        {
            const long card = 900000481;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE CODE IN (@a, @b)", "a", card, "b", card + 1);
                // Two cards for Org: one with PORTALCODE 4711, one with NULL.
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PORTALCODE) VALUES (@a, @org, 4711), (@b, @org, NULL)", "a", card, "b", card + 1, "org", Org);
            }
            IReps reps = new Reps();
            // GetPortalCode returns the stored code as text, and null where the column is NULL.
            Assert.Equal("4711", reps.GetPortalCode(card));
            Assert.Null(reps.GetPortalCode(card + 1));
        }
    }
}
