using System;
using EvreTix;
using ZvitInterface;

namespace ZvitPlusGUI.Doc
{
    /// <summary>
    /// The base of the period view UCGalsaRixByPer: its owner's state filter; the controls, the period combos,
    /// the owner and the grid's handlers are the five-period view's base GalsaRixPlus5.
    /// </summary>
    public class GalsaRixPlus : EvreTix.galsarix.GalsaRixPlus5
    {
        /// <summary>The period and year combos of the tool strip (the base's), filled by the view.</summary>
        protected PerCombo PerCombos => _PerCombos;
        /// <summary>The owner's choice of the documents' state.</summary>
        protected DocSttFilterVal CurSttFltr = DocSttFilterVal.DocAll;
    }
}
