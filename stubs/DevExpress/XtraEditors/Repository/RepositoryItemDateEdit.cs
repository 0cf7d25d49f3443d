// A stand-in for the DevExpress library (DevExpress.XtraEditors.Repository): only what the suite calls.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of a date editor.</summary>
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();

        public CalendarView CalendarView { get; set; }

        public DefaultBoolean VistaDisplayMode { get; set; }
    }
}
