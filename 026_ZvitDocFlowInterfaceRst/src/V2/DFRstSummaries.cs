using System;

namespace ZvitDocFlowInterface.Rst.V2
{
    [Serializable]
    public class DFRstSummaries
    {
        public int Count;
        public double DocSum;
        public double DocSumWithoutPdv;
        public double DocSumPdv;
        public double DocSum20Perecent;
        public double DocSum7Perecent;
        public double DocSum14Perecent;
        //Количество без НДС c ознакой 901 
        public double DocSumCode901;
        //Количество без НДС c ознакой 902 
        public double DocSumCode902;
        //Количество без НДС c ознакой 903
        public double DocSumCode903;
        //Сумма НДС(7 % и 9,09 %)
        public double DocSumPDV7Perecent;
        //Сумма НДС (14 % и 15,62 %)
        public double DocSumPDV14Perecent;
        //Сумма НДС( 20 % и 16,67 %)
        public double DocSumPDV20Perecent  ;

       //Итого за сумму частичной оплаты по документу:
        public double DocSumPartPay;
        /// <summary>
        /// сума акцизного податку чеків (the PRRO register's CHECKEXCISE_SUM)
        /// </summary>
        public double DocSumExcise;
        /// <summary>
        /// сума питного спирту
        /// </summary>
        public double AmountL;
        /// <summary>
        /// сумна сирца and sumtehn
        /// </summary>
        public double AmountKG;
        /// <summary>
        /// сумма акцизного сбора
        /// </summary>
        public double ExciseTax;
        /// <summary>
        /// АГІДРАТ СПИРТ
        /// </summary>
        public double AhydrSpiritusAmount;
        /// <summary>
        /// Сумма с Акцизом
        /// </summary>
        public double AmountAll;
        /// <summary>
        /// всего без акциза
        /// </summary>
        public double UncondAmount;

        /// <summary>
        /// всего приход
        /// </summary>
        public double FactDelivered;




        /// <summary>
        /// Обнуляет "выводимые итоги" в _resSummaries и _initialSummaries
        /// </summary>
        public void Clear()
        {
            DocSum = DocSumPdv = DocSumWithoutPdv = DocSumPartPay = DocSumExcise = Count = 0;
            ExciseTax = AhydrSpiritusAmount = AmountAll = UncondAmount = FactDelivered = 0;
        }
    }
}
