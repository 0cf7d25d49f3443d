using System.Collections.Generic;

namespace EvreTix.Org
{
    /// <summary>
    /// The intervals, in minutes, at which received documents may be exported to PDF automatically (the
    /// organisation's PDF export parameters): the list the combo offers, and the value a typed number stands for.
    /// </summary>
    public static class PdfExportIntervalPolicy
    {
        public class Interval
        {
            public int Value;
            public string Text;
        }

        private static readonly int[] _Minutes = { 5, 10, 15, 30, 60, 120, 240, 480, 1440 };

        public static IEnumerable<Interval> GetAllowed()
        {
            foreach (int m in _Minutes)
                yield return new Interval { Value = m, Text = m < 60 ? m + " хв." : (m / 60) + " год." };
        }

        /// <summary>Zero or less stays as it is (no interval); any other value becomes the smallest allowed interval
        /// not below it, or the largest one.</summary>
        public static int Normalize(int minutes)
        {
            if (minutes <= 0)
                return minutes;
            foreach (int m in _Minutes)
                if (m >= minutes)
                    return m;
            return _Minutes[_Minutes.Length - 1];
        }
    }
}
