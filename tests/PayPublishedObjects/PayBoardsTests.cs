/*
 * Writes three days of a time sheet through the server's board object, then checks that a month's
 * read returns only that month's days in date order and that a day updated as hand-set is reported
 * as such.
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
    /// A time sheet's days through the server's object (IPayBoards, as ifaces.config publishes it) on the PostgreSQL test
    /// database: the days of the month are read in date order, one set by hand is found as such.
    /// </summary>
    public class PayBoardsTests
    {
        /// <summary>
        /// Runs once per class, binding the startup connection to the test's single-database class
        /// and IPayBoards to its server class.
        /// </summary>
        static PayBoardsTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IPayBoards), "PayPublishedObjects.Server.PayBoards, PayPublishedObjects", null, null, false);
        }

        [Fact]
        public void ASheetsDaysOfTheMonthAreReadInOrderAndAHandSetDayIsFoundAsSuch()
        {
            System.Transactions.Transaction.Current = null;
            const long board = 920000034;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                // Removes the board's days from earlier runs, so the reads below see only the
                // three days added here.
                cmd.CommandText = "DELETE FROM ZRPBOARDBYDAY WHERE IDBOARD = " + board;
                cmd.ExecuteNonQuery();
            }
            IPayBoards boards = MELVILIAEnvironment.GetObject<IPayBoards>();
            boards.AddBoardByDay(board, new DateTime(2024, 3, 12), 1, 8, false);
            boards.AddBoardByDay(board, new DateTime(2024, 3, 4), 1, 6.5, false);
            boards.AddBoardByDay(board, new DateTime(2024, 4, 1), 1, 8, false);

            var days = boards.GetBoardByDays(new DateTime(2024, 3, 1), board);
            // March 12 was added before March 4, yet 6.5 comes first, and the April day is left
            // out.
            Assert.Equal(new[] { 6.5, 8 }, days.Select(d => d.DHOUR));

            // Updates the March 12 day with 4 and the hand flag set; ExistBoardByDay then finds it
            // among hand-set days and gives 0 for March 4.
            boards.UpdBoardByDay(days[1].CODE, 4, true);
            Assert.Equal(days[1].CODE, boards.ExistBoardByDay(board, new DateTime(2024, 3, 12), 1, true));
            Assert.Equal(0, boards.ExistBoardByDay(board, new DateTime(2024, 3, 4), 1, true));
            Assert.True(boards.GetBoardByDays(new DateTime(2024, 3, 1), board)[1].HANDVO);
        }
    }
}
