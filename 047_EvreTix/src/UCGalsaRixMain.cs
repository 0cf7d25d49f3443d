using System.Windows.Forms;

namespace EvreTix
{
    /// <summary>
    /// The reports' register that hosts a period view (ZvitPlusGUI's UCGalsaRixByPer names it as its owner): the view
    /// hands it the counts of the period's documents by state for its navigation. No file holds the register's
    /// navigation, so it keeps the counts it was given.
    /// </summary>
    public class UCGalsaRixMain : UserControl
    {
        public ZvitData.RepDS.REPRSTDOCCNTDataTable NavCnt { get; private set; }

        public void RefreshNavCnt(ZvitData.RepDS.REPRSTDOCCNTDataTable tblCNT)
        {
            NavCnt = tblCNT;
        }
    }
}
