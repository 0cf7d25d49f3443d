/*
 * Declares a sheet-based wizard's contracts: a provider creates each sheet from the instance and
 * the previous sheet, and sheets move next or back and activate in a parent form.
 */
namespace EvreTix.Org.Wizard
{
    public delegate void BackRecordChangedHandler(object sender, string fileName);

    public enum EMainSheetBt
    {
        NextButton,
        PreviousButton,
        CancelButton,
        HelpButton
    }

    public interface ISheetSink
    {
        void NextSheet();
        void PreviousSheet();
        void Activate(FormSheetMain parent_form);
    }

    public interface ISheetSinkProvider
    {
        ISheetSink CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet);
        ISheetSink PreviousSheet { get; }
        void ReleaseResource();
    }

    public delegate void SetTextHandler(string text);
}
