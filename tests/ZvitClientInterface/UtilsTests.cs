using System;
using Xunit;
using ZvitClientInterface;

namespace Tests.ZvitClientInterface
{
    public class UtilsTests
    {
        [Fact]
        public void WorkInThreadRunsOffTheCallersThreadAndItsErrorReachesTheCaller()
        {
            int caller = Environment.CurrentManagedThreadId;
            int worker = caller;
            Utils.RunInThread(() => worker = Environment.CurrentManagedThreadId);
            Assert.NotEqual(caller, worker);

            InvalidOperationException error = Assert.Throws<InvalidOperationException>(
                () => Utils.RunInThread(() => { throw new InvalidOperationException("stop"); }));
            Assert.Equal("stop", error.Message);
        }

        [Fact]
        public void SavedDatesAreReadBackAndOtherTextIsNone()
        {
            DateTime date = new DateTime(2024, 3, 31, 10, 15, 0);
            Assert.Equal(date, Utils.ParseDate(date.ToString()));
            Assert.Null(Utils.ParseDate("not a date"));
            Assert.Null(Utils.ParseDate(null));
        }
    }
}
