using System;

namespace ZvitDocFlowInterface.Rst
{
    [Serializable]
    public class DFRstSummaries
    {
        public int Count;
        public double DocSum;
        public double DocSumWithoutPdv;
        public double DocSumPdv;

        /// <summary>
        /// Обнуляет "выводимые итоги" в _resSummaries и _initialSummaries
        /// </summary>
        public void Clear()
        {
            DocSum = DocSumPdv = DocSumWithoutPdv = Count = 0;
        }
    }
}
