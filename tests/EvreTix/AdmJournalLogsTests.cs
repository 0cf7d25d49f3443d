using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>The journal of events' view (EvreTix.Adm.UCAdmJuornalLogs: Журнал подій of Звірка документів з ЄРПН and of the
    /// administration's journal): what its Показати asks of the server's IJournalEvents on the PostgreSQL database.</summary>
    public class AdmJournalLogsTests
    {
        /// <summary>Показати's criteria (the view's RefreshView) give the organisation's events of the kinds asked, with the
        /// view's date and time columns (IJournalEvents.GetMergedJournalLogs threw NotImplementedException and the station ended).</summary>
        [Fact]
        public void ShowListsTheOrganisationsEventsOfTheKindsAsked()
        {
            const long firm = 900000461;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            var server = new ZvitPublishedObjects.Server.JournalEvents();
            try
            {
                server.CurrentEvent(LogEnum.WorkGovQrySMKOR, "Запит до ЄРПН", 0, "host", firm);
                var lcr = new LogLoadCriteria { SelectSystemEvents = true, SelectUserEvents = true, MaxRowsToReturn = 500, isUseFilterPeriod = true,
                    dtFltBeg = DateTime.Today, dtFltEnd = DateTime.Today.AddDays(1).AddMilliseconds(-1), IdUser = 0, OrgCode = firm,
                    EventTypes = new List<LogEnum> { LogEnum.WorkGovQrySMKOR } };
                var logs = Assert.IsAssignableFrom<DataTable>(server.GetMergedJournalLogs(lcr));
                DataRow row = Assert.Single(logs.Rows.Cast<DataRow>());
                Assert.Equal("Запит до ЄРПН", row["TEXT"]);
                Assert.Equal(DateTime.Today, Convert.ToDateTime(row["DT"]));
                Assert.True(logs.Columns.Contains("TM"));
            }
            finally
            {
                ZvData.DB.ExecuteNC("DELETE FROM LOGSEVENT WHERE IDORG = @org", "org", firm);
            }
        }

        /// <summary>Експорт в Excel of all the journal's records (ExportExcelAllSpr): the file's name, then the workbook of the view's
        /// columns, which the client reads from the server's temporary file (GetFileName and GetLogsExportedXLS threw
        /// NotImplementedException).</summary>
        [Fact]
        public void ExportOfAllRecordsGivesAWorkbookOfTheJournal()
        {
            const long firm = 900000462;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            var server = new ZvitPublishedObjects.Server.JournalEvents();
            var progress = new ZvitPublishedObjects.Server.Progress();
            try
            {
                server.CurrentEvent(LogEnum.WorkGovQrySMKOR, "Запит до ЄРПН", 0, "host", firm);
                server.GetFileName("/tmp/journal.xlsx");
                var headers = new List<JrnlColumnHeader> { new JrnlColumnHeader { Caption = "Номер", FieldName = "NUM", Pos = 0 }, new JrnlColumnHeader { Caption = "Текст", FieldName = "TEXT", Pos = 1 } };
                Guid id = server.GetLogsExportedXLS(new LogsSeekParamsShort { logsCount = server.GetMergedLogsCount() }, headers, Guid.Empty);
                var book = new NPOI.XSSF.UserModel.XSSFWorkbook(new System.IO.MemoryStream(progress.ReadTempFileStream(id)));
                progress.DeleteTempFile(id);
                NPOI.SS.UserModel.ISheet sheet = book.GetSheetAt(0);
                Assert.Equal("Текст", sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.Contains(Enumerable.Range(1, sheet.LastRowNum), r => sheet.GetRow(r).GetCell(1)?.StringCellValue == "Запит до ЄРПН");
            }
            finally
            {
                ZvData.DB.ExecuteNC("DELETE FROM LOGSEVENT WHERE IDORG = @org", "org", firm);
            }
        }
    }
}
