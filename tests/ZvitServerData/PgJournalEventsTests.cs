/*
 * Exercises the event journal through JournalEvents. Records are written with SaveUserEvent and
 * read back with GetUserJournalLogsExt under one LogLoadCriteria, whose user, event-type and day
 * filters are changed step by step. The kept-days setting makes DeleteOldEvent remove the older of
 * two records. ClearUserEvents removes one user's records, or with zero every user's. Most records
 * carry this file's card code, so DeleteEventsByCode can clear them before and after.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>The journal of events (the published IJournalEvents) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgJournalEventsTests
    {
        private const long Org = 900000261;
        private const long Card = 900000261;

        public PgJournalEventsTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgJournalEventsTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>As the automatic processing saves its log and the journal's period filter reads it back (UCGlobalAutoProcJournal).</summary>
        [Fact]
        public void RecordsAreReadByOrganisationUserKindAndPeriod()
        {
            IJournalEvents journal = new JournalEvents();
            // Clears records left by an earlier run under this card, so the counts below see only
            // this test's two.
            journal.DeleteEventsByCode(Card);
            var day = new DateTime(2026, 3, 4, 10, 0, 0);
            // User 7's automatic-processing record carries 2 as its last argument, which comes
            // back as DOCSSENT. The other record belongs to user 8, five hours later on the same
            // day.
            journal.SaveUserEvent(Org, 7L, LogEnum.AutomaticProcessEnum, day, "$start", "", Card, null, 2);
            journal.SaveUserEvent(Org, 8L, LogEnum.DocumentProcessing, day.AddHours(5), "other", null, Card, null, 0);
            // Both filter days are the records' own date, so the window covers that one day.
            var lcr = new LogLoadCriteria { OrgCode = Org, IdUser = 7, MinJrnCode = -1, dtFltBeg = day.Date, dtFltEnd = day.Date,
                EventTypes = new List<LogEnum> { LogEnum.AutomaticProcessEnum, LogEnum.DocumentProcessing } };

            // Only user 7's record passes the user filter.
            DataRow row = Assert.Single(journal.GetUserJournalLogsExt(lcr).Rows.Cast<DataRow>());
            Assert.Equal("$start", row["TEXT"]);
            // EVENTNAME holds the enum member's name as text.
            Assert.Equal("AutomaticProcessEnum", row["EVENTNAME"]);
            Assert.Equal(2, Convert.ToInt32(row["DOCSSENT"]));
            // With int.MinValue as IdUser, no user filter is applied and both records return.
            lcr.IdUser = int.MinValue;
            Assert.Equal(2, journal.GetUserJournalLogsExt(lcr).Rows.Count);
            // With only DocumentProcessing asked for, user 8's record is the one left.
            lcr.EventTypes = new List<LogEnum> { LogEnum.DocumentProcessing };
            Assert.Equal("other", Assert.Single(journal.GetUserJournalLogsExt(lcr).Rows.Cast<DataRow>())["TEXT"]);
            // The next day holds neither record.
            lcr.dtFltBeg = lcr.dtFltEnd = day.Date.AddDays(1);
            Assert.Empty(journal.GetUserJournalLogsExt(lcr).Rows);

            journal.DeleteEventsByCode(Card);
            lcr.dtFltBeg = day.Date;
            // Back on the records' day, nothing is left after the delete by card code.
            Assert.Empty(journal.GetUserJournalLogsExt(lcr).Rows);
        }

        /// <summary>
        /// As Налаштування журналу подій (UCLogsSetting) opens (each event under a group) and saves the days the records are
        /// kept, the older records deleted, the newer kept.
        /// </summary>
        [Fact]
        public void SettingsOpenInGroupsAndSavedDaysDeleteOlderRecords()
        {
            IJournalEvents journal = new JournalEvents();
            // Expects exactly one log group, with at least one event setting under it.
            DataRow group = Assert.Single(journal.GetLogsGroup().Rows.Cast<DataRow>());
            Assert.NotEmpty(((DataTable)journal.GetListLogOn()).Select("LOGGROUPCODE = " + group["CODE"]));

            journal.DeleteEventsByCode(Card);
            // One record is 40 days old and one is from today. With 30 days kept, only the old one
            // falls outside.
            journal.SaveUserEvent(Org, 7L, LogEnum.Info, DateTime.Today.AddDays(-40), "old", null, Card, null, 0);
            journal.SaveUserEvent(Org, 7L, LogEnum.Info, DateTime.Today, "new", null, Card, null, 0);
            // The count is compared against its value before, because the journal may hold other
            // records.
            int count = journal.GetMergedLogsCount();
            journal.SetDaysSaveJournal(30);
            journal.DeleteOldEvent(false);
            Assert.Equal(count - 1, journal.GetMergedLogsCount());
            var lcr = new LogLoadCriteria { OrgCode = Org, IdUser = int.MinValue, MinJrnCode = -1, dtFltBeg = DateTime.Today.AddDays(-50), dtFltEnd = DateTime.Today };
            Assert.Equal("new", Assert.Single(journal.GetUserJournalLogsExt(lcr).Rows.Cast<DataRow>())["TEXT"]);
            // Sets the kept days back to 0 after the test.
            journal.SetDaysSaveJournal(0);
            journal.DeleteEventsByCode(Card);
        }

        /// <summary>APMonitor → Очистити журнал (ClearUserEvents(0)): every user's records go; a user's code clears only his.</summary>
        [Fact]
        public void ClearingAUsersEventsDeletesHisAndZeroDeletesAll()
        {
            IJournalEvents journal = new JournalEvents();
            // This record belongs to user 900000262 and has no card, so DeleteEventsByCode does
            // not reach it.
            journal.SaveUserEvent(Org, 900000262L, LogEnum.Info, DateTime.Today, "his", null, null, null, 0);
            journal.SaveUserEvent(Org, 8L, LogEnum.Info, DateTime.Today, "other", null, null, null, 0);
            int count = journal.GetMergedLogsCount();
            journal.ClearUserEvents(900000262);
            Assert.Equal(count - 1, journal.GetMergedLogsCount());
            // Zero removes every user's records, which brings the merged count to 0.
            journal.ClearUserEvents(0);
            Assert.Equal(0, journal.GetMergedLogsCount());
        }
    }
}
