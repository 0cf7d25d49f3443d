using System.Linq;
using MelleLia;
using Xunit;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using static Tests.ZvitServerDataFB.FbServerMenuTests;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// First steps of two main-menu items over the application server on Firebird, through its TCP channel as the station
    /// calls them: a primary documents' template added and kept, the accounts' notices monitor's register of a month.
    /// </summary>
    public class FbTemplatesAccOpenCloseTests
    {
        private const long Firm = 900000471;
        private const int Group = 900000461;

        /// <summary>
        /// Шаблони первинних документів → Додати запис: the server's new template comes over the channel (its designer's
        /// link row is no serializable member), the template saved through it is listed among the firm's, and the primary
        /// documents' register makes a document of it (its body the document's data); the designer's book of contract types
        /// is read.
        /// </summary>
        [Fact]
        public void ANewTemplateComesOverTheChannelAndIsKept()
        {
            Fb("DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm", "firm", Firm);
            Fb("DELETE FROM RDCARD WHERE IDORG = @firm", "firm", Firm);
            Served<IRTFTmpl>("RTFTmpl", tmpls =>
            {
                ZRTFTemplateImplData tmpl = tmpls.CreateRTFTemplate((int)RTFDocPart.Primary, Firm, 1, Group);
                Assert.Equal(Group, tmpl.TmplDS.RDTEMPLATE[0].IDGRP);
                tmpl.TmplDS.RDTEMPLATE[0].CHARCODE = "ACT946";
                tmpl.TmplDS.RDTEMPLATE[0].NAME = "Акт робіт";
                tmpls.SaveRTFTemplate(tmpl);
                Assert.Equal("Акт робіт", tmpls.GetTemplates((int)Firm, RTFDocPart.Primary).Single(r => r.CHARCODE == "ACT946").NAME);
            });
            Served<IRTFs>("RTFs", rtfs => Assert.True(
                rtfs.CreateRTFDocument(new RTFDocCrtParam { CharCode = "ACT946", IDOrg = Firm, CrtUserId = 1, _RtfDocPart = RTFDocPart.Primary }, true) > 0));
            Served<IRefBook>("RefBook", books => Assert.NotNull(books.GetSprTable("HBPCTTYP")));
        }

        /// <summary>
        /// The RTF view's Копіювати of a numbered document (its template's field DOCNUM) on Firebird: the copy's number is the
        /// one past the firm's highest of the template's documents.
        /// </summary>
        [Fact]
        public void ACopyIsNumberedPastTheTemplatesDocumentsOnFirebird()
        {
            Fb("DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm", "firm", Firm);
            Fb("DELETE FROM RDCARD WHERE IDORG = @firm", "firm", Firm);
            Served<IRTFTmpl>("RTFTmpl", tmpls =>
            {
                ZRTFTemplateImplData tmpl = tmpls.CreateRTFTemplate((int)RTFDocPart.Primary, Firm, 1, Group);
                tmpl.RtfDocTmpl = Tests.ZvitServerData.PgRTFTemplatesTests.NumberedDesign();
                tmpl.TmplDS.RDTEMPLATE[0].CHARCODE = "ACT947";
                tmpl.TmplDS.RDTEMPLATE[0].NAME = "Акт з номером";
                tmpls.SaveRTFTemplate(tmpl);
            });
            Served<IRTFs>("RTFs", rtfs =>
            {
                long card = rtfs.CreateRTFDocument(new RTFDocCrtParam { CharCode = "ACT947", IDOrg = Firm, CrtUserId = 1, _RtfDocPart = RTFDocPart.Primary }, true);
                Tests.ZvitServerData.PgRTFTemplatesTests.Number(rtfs, card, "41");
                Assert.Equal("42", rtfs.GetNextDocNum(card, Firm));
            });
        }

        /// <summary>The designer's Зберегти of a changed template on Firebird: the rows of TMPLSIGNMPL under its old GUID go.</summary>
        [Fact]
        public void ASavedChangedTemplateLeavesNoRowsUnderItsOldGuidOnFirebird()
        {
            Fb("DELETE FROM TMPLSIGNMPL WHERE GUID IN ('guid-old', 'guid-other')");
            Fb("INSERT INTO TMPLSIGNMPL (GUID) VALUES ('guid-old')");
            Fb("INSERT INTO TMPLSIGNMPL (GUID) VALUES ('guid-other')");
            Served<IRTFs>("RTFs", rtfs => rtfs.DeleteFromTMPLSIGNMPL("guid-old"));
            var db = (global::ZvitServerData.IZvData)System.Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB.ZvDataMgr").Unwrap();
            using (var con = db.NewConnect("DataSource=localhost;Database=/var/lib/firebird/3.0/data/zvit.fdb;User=ZVIT;Password=zvit;Charset=UTF8"))
                Assert.Equal("guid-other", db.ExecuteScalar(con, "SELECT MAX(GUID) FROM TMPLSIGNMPL WHERE GUID IN ('guid-old', 'guid-other')"));
        }

        /// <summary>
        /// Монітор повідомлень про відкриття/закриття рахунків → Реєстр on a month without notices: the state list's count
        /// table holds its All row (32767, which the view always lists and selects) with none counted, and the register is empty.
        /// </summary>
        [Fact]
        public void TheNoticesRegisterOfAnEmptyMonthCountsItsAllRow()
        {
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            var month = new System.DateTime(2031, 5, 1);
            Served<IAccOpenClose>("AccOpenClose", server =>
            {
                AccOpenCloseRstDS cnt = server.GetAccOpenCloseRstCnt(Firm, 1, month, "DPI20101");
                Assert.Equal(0, cnt.Rst101Cnt.Single(r => r.STT == 32767).CNT);
                Assert.Empty(server.GetAccOpenCloseRst(Firm, 1, month, "DPI20101", 32767).Rst);
            });
        }
    }
}
