// A stand-in for the DevExpress library (DevExpress.XtraEditors.Repository): only what the suite calls.
namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarView
    {
        Default,
        Classic,
        Vista,
        TouchUI
    }
}
