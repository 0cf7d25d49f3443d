using System;

namespace EvreTix.Doc
{
    /// <summary>
    /// The export of the trial budget's funds (the five-period view's tools exportKoshtDKU and exportZKoshtDKU). No file
    /// shows its format or where its sums come from, so it is not done.
    /// </summary>
    public class ExportTrialBudget
    {
        private readonly DateTime _PerDate;

        public ExportTrialBudget(DateTime perDate)
        {
            _PerDate = perDate;
        }

        public void Export()
        {
            throw new NotImplementedException();
        }

        public void ExportZ()
        {
            throw new NotImplementedException();
        }
    }
}
