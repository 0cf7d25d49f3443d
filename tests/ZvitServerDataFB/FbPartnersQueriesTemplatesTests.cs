using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using static Tests.ZvitServerDataFB.FbServerMenuTests;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// The partners' document flow ban, the queries' trash and the public templates' republishing on Firebird, through the
    /// application server on the Firebird database of db/fb/create.sh, as the station calls it.
    /// </summary>
    public class FbPartnersQueriesTemplatesTests
    {
        private const long Firm = 931000085;

        /// <summary>
        /// Контрагенти → Заборонити документообіг з контрагентами: the event is entered in the partner's history
        /// (SavePartnerHistoryEvent) and the partner banned (UpdatePartnerColumn); a record of the card's Історія is saved with
        /// the card; Протокол заборони на відправку lists the ban.
        /// </summary>
        [Fact]
        public void APartnersDocumentFlowIsForbiddenOnFirebird()
        {
            Fb("DELETE FROM HBPARTNER WHERE IDPARTNERGRP = @firm", "firm", Firm);
            Fb("DELETE FROM HBPARTNERGRP WHERE CODE = @firm", "firm", Firm);
            Fb("INSERT INTO HBPARTNERGRP (CODE, IDORG, NUM, NAME) VALUES (@firm, @firm, 1, 'Партнери')", "firm", Firm);
            Fb("INSERT INTO HBPARTNER (CODE, IDPARTNERGRP, NUM, NAME, DFDENIED) VALUES (@firm, @firm, '87654321', 'ТОВ Партнер', 0)", "firm", Firm);
            Served<IPartner>("Partner", partner =>
            {
                partner.SavePartnerHistoryEvent(Firm, PartnerEventKind.SetPartnerDfDenied);
                partner.UpdatePartnerColumn(new Dictionary<long, object> { { Firm, (short)1 } }, "DFDENIED", typeof(short));
                Assert.Equal(1, partner.GetPartnerDSByCode(Firm).HBPARTNERONE[0].DFDENIED);
                // the card's Історія → Додати запис, Зберегти: the record comes back with the card
                global::ZvitData.PartnerDS card = partner.GetPartnerDSByCode(Firm);
                card.HBPARTNERHISTORY.AddHBPARTNERHISTORYRow(-1, "Н-1", Firm, "Стара назва", null, DateTime.Now, null);
                partner.DataSetUpdate(card);
                Assert.Contains(partner.GetPartnerDSByCode(Firm).HBPARTNERHISTORY, h => !h.IsNUMNull() && h.NUM == "Н-1");
                // Протокол заборони на відправку lists the ban still in force
                DataRow ban = partner.GetPartnerDfHistory(Firm, DateTime.MinValue, DateTime.MinValue).PARTNDFHIST.Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "87654321", true }, new[] { ban["EDRPOU"], ban.IsNull("DTEND") });
            });
        }

        /// <summary>
        /// Адресна книга → a partner's addressee's card, Так to the certificate's download: the partner's own certificate comes
        /// from the certification centre (the stand-in) into the register (UpdatePartnerCert) and the card finds it there (GetCertReestr).
        /// </summary>
        [Fact]
        public void APartnersCertificateIsDownloadedForItsAddresseeOnFirebird()
        {
            Fb("DELETE FROM CERTIF WHERE EDRPOU = '12345678'");
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "acsk" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(folder, "romashka.cer"), Tests.EvreTix.CertRootAddTests.MakeCert("UA-00000001", true));
            try
            {
                using (new global::AcskCertServer.CertServer(new global::ZvitPublishedObjects.Server.GlobalConfig().CMPPort, folder))
                    Served<ICert>("Cert", cert =>
                    {
                        Assert.Equal(PartnerCertState.CertFound, cert.UpdatePartnerCert(Firm, 1, new PartnerInfo("12345678")));
                        Assert.Equal("ТОВ Ромашка", Assert.Single(cert.GetCertReestr("12345678", "12345678", null, true, CertAppointment.Crypt)).ISNAME);
                    });
            }
            finally
            {
                System.IO.Directory.Delete(folder, true);
            }
        }

        /// <summary>Контрагенти → Експорт в DBF: the firm's partners, their addresses and accounts, a DBF each; Імпорт з DBF brings them back.</summary>
        [Fact]
        public void PartnersAreExportedToDbfOnFirebird()
        {
            Fb("DELETE FROM HBPARTNER WHERE IDPARTNERGRP = @firm", "firm", Firm + 2);
            Fb("DELETE FROM HBPARTNERGRP WHERE CODE = @firm", "firm", Firm + 2);
            Fb("INSERT INTO HBPARTNERGRP (CODE, IDORG, NUM, NAME) VALUES (@firm, @firm, 1, 'Партнери')", "firm", Firm + 2);
            Fb("INSERT INTO HBPARTNER (CODE, IDPARTNERGRP, NUM, NAME) VALUES (@firm, @firm, '87654321', 'ТОВ Партнер')", "firm", Firm + 2);
            Served<IPartner>("Partner", partner =>
            {
                ZSprExportResult dbf = partner.Export(PartnerExpType.DBF, Firm + 2, "93100085", false, new List<long> { Firm + 2 }, false);
                Assert.Equal(new[] { "PARTNER.DBF", "PARTNADR.DBF", "PARTNBNK.DBF" }, dbf.ExportItems.Select(i => i.FileName).ToArray());
                Assert.Contains("Контрагентів: 1", dbf.Protocol);

                // Імпорт з DBF of the files, the partner deleted: it comes back under a new code
                Fb("DELETE FROM HBPARTNER WHERE CODE = @firm", "firm", Firm + 2);
                var files = dbf.ExportItems.Select(i => new FileNamesSrv { clientFileName = i.FileName }).ToList();
                Served<IUniImp>("UniImp", uni =>
                {
                    for (int i = 0; i < files.Count; i++)
                        files = uni.SaveFile(".DBF", dbf.ExportItems[i].FileBody, dbf.ExportItems[i].FileBody.Length, i, files);
                });
                Served<IDBFImport>("DBFImport", import =>
                {
                    int dups = 0;
                    string msg = null;
                    var existing = new List<string>();
                    Assert.Equal("Імпортовано контрагентів: 1", import.ImportPartnerDBF(files.Select(f => f.serverFileName).ToList(), Guid.Empty, (int)Firm + 2, Firm + 2, -2, 3,
                        ref dups, ref msg, ref existing, 1, false).Item2);
                });
                Assert.NotEqual(0, partner.GetPartnerCodeByEDRPOU("87654321", null, Firm + 2));
            });
        }

        /// <summary>Запити до державних органів: Видалити moves the query to the trash, Відновити з кошика brings it back.</summary>
        [Fact]
        public void AQueryIsDeletedToTheTrashAndRestoredOnFirebird()
        {
            Fb("DELETE FROM GOVQRY WHERE IDORG = @firm", "firm", Firm);
            Served<IGovQry>("GovQry", qrys =>
            {
                DateTime sent = DateTime.Now;
                int code = Convert.ToInt32(qrys.InsertQry((int)Firm, ZFormPart.None, sent, DateTime.Today, null, null, Firm, null, 13002).Rows[0]["CODE"]);
                Func<RstFilter, int> listed = f => qrys.GetQrysDS(new GovQryRstParams { idOrg = (int)Firm, PerDate = sent, CurFltr = f }).Tables[0].Rows.Count;
                qrys.SetQryInTrash(code, true, 1L);
                Assert.Equal(new[] { 0, 1 }, new[] { listed(RstFilter.All), listed(RstFilter.InTrash) });
                qrys.SetQryInTrash(code, false, 1L);
                Assert.Equal(new[] { 1, 0 }, new[] { listed(RstFilter.All), listed(RstFilter.InTrash) });
            });
        }

        /// <summary>Копіювати: the copy's query with sums (J1305201) asks for its card's date and the form of document.</summary>
        [Fact]
        public void ACopiedExciseQueryTakesItsDateAndFormOnFirebird()
        {
            Fb("DELETE FROM GOVQRY WHERE IDORG = @firm", "firm", Firm + 1);
            Fb("DELETE FROM CARD WHERE CODE = @firm", "firm", Firm + 1);
            Fb("INSERT INTO CARD (CODE, IDORG, PERDATE) VALUES (@firm, @firm, @per)", "firm", Firm + 1, "per", new DateTime(2026, 3, 1));
            Served<IGovQry>("GovQry", qrys =>
            {
                long code = Convert.ToInt64(qrys.InsertQry((int)Firm + 1, ZFormPart.Titl, DateTime.Now, DateTime.Now, null, null, Firm + 1, null, 1305201).Rows[0]["CODE"]);
                qrys.UpdateNewExciseAccDateReqInGovQry(Firm + 1);
                qrys.UpdateFormTypeReqInGovQry(Firm + 1, 1);
                DataRow qry = qrys.GetData(code).Rows[0];
                Assert.Equal(new object[] { new DateTime(2026, 3, 1), "1" }, new[] { qry["NAKLACCDATE"], qry["FTYPE"] });
            });
        }

        /// <summary>
        /// Монітор статусів документів asks the states of its rows' partners over the remoting: the map comes back with
        /// the state of the partner whose certificate is known (CERTSTATE 2).
        /// </summary>
        [Fact]
        public void ThePartnersStatesComeBackToTheMonitorOnFirebird()
        {
            Fb("DELETE FROM HBPARTNER WHERE IDPARTNERGRP = @firm", "firm", Firm + 1);
            Fb("DELETE FROM HBPARTNERGRP WHERE CODE = @firm", "firm", Firm + 1);
            Fb("INSERT INTO HBPARTNERGRP (CODE, IDORG, NUM, NAME) VALUES (@firm, @firm, 1, 'Партнери')", "firm", Firm + 1);
            Fb("INSERT INTO HBPARTNER (CODE, IDPARTNERGRP, NUM, NAME, CERTSTATE) VALUES (@firm, @firm, '87654321', 'ТОВ Партнер', 2)", "firm", Firm + 1);
            Served<IPartner>("Partner", partner =>
            {
                var states = new Dictionary<string, PartnerCertState> { { "87654321", PartnerCertState.Unknown }, { "11111111", PartnerCertState.Unknown } };
                states = partner.GetDFStatuses(states, Firm + 1);
                Assert.Equal(new[] { PartnerCertState.Ok, PartnerCertState.Unknown }, new[] { states["87654321"], states["11111111"] });
            });
        }

        /// <summary>
        /// Шаблони первинних документів of the admin firm: the owners of the published templates offered, Перепублікувати
        /// загальні шаблони lists the public template with its owner's group, and a template's Атрибути keep its firm's
        /// default template of cancellation.
        /// </summary>
        [Fact]
        public void PublicTemplatesAreListedForRepublishingOnFirebird()
        {
            Fb("DELETE FROM RDUSERTMPL WHERE CODE = @firm", "firm", Firm);
            Fb("DELETE FROM RDTMPLGRP WHERE CODE = @firm", "firm", Firm);
            Fb("INSERT INTO RDTMPLGRP (CODE, NAME, IDORG, EDRPOU) VALUES (@firm, 'Акти', @firm, '93100085')", "firm", Firm);
            Fb("INSERT INTO RDUSERTMPL (CODE, CHARCODE, NAME, ORGCODE, IDGRP, OWNEREDRPOU, ARCH_VER, GB_ACCESS, PUBLISHED, GUID) VALUES (@firm, 'ACT085', 'Акт', @firm, @firm, '93100085', 0, 1, 1, 'guid-ACT085')", "firm", Firm);
            Served<IRTFs>("RTFs", rtfs => Assert.Equal("93100085", rtfs.GetActualPublicTemplates().Single(t => t.CHARCODE == "ACT085").OWNEREDRPOU));
            Served<IRTFTmpl>("RTFTmpl", tmpls =>
            {
                Assert.Equal("Акти", tmpls.GetGroupName("93100085"));
                Assert.Contains(tmpls.GetGlobalEdrpouList().Rows.Cast<DataRow>(), r => (string)r["OWNEREDRPOU"] == "93100085");
                // its Атрибути: the template of cancellation found by its GUID, the firm's default one kept
                Assert.Equal("Акт", Assert.Single(tmpls.GetTemplatesWithGuid("guid-ACT085").Rows.Cast<DataRow>())["NAME"]);
                tmpls.SetDefaultCancelTmpl("93100085", "ACT085", "93100085");
                string charCode, owner;
                Assert.True(tmpls.FindDefaultCancelTmplIdentifier("93100085", out charCode, out owner));
                Assert.Equal(new[] { "ACT085", "93100085" }, new[] { charCode, owner });
                tmpls.RemoveDefaultCancelTmpl("93100085");
            });
        }

        /// <summary>
        /// A primary document's view → Друк: the journal of events is told the document's period, template and partner
        /// (IRTFs.GetRtfDocShortInfo).
        /// </summary>
        [Fact]
        public void APrintedDocumentIsToldToTheJournalOnFirebird()
        {
            Fb("DELETE FROM CARD WHERE CODE = @firm", "firm", Firm);
            Fb("INSERT INTO CARD (CODE, IDORG, PERTYPE, DOCNAME) VALUES (@firm, @firm, 3, 'Акт')", "firm", Firm);
            Fb("INSERT INTO RDCARD (CARDCODE, IDORG, CHARCODE, NUM, DOCDATE, PNAME) VALUES (@firm, @firm, 'AKT1', '7', @date, 'ТОВ Партнер')", "firm", Firm, "date", new DateTime(2024, 3, 5));
            Served<IRTFs>("RTFs", rtfs =>
            {
                string rcv = null, num = null, charCode = null;
                DateTime date = default(DateTime);
                EPeriodType type = default(EPeriodType);
                rtfs.GetRtfDocShortInfo(Firm, ref rcv, ref num, ref date, ref type, ref charCode);
                Assert.Equal(new object[] { "ТОВ Партнер", "7", new DateTime(2024, 3, 5), (EPeriodType)3, "AKT1" }, new object[] { rcv, num, date, type, charCode });
            });
            Fb("DELETE FROM CARD WHERE CODE = @firm", "firm", Firm);
        }

        /// <summary>
        /// Оновити сертифікати адресатів: the partner's certificate, downloaded, given to its address (IZMail.UpdateAddrCert)
        /// keeps the certificate's owner and end on the address and the certificate in the register.
        /// </summary>
        [Fact]
        public void AnAddressTakesItsPartnersCertificateOnFirebird()
        {
            Fb("DELETE FROM ADDRBOOK WHERE CODE = @firm", "firm", Firm + 3);
            Fb("DELETE FROM CERTIF WHERE EDRPOU = '12345678'");
            Fb("INSERT INTO ADDRBOOK (CODE, RCVPARENT, RCVORG, RCVTYPE) VALUES (@firm, '12345678', @firm, @type)", "firm", Firm + 3, "type", (int)MailAddrType.AddrPartner);
            byte[] cert = Tests.EvreTix.CertRootAddTests.MakeCert("UA-00000001");
            var info = new global::ZvitInterface.UniCrypt.UAExtCertInfo();
            Assert.Equal(0, global::ZvitInterface.UniCrypt.UniCryptWrapper.UCL_Cert_GetExtStructB(cert, ref info));
            Served<IZMail>("ZMail", mail =>
            {
                mail.UpdateAddrCert(Firm + 3, cert, info);
                Assert.Equal(new object[] { "12345678", new DateTime(2030, 1, 1) }, new object[] { mail.GetAddrByCode(Firm + 3)[0].CERTSERIAL, mail.GetAddrByCode(Firm + 3)[0].DTEND.Date });
            });
            Served<ICert>("Cert", register => Assert.Equal(cert, register.GetSertReestr("12345678", "1234567890", null, true)[0].CERTDATA));
        }

        /// <summary>
        /// Налаштування підписання → Коди документів lists the firm's templates (GetAllTemplates); Опублікувати шаблон для
        /// всіх lists the owner's organisation's keys to sign it with (GetCertReestr with the owner's code empty).
        /// </summary>
        [Fact]
        public void TheFirmsTemplatesAndKeysAreListedOnFirebird()
        {
            Fb("DELETE FROM RDUSERTMPL WHERE CODE = @firm", "firm", Firm + 4);
            Fb("DELETE FROM CERTIF WHERE EDRPOU = '93100089'");
            Fb("INSERT INTO RDUSERTMPL (CODE, CHARCODE, NAME, ORGCODE, PARTCODE, SDOCTYPE, ARCH_VER) VALUES (@code, 'ACT089', 'Акт', @firm, 69, 10, 0)", "code", Firm + 4, "firm", Firm);
            Fb("INSERT INTO CERTIF (CODE, EDRPOU, DRFO, ISNAME, FORSIGN, FORCRYPT) VALUES (@code, '93100089', '1111111111', 'Петренко', 1, 0)", "code", Firm + 4);
            Served<IRTFTmpl>("RTFTmpl", tmpls => Assert.Equal(10, tmpls.GetAllTemplates((int)Firm, RTFDocPart.rdpAll).Single(t => t.CHARCODE == "ACT089").SDOCTYPE));
            Served<ICert>("Cert", cert => Assert.Equal("Петренко", Assert.Single(cert.GetCertReestr(string.Empty, "93100089")).ISNAME));
            Fb("DELETE FROM CERTIF WHERE EDRPOU = '93100089'");
        }
    }
}
