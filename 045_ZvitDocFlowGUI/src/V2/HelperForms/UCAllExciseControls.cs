using ZvitInterface.RstCommon;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    /// <summary>
    /// The excise registers' filter panel: the date panel UCAllControlsMin (whose designer names it UCAllExciseControls)
    /// for the register's type.
    /// </summary>
    public class UCAllExciseControls : UCAllControlsMin, IRstFilterView
    {
        private readonly GalsaRixTypes _RstType;

        public UCAllExciseControls(GalsaRixTypes rstType)
        {
            _RstType = rstType;
        }

        GalsaRixTypes IRstFilterView.RstType
        {
            get { return _RstType; }
        }
    }
}
