using ezvit;
using Xunit;
using ZvitData;
using ZvitInterface;

namespace Tests.Station
{
    /// <summary>
    /// The main window's link with 1C: the client runs on its own, so there is one, and it says that 1C is not there.
    /// </summary>
    public class ClientInterop1CTests
    {
        [Fact]
        public void TheMainWindowHasALinkWithout1C()
        {
            using (var services = new FakeServices())
            {
                services.Add<IOrg>((method, args) => new OrgDS());
                using (var main = new FormMain())
                {
                    Assert.NotNull(main.Interop1C);
                    Assert.False(main.Interop1C.Available);
                    Assert.Null(main.Interop1C.ShowRepCellDetails(22, "R01G3", 0));
                }
            }
        }
    }
}
