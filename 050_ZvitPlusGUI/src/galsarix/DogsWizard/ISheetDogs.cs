namespace ZvitPlusGUI.galsarix.DogsWizard
{
    /// <summary>
    /// A sheet of the agreements wizard (FormSheetMain): the form's Next and Back buttons call it, and Activate shows it
    /// in the form in place of the sheet shown before (as EvreTix.Org.Wizard.ISheetSink does for the organisation wizard).
    /// </summary>
    public interface ISheetDogs
    {
        void NextSheet();
        void PreviousSheet();
        void Activate(FormSheetMain parent_form);
    }
}
