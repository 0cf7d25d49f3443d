/*
 * Checks two helpers of ZvitClientInterface.Utils. RunInThread must run its action on another
 * thread and still raise the action's exception in the caller. ParseDate must read back the
 * default text of a DateTime and give null for other text or for null.
 */
using System;
using Xunit;

namespace Tests.ZvitClientInterface
{
    public class UtilsTests
    {
        [Fact]
        public void WorkInThreadRunsOffTheCallersThreadAndItsErrorReachesTheCaller()
        {
            int caller = Environment.CurrentManagedThreadId;
            // Starts equal to the caller's id, so NotEqual fails if the action never ran.
            int worker = caller;
            global::ZvitClientInterface.Utils.RunInThread(() => worker = Environment.CurrentManagedThreadId);
            Assert.NotEqual(caller, worker);

            InvalidOperationException error = Assert.Throws<InvalidOperationException>(
                () => global::ZvitClientInterface.Utils.RunInThread(() => { throw new InvalidOperationException("stop"); }));
            Assert.Equal("stop", error.Message);
        }

        [Fact]
        public void SavedDatesAreReadBackAndOtherTextIsNone()
        {
            DateTime date = new DateTime(2024, 3, 31, 10, 15, 0);
            Assert.Equal(date, global::ZvitClientInterface.Utils.ParseDate(date.ToString()));
            Assert.Null(global::ZvitClientInterface.Utils.ParseDate("not a date"));
            Assert.Null(global::ZvitClientInterface.Utils.ParseDate(null));
        }
    }
}
