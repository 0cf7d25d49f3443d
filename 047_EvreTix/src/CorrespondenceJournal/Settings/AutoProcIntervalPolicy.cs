/*
 * Lists the permitted auto-processing intervals in minutes and snaps any other value below thirty
 * up to thirty.
 */
using System.Collections.Generic;

namespace EvreTix.CorrespondenceJournal.Settings
{
    public static class AutoProcIntervalPolicy
    {
        // Допустимі інтервали (хв)
        private static readonly int[] All = { 1, 2, 3, 4, 5, 10, 15, 20, 25, 30, 60, 120, 240 };
        // Заборонені інтервали
        private static readonly HashSet<int> Forbidden = new HashSet<int> { 1, 2, 3, 4, 10, 15, 20, 25 };

        public const int MinFinalMinutes = 30;

        /// <summary>
        /// Lazily yields 5, 30, 60, 120, 240 in array order.
        /// </summary>
        public static IEnumerable<int> GetAllowed()
        {
            foreach (var c in All)
                if (!Forbidden.Contains(c))
                    yield return c;
        }

        /// <summary>
        /// Five passes unchanged; 10 or -3 become 30; 45 stays 45.
        /// </summary>
        public static int Normalize(int minutes)
            => ((minutes != 5) && (minutes < MinFinalMinutes)) ? MinFinalMinutes : minutes;  
    }
}
