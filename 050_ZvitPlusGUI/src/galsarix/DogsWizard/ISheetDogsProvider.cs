using System.Collections.Generic;

namespace ZvitPlusGUI.galsarix.DogsWizard
{
    /// <summary>
    /// Makes a sheet of the agreements wizard: every sheet gets the one list of the form codes the wizard will create
    /// documents of, and the sheet before it, so the sheets form a backward chain that FormSheetMain releases.
    /// </summary>
    public interface ISheetDogsProvider
    {
        ISheetDogs CreateSheetSink(List<long> FormCodes, ISheetDogs prev_sheet);
        ISheetDogs PreviousSheet { get; }
        void ReleaseResource();
    }
}
