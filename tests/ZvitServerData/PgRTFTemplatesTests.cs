using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using Xunit;
using ZvData;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The primary documents' templates (the published IRTFTmpl) and the documents made from them (IRTFs) on the
    /// PostgreSQL database of db/pg/create.sh: the templates' list, a template designed, kept and opened again, a
    /// document of it made and found in the register.
    /// </summary>
    public class PgRTFTemplatesTests
    {
        private const long Firm = 920000001, OtherFirm = 920000002;
        private const int Group = 920000011;

        static PgRTFTemplatesTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        public PgRTFTemplatesTests()
        {
            System.Transactions.Transaction.Current = null;
            using (DbConnection con = DB.NewConnect())
            {
                DB.Execute(con, "DELETE FROM CARD WHERE IDORG IN (@a, @b)", "a", Firm, "b", OtherFirm);
                DB.Execute(con, "DELETE FROM RDUSERTMPL WHERE ORGCODE IN (@a, @b)", "a", Firm, "b", OtherFirm);
                DB.Execute(con, "DELETE FROM RDTMPLGRP WHERE CODE = @grp OR PARENT = @grp", "grp", Group);
                DB.Execute(con, "INSERT INTO RDTMPLGRP (CODE, PARENT, NAME, IDORG) VALUES (@grp, NULL, 'Акти', @firm)", "grp", Group, "firm", Firm);
            }
        }

        /// <summary>A template of the firm designed (as the designer or the import makes it) and kept; its code.</summary>
        private static int SaveTemplate(IRTFTmpl tmpls, string charCode, long firm, RTFDocPart part)
        {
            ZRTFTemplateImplData tmpl = tmpls.CreateRTFTemplate((int)part, firm, 1, Group);
            tmpl.RtfDocTmpl = Tests.MELVILIADocument.RTFDocumentTests.LoadedDocument();
            tmpl.TmplDS.RDTEMPLATE[0].CHARCODE = charCode;
            tmpl.TmplDS.RDTEMPLATE[0].NAME = "Акт " + charCode;
            tmpl.TmplDS.RDTEMPLATE[0].GUID = "guid-" + charCode;
            tmpl.TmplDS.RDTEMPLATE[0].SDOCTYPE = 10;
            return tmpls.SaveRTFTemplate(tmpl);
        }

        /// <summary>The templates' list (UCRtfDocTemplate) shows the firm's group and its templates of the part only.</summary>
        [Fact]
        public void TemplatesListShowsTheFirmsGroupAndTemplatesOfThePart()
        {
            IRTFTmpl tmpls = new RTFTmpl();
            int code = SaveTemplate(tmpls, "ACT920", Firm, RTFDocPart.Primary);
            SaveTemplate(tmpls, "ACT920B", Firm, RTFDocPart.PRIMARY_DOCS_SERVICE_CONTRACT);
            SaveTemplate(tmpls, "ACT920X", OtherFirm, RTFDocPart.Primary);

            Assert.Equal((int)RTFDocPart.Primary, Assert.Single(tmpls.GetParts(new List<RTFDocPart> { RTFDocPart.Primary })).CODE);
            tmpls.RefreshGlobalTemplateList(1, true);
            RTFTmplDS ds = tmpls.GetTmplGroups2(Firm, 1, "92000001", RTFDocPart.Primary, RtfRstFilter.GetAll, null);
            Assert.Contains(ds.RDTEMPLATERST, r => r.IsCHARCODENull() && r.GRPCODE == Group && r.NAME == "Акти");
            var tmpl = Assert.Single(ds.RDTEMPLATERST.Where(r => !r.IsCHARCODENull() && r.CHARCODE.StartsWith("ACT920")));
            Assert.Equal("ACT920", tmpl.CHARCODE);
            Assert.Equal(code, tmpl.TMPLCODE);
            Assert.Equal(Group, tmpl.GRPPARENT);
            Assert.Empty(tmpls.GetTmplGroups2(Firm, 1, "92000001", RTFDocPart.Primary, RtfRstFilter.GetAll, new List<SDoc> { (SDoc)11 })
                .RDTEMPLATERST.Where(r => !r.IsCHARCODENull()));
        }

        /// <summary>
        /// Налаштування підписання → a rule's condition Коди документів (FormSSCharCode) lists the char codes of the firm's
        /// templates of every part, not another firm's.
        /// </summary>
        [Fact]
        public void SigningSettingsListTheFirmsTemplatesOfEveryPart()
        {
            IRTFTmpl tmpls = new RTFTmpl();
            SaveTemplate(tmpls, "ACT921", Firm, RTFDocPart.Primary);
            SaveTemplate(tmpls, "ACT921B", Firm, RTFDocPart.PRIMARY_DOCS_SERVICE_CONTRACT);
            SaveTemplate(tmpls, "ACT921X", OtherFirm, RTFDocPart.Primary);

            var codes = tmpls.GetAllTemplates((int)Firm, RTFDocPart.rdpAll).Where(t => t.CHARCODE.StartsWith("ACT921")).ToList();
            Assert.Equal(new[] { "ACT921", "ACT921B" }, codes.Select(t => t.CHARCODE).ToArray());
            Assert.Equal(10, codes[0].SDOCTYPE);
        }

        /// <summary>A designed template is kept with its document and opened again, by its char code or its code.</summary>
        [Fact]
        public void DesignedTemplateIsKeptAndOpenedAgain()
        {
            IRTFTmpl tmpls = new RTFTmpl();
            int code = SaveTemplate(tmpls, "ACT921", Firm, RTFDocPart.Primary);

            ZRTFTemplateImplData opened = tmpls.OpenRTFTemplate("ACT921", Firm, "guid-ACT921", 1, null);
            Assert.Equal("Акт ACT921", opened.TmplDS.RDTEMPLATE[0].NAME);
            Assert.Equal(RTFDocPart.Primary, opened.RTFPart);
            Assert.NotNull(opened.RtfDocTmpl.Class.GetPropertyByName("SUMA"));
            Assert.Equal("ACT921", tmpls.OpenRTFTemplate(code, true, 1).CharCode);
            Assert.Equal(code, Assert.Single(new RTFs().GetRTFTemplate("ACT921", Firm, "guid-ACT921")).CODE);
            Assert.Null(tmpls.OpenRTFTemplate("ACT921", OtherFirm, null, 1, null));

            Assert.True(tmpls.IsDuplCharcode("ACT921", Firm, null));
            Assert.False(tmpls.IsDuplCharcode("ACT921", Firm, "guid-ACT921"));
            Assert.False(tmpls.IsDuplCharcode("ACT921", OtherFirm, null));

            // the template's dialog renames it on the template itself
            opened.Caption = "Акт змінений";
            Assert.Equal(code, tmpls.SaveRTFTemplate(opened));
            Assert.Equal("Акт змінений", tmpls.OpenRTFTemplate("ACT921", Firm, null, 1, null).DocName);
        }

        /// <summary>
        /// A document made from the template (the register's add) carries the template's body and shows in the
        /// register's month as the firm's outgoing document, its card read as the views read it.
        /// </summary>
        [Fact]
        public void DocumentMadeFromTheTemplateIsInTheRegistersMonth()
        {
            IRTFTmpl tmpls = new RTFTmpl();
            SaveTemplate(tmpls, "ACT922", Firm, RTFDocPart.Primary);
            IRTFs rtfs = new RTFs();

            long card = rtfs.CreateRTFDocument(new RTFDocCrtParam { CharCode = "ACT922", IDOrg = Firm, OrgEDRPOU = "92000001", CrtUserId = 1, _RtfDocPart = RTFDocPart.Primary }, true);
            Assert.True(card > 0);
            Assert.Equal(0, rtfs.CreateRTFDocument(new RTFDocCrtParam { CharCode = "ACT922", IDOrg = OtherFirm, _RtfDocPart = RTFDocPart.Primary }, true));
            PrimaryDocInfo info = rtfs.FillPrimaryDocInfo(card);
            Assert.Equal("ACT922", info.CharCode);
            Assert.Equal("Акт ACT922", info.DocName);
            Assert.Equal(RTFDocRoute.Outgoing, info.RtfRoute);
            Assert.True(rtfs.IsRTFDoc(card));
            var data = (byte[])DB.ExecuteScalarNC("SELECT DATA FROM RDCARD WHERE CARDCODE = @card", "card", card);
            Assert.NotNull(MELVILIA.Document.RTFDocument.FromBinaryRTFString(System.Text.Encoding.GetEncoding(1251).GetString(data)).Class.GetPropertyByName("SUMA"));

            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var rows = rtfs.GetGalsaRix2(new RTFGalsaRixParams { IDOrg = Firm, UserID = 1, PartCode = RTFDocPart.Primary, Route = RTFDocRoute.Outgoing,
                DateBeg = month, DateEnd = month.AddMonths(1) }, PDRstFilter.All);
            Assert.Equal(card, Assert.Single(rows).CARDCODE);
        }
    
        /// <summary>
        /// Реєстр первинних документів → Копіювати: the copy is a new document of the template in the month asked, with the
        /// document's body and name, listed in the register beside it.
        /// </summary>
        [Fact]
        public void DocumentCopiedInTheRegisterHasItsBodyAndName()
        {
            SaveTemplate(new RTFTmpl(), "ACT924", Firm, RTFDocPart.Primary);
            IRTFs rtfs = new RTFs();
            long card = rtfs.CreateRTFDocument(new RTFDocCrtParam { CharCode = "ACT924", IDOrg = Firm, CrtUserId = 1, Name = "Акт 1", _RtfDocPart = RTFDocPart.Primary }, true);
            RTFTmplDS.RDCARDDataTable cards = rtfs.GetRTFTemplate(card);
            cards[0].DATA = new byte[] { 1, 2 };
            rtfs.UpdateRTFRDCard(cards);

            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            ZDocumentImplData copy = new Reps().CopyDocument(new ZDocumentImplData { FCardCode = card }, null, month, EPeriodType.None, 1);
            Assert.IsType<ZRTFTemplateImplData>(copy.FTmpl);
            Assert.Equal(new byte[] { 1, 2 }, DB.ExecuteScalarNC("SELECT DATA FROM RDCARD WHERE CARDCODE = @card", "card", copy.FCardCode));
            Assert.Equal("Акт 1", copy.FDocumentName);
            var rows = rtfs.GetGalsaRix2(new RTFGalsaRixParams { IDOrg = Firm, UserID = 1, PartCode = RTFDocPart.Primary, Route = RTFDocRoute.Outgoing,
                DateBeg = month, DateEnd = month.AddMonths(1) }, PDRstFilter.All);
            Assert.Equal(new[] { card, copy.FCardCode }.OrderBy(c => c), rows.Select(r => r.CARDCODE).OrderBy(c => c));
        }

        /// <summary>A template's document as the designer makes it with a field of the ID DOCNUM (Номер).</summary>
        internal static MELVILIA.Document.RTFDocument NumberedDesign()
        {
            var design = new MELVILIA.Document.RTFDocument(true);
            SetterVisualDocument.SetParam(design, "class", new ClassInfo(true));
            SetterVisualDocument.SetParam(design, "rtfreport", null);
            var number = new PropertyXInfo { Description = "Номер" };
            SetterPropertyInfo.SetParam(number, "name", "DOCNUM");
            SetterPropertyInfo.SetParam(number, "type", TypeProperty.typeText);
            SetterClassInfo.AddPropertyInfo(design.Class, number);
            design.InitNewDoc();
            return MELVILIA.Document.RTFDocument.FromBinaryRTFString(design.ToBinaryString());
        }

        /// <summary>The document's body with its DOCNUM given, as the view's save writes it (RDCARD.DATA).</summary>
        internal static void Number(IRTFs rtfs, long card, string number)
        {
            RTFTmplDS.RDCARDDataTable cards = rtfs.GetRTFTemplate(card);
            var doc = MELVILIA.Document.VisualDocument.FromBinaryStrig(System.Text.Encoding.GetEncoding(1251).GetString(cards[0].DATA));
            doc.SetValue("DOCNUM", number);
            cards[0].DATA = System.Text.Encoding.GetEncoding(1251).GetBytes(doc.ToBinaryString());
            rtfs.UpdateRTFRDCard(cards);
        }

        /// <summary>
        /// The RTF view's Копіювати of a document whose template has a number field (DOCNUM): the copy is numbered past the
        /// highest number of the firm's documents of the template (IRTFs.GetNextDocNum threw NotImplementedException).
        /// </summary>
        [Fact]
        public void ACopyIsNumberedPastTheTemplatesDocuments()
        {
            IRTFTmpl tmpls = new RTFTmpl();
            ZRTFTemplateImplData tmpl = tmpls.CreateRTFTemplate((int)RTFDocPart.Primary, Firm, 1, Group);
            tmpl.RtfDocTmpl = NumberedDesign();
            tmpl.TmplDS.RDTEMPLATE[0].CHARCODE = "ACT926";
            tmpl.TmplDS.RDTEMPLATE[0].NAME = "Акт ACT926";
            tmpls.SaveRTFTemplate(tmpl);
            IRTFs rtfs = new RTFs();
            long first = rtfs.CreateRTFDocument(new RTFDocCrtParam { CharCode = "ACT926", IDOrg = Firm, CrtUserId = 1, _RtfDocPart = RTFDocPart.Primary }, true);
            long second = rtfs.CreateRTFDocument(new RTFDocCrtParam { CharCode = "ACT926", IDOrg = Firm, CrtUserId = 1, _RtfDocPart = RTFDocPart.Primary }, true);
            Number(rtfs, first, "7");
            Number(rtfs, second, "3");
            Assert.Equal("8", rtfs.GetNextDocNum(second, Firm));
        }

        /// <summary>
        /// The designer's Зберегти of a changed template (it takes a new GUID) deletes the rows TMPLSIGNMPL keeps under the
        /// old GUID, and no other's (IRTFs.DeleteFromTMPLSIGNMPL threw NotImplementedException).
        /// </summary>
        [Fact]
        public void ASavedChangedTemplateLeavesNoRowsUnderItsOldGuid()
        {
            using (DbConnection con = DB.NewConnect())
            {
                DB.Execute(con, "DELETE FROM TMPLSIGNMPL WHERE GUID IN ('guid-old', 'guid-other')");
                DB.Execute(con, "INSERT INTO TMPLSIGNMPL (GUID) VALUES ('guid-old')");
                DB.Execute(con, "INSERT INTO TMPLSIGNMPL (GUID) VALUES ('guid-other')");
            }
            new RTFs().DeleteFromTMPLSIGNMPL("guid-old");
            Assert.Equal("guid-other", DB.ExecuteScalarNC("SELECT MAX(GUID) FROM TMPLSIGNMPL WHERE GUID IN ('guid-old', 'guid-other')"));
        }

        /// <summary>
        /// Імпорт документів (XML, PCK, ZVB, ZDI) of a primary document in the portable XML (ZVIT/ORG/CARD, as DocHrefImport
        /// reads it), as DocManager hands it to the server: a new document of the firm's template with the file's values,
        /// listed in the register's month.
        /// </summary>
        [Fact]
        public void PrimaryDocumentInThePortableXmlIsImportedAsANewDocument()
        {
            SaveTemplate(new RTFTmpl(), "ACT929", Firm, RTFDocPart.Primary);
            byte[] xml = System.Text.Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><ZVIT><TRANSPORT><VERSION>4.1</VERSION></TRANSPORT>" +
                "<ORG><FIELDS><EDRPOU>92000001</EDRPOU></FIELDS><CARD><FIELDS><CHARCODE>ACT929</CHARCODE><DOCNAME>Акт ACT929</DOCNAME></FIELDS><DOCUMENT>" +
                "<ROW LINE=\"0\" TAB=\"0\" NAME=\"NUMBER\"><VALUE>17</VALUE></ROW></DOCUMENT></CARD></ORG></ZVIT>");

            ZDocImpItem item = Assert.Single(new Reps().ImportUNIXMLDoc("ACT929.XML", xml, null, Firm, false, true, null, 1L, DocMoveType.Default, false, false, new List<string>()));
            Assert.Equal(DocImpCancelled.AllOk, item.pImpFilesCancelled);
            var data = (byte[])DB.ExecuteScalarNC("SELECT DATA FROM RDCARD WHERE CARDCODE = @card", "card", item.pImpFilesCardCode);
            Assert.Equal("17", MELVILIA.Document.RTFDocument.FromBinaryRTFString(System.Text.Encoding.GetEncoding(1251).GetString(data)).GetValue("NUMBER"));
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var rows = new RTFs().GetGalsaRix2(new RTFGalsaRixParams { IDOrg = Firm, UserID = 1, PartCode = RTFDocPart.Primary, Route = RTFDocRoute.Outgoing,
                DateBeg = month, DateEnd = month.AddMonths(1) }, PDRstFilter.All);
            Assert.Equal(item.pImpFilesCardCode, Assert.Single(rows).CARDCODE);
        }

        /// <summary>
        /// The document's card as the RTF view reads it (with its body, or without when asked) and writes it back (its
        /// script repaired, as UCDoc does; a route and sender set, as the VALREREL documents are).
        /// </summary>
        [Fact]
        public void DocumentsCardIsReadWithItsBodyAndWrittenBack()
        {
            IRTFTmpl tmpls = new RTFTmpl();
            SaveTemplate(tmpls, "ACT923", Firm, RTFDocPart.Primary);
            IRTFs rtfs = new RTFs();
            long card = rtfs.CreateRTFDocument(new RTFDocCrtParam { CharCode = "ACT923", IDOrg = Firm, CrtUserId = 1, _RtfDocPart = RTFDocPart.Primary }, true);

            RTFTmplDS.RDCARDDataTable cards = rtfs.GetRTFTemplate(card);
            Assert.Equal("ACT923", cards[0].CHARCODE);
            Assert.Equal("Акт ACT923", cards[0].NAME);
            Assert.False(cards[0].IsDATANull());
            Assert.True(((RTFTmplDS.RDCARDDataTable)rtfs.GetRTFTemplate(card, false))[0].IsDATANull());
            Assert.Equal(card, rtfs.GetRDCARDWithoutData(card).Rows[0]["CARDCODE"]);

            cards[0].DATA = new byte[] { 1, 2 };
            cards[0].ROUTE = 1;
            cards[0].PSNDEDRPOU = "36865753";
            rtfs.UpdateRTFRDCard(cards);
            RTFTmplDS.RDCARDDataTable kept = rtfs.GetRTFTemplate(card);
            Assert.Equal(new byte[] { 1, 2 }, kept[0].DATA);
            Assert.Equal(1, kept[0].ROUTE);
            Assert.Equal("36865753", kept[0].PSNDEDRPOU);
            Assert.Equal("ACT923", kept[0].CHARCODE);
        }

        /// <summary>
        /// The list's groups (FormRtfDocTmplAddGroup): a subgroup made, renamed, refused as its parent's parent, a template
        /// moved into it and deleted, the group deleted with the subgroup and its templates.
        /// </summary>
        [Fact]
        public void TemplatesGroupsAreMadeChangedAndDeletedWithTheirTemplates()
        {
            IRTFTmpl tmpls = new RTFTmpl();
            int code = SaveTemplate(tmpls, "ACT924", Firm, RTFDocPart.Primary);
            int other = SaveTemplate(tmpls, "ACT925", Firm, RTFDocPart.Primary);
            tmpls.AddTmplGrp(Group, "Підгрупа", true, Firm);
            int sub = (int)tmpls.GetTmplGroups(Firm, "92000001").Single(g => g.NAME == "Підгрупа").CODE;
            tmpls.UpdateTmplGrp(Firm, sub, Group, "Акти послуг", true);
            Assert.True(tmpls.CheckIsGrpChild(Group, sub));
            Assert.False(tmpls.CheckIsGrpChild(sub, Group));
            // Додати групу on a group: the form passes the group as both
            Assert.False(tmpls.CheckIsGrpChild(Group, Group));

            tmpls.MoveTmplToGrp(code, sub);
            var rows = tmpls.GetTmplGroups2(Firm, 1, "92000001", RTFDocPart.Primary, RtfRstFilter.GetAll, null).RDTEMPLATERST;
            Assert.Contains(rows, r => r.IsCHARCODENull() && r.GRPCODE == sub && r.NAME == "Акти послуг" && r.GRPPARENT == Group);
            Assert.Equal(sub, rows.Single(r => !r.IsCHARCODENull() && r.CHARCODE == "ACT924").GRPPARENT);
            tmpls.DeleteRtfTemplate(other, true);
            Assert.Null(tmpls.OpenRTFTemplate("ACT925", Firm, null, 1, null));

            tmpls.DeleteGrp(Group);
            Assert.DoesNotContain(tmpls.GetTmplGroups(Firm, "92000001"), g => g.CODE == Group || g.CODE == sub);
            Assert.Null(tmpls.OpenRTFTemplate("ACT924", Firm, null, 1, null));
        }

        /// <summary>
        /// The admin firm's templates' list offers the owners of the published templates (IRTFTmpl.GetGlobalEdrpouList), and its
        /// Перепублікувати загальні шаблони (UCRtfDocTemplate.republishPublicTemplates) lists the current templates published
        /// for all (IRTFs.GetActualPublicTemplates) and publishes each again under its owner's group (IRTFTmpl.GetGroupName).
        /// </summary>
        [Fact]
        public void PublicTemplatesAreListedForRepublishingUnderTheirOwnersGroup()
        {
            IRTFTmpl tmpls = new RTFTmpl();
            int code = SaveTemplate(tmpls, "ACT926", Firm, RTFDocPart.Primary);
            SaveTemplate(tmpls, "ACT927", Firm, RTFDocPart.Primary);
            DB.ExecuteNC("UPDATE RDUSERTMPL SET PUBLISHED = 1, GB_ACCESS = 1, OWNEREDRPOU = '92000001' WHERE CODE = @code", "code", code);
            DB.ExecuteNC("UPDATE RDTMPLGRP SET EDRPOU = '92000001' WHERE CODE = @grp", "grp", Group);

            RTFTmplDS.RDTEMPLATEDataTable listed = new RTFs().GetActualPublicTemplates();
            Assert.Equal("92000001", listed.Single(t => t.CHARCODE.StartsWith("ACT92")).OWNEREDRPOU);
            Assert.Equal("Акти", tmpls.GetGroupName("92000001"));
            Assert.Null(tmpls.GetGroupName("92000002"));
            Assert.Contains(tmpls.GetGlobalEdrpouList().Rows.Cast<System.Data.DataRow>(), r => (string)r["OWNEREDRPOU"] == "92000001");
        }

        /// <summary>
        /// A template's Атрибути (FormRtfDocTemplatesAttr): the template named as the one of cancellation is found by its
        /// GUID, and a packing sheet's act made the firm's default template of cancellation is told so, until it is unticked.
        /// </summary>
        [Fact]
        public void TheCancellationTemplateIsFoundAndTheFirmsDefaultOneKept()
        {
            IRTFTmpl tmpls = new RTFTmpl();
            SaveTemplate(tmpls, "ACT925", Firm, RTFDocPart.Primary);
            Assert.Equal("Акт ACT925", ((RTFTmplDS.RDTEMPLATERow)Assert.Single(tmpls.GetTemplatesWithGuid("guid-ACT925").Rows.Cast<System.Data.DataRow>())).NAME);
            tmpls.RemoveDefaultCancelTmpl("92000001");
            string charCode, owner;
            Assert.False(tmpls.FindDefaultCancelTmplIdentifier("92000001", out charCode, out owner));
            tmpls.SetDefaultCancelTmpl("92000001", "ACT925", "92000001");
            Assert.True(tmpls.FindDefaultCancelTmplIdentifier("92000001", out charCode, out owner));
            Assert.Equal(new[] { "ACT925", "92000001" }, new[] { charCode, owner });
            tmpls.RemoveDefaultCancelTmpl("92000001");
            Assert.False(tmpls.FindDefaultCancelTmplIdentifier("92000001", out charCode, out owner));
        }
}
}
