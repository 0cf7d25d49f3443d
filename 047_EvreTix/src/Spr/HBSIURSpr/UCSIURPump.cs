namespace EvreTix.Spr.HBSIURSpr {
    using ZvitClientInterface;

    /// <summary>
    /// The flow meters' readings of the firm (book HBPUMPSTATE, as the service's load leaves them), the second list of
    /// UCSIURSpr, with the book's tools of UCZvitSpr.
    /// </summary>
    public class UCSIURPump : UCZvitSpr {

        public UCSIURPump() {
        }

        public UCSIURPump(IMainWindow w) : base(w) {
        }

        protected override string BookTable {
            get { return "HBPUMPSTATE"; }
        }
    }
}
