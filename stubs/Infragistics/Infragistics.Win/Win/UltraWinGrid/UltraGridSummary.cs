// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridSummary): only the members the project calls.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A summary of a band as the forms hold it (the summaries' Add gives one): its text's format.</summary>
    public class UltraGridSummary : KeyedSubObjectBase
    {
        public string DisplayFormat { get; set; } = "{0}";
    }
}
