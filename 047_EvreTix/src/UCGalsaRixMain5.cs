using System.Windows.Forms;

namespace EvreTix
{
    /// <summary>
    /// The reports' register that hosts a five-period view (ZvitPlusGUI's UCGalsaRixByPer5 names it as its owner): its
    /// navigation's chosen state and part, which the view's saved filter reads and sets. No file holds the register's
    /// navigation, so it keeps the keys it was given.
    /// </summary>
    public class UCGalsaRixMain5 : UserControl
    {
        private string _SendStt = ZvitInterface.RstFilter.All.ToString();
        private string _Part = string.Empty;

        public void GetSelectedKeys(out string sendStt, out string part)
        {
            sendStt = _SendStt;
            part = _Part;
        }

        public void GoToPart(int part)
        {
            _Part = ((ZvitInterface.ZFormPart)part).ToString();
        }

        public void GoToNav(string sendStt)
        {
            _SendStt = sendStt;
        }

        public void RefreshView()
        {
        }
    }
}
