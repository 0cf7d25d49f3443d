using System;

namespace PayInterface.Envr
{
    /// <summary>
    /// Элемент с данными одной проводки
    /// </summary>
    [Serializable]
    public class PostingItem
    {
        /// <summary>
        /// Код проводки
        /// </summary>
        private int code;
        /// <summary>
        /// Номер проводки
        /// </summary>
        private int num;
        /// <summary>
        /// Код счета дебета
        /// </summary>
        private int debet;
        /// <summary>
        /// Имя счета дебета
        /// </summary>
        private string debetName;
        /// <summary>
        /// Код счета кредита
        /// </summary>
        private int kredit;
        /// <summary>
        /// Имя счета кредита
        /// </summary>
        private string kreditName;
        /// <summary>
        /// Описание проводки
        /// </summary>
        private string name;
        /// <summary>
        /// Тип проводки
        /// </summary>
        private POSTING_TYPE post_type;
        /// <summary>
        /// Тип суммы 
        /// </summary>
        private double post_sum;
        /// <summary>
        /// Подразделение
        /// </summary>
        private short post_subdiv;
        /// <summary>
        /// Признак бал. / внебал.
        /// </summary>
        private POSTING_SUM post_calc;

        /// <summary>
        /// Код проводки
        /// </summary>
        public int Code
        {
            // Code has a public setter, but the item is stored in PostingList under the code it
            // had when added. Changing Code afterwards does not move the dictionary key.
            get { return this.code; }
            set { this.code = value; }
        }
        /// <summary>
        /// Номер проводки
        /// </summary>
        public int Num
        {
            get { return this.num; }
            private set { this.num = value; }
        }
        /// <summary>
        /// Код счета дебета
        /// </summary>
        public int Debet
        {
            get { return this.debet; }
            private set { this.debet = value; }
        }
        /// <summary>
        /// Имя счета дебета
        /// </summary>
        public string DebetName
        {
            get { return this.debetName; }
            set { this.debetName = value; }
        }
        /// <summary>
        /// Код счета кредита
        /// </summary>
        public int Kredit
        {
            get { return this.kredit; }
            private set { this.kredit = value; }
        }
        /// <summary>
        /// Имя счета кредита
        /// </summary>
        public string KreditName
        {
            get { return this.kreditName; }
            set { this.kreditName = value; }
        }

        /// <summary>
        /// Описание проводки
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        /// <summary>
        /// Тип проводки
        /// </summary>
        public POSTING_TYPE Post_type
        {
            get { return this.post_type; }
            set { this.post_type = value; }
        }
        /// <summary>
        /// Тип суммы 
        /// </summary>
        public double Post_sum
        {
            // Post_sum can only be set through the constructor.
            get { return this.post_sum; }
            private set { this.post_sum = value; }
        }

        /// <summary>
        /// Подразделение
        /// </summary>
        public short Post_subdiv
        {
            get { return this.post_subdiv; }
            set { this.post_subdiv = value; }
        }
        /// <summary>
        /// Признак бал. / внебал.
        /// </summary>
        public POSTING_SUM Post_calc
        {
            get { return this.post_calc; }
            set { this.post_calc = value; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="pcode">Код проводки</param>
        /// <param name="pnum">Номер проводки</param>
        /// <param name="pdebet">Код счета дебета</param>
        /// <param name="pdebetName">Имя счета дебета</param>
        /// <param name="pkredit">Код счета кредита</param>
        /// <param name="pkreditName">Имя счета кредита</param>
        /// <param name="pname">Описание проводки</param>
        /// <param name="ppost_type">Тип проводки</param>
        /// <param name="ppost_sum">Тип суммы</param>
        /// <param name="ppost_subdiv">Подразделение</param>
        /// <param name="ppost_calc">Признак бал. / внебал.</param>
        public PostingItem(int pcode, int pnum, int pdebet, string pdebetName, int pkredit, string pkreditName, string pname,
            short ppost_type, double ppost_sum, short ppost_subdiv, short ppost_calc)
        {
            this.code = pcode;
            this.num = pnum;
            this.debet = pdebet;
            // Names are stored as given, and null is allowed. CreateItem(row) passes an empty
            // string for DBNull columns.
            this.debetName = pdebetName;
            this.kredit = pkredit;
            this.kreditName = pkreditName;
            this.name = pname;
            // A type outside the range STANDART to MORE_DAYS, ends included, is replaced by
            // STANDART, so Post_type always holds a value within that range.
            this.post_type = (POSTING_TYPE)(ppost_type < (short)POSTING_TYPE.STANDART || ppost_type > (short)POSTING_TYPE.MORE_DAYS ?
                (short)POSTING_TYPE.STANDART : ppost_type);
            this.post_sum = ppost_sum;
            this.post_subdiv = ppost_subdiv;
            // Only ABS_SUM is kept as it is. Every other input, zero included, becomes
            // CALC_SUM, so Post_calc holds one of those two values.
            this.post_calc = (POSTING_SUM)(ppost_calc == (short)POSTING_SUM.ABS_SUM ? (short)POSTING_SUM.ABS_SUM : (short)POSTING_SUM.CALC_SUM);
        }
    
        /// <summary>
        /// A posting template's type (ZRPHBPOSTING.POST_TYPE) as the calculation scripts add one (AddPostingHB): the
        /// next free number, none stored.
        /// </summary>
        public enum POST_TYPE_CODE
        {
            HOZR
        }

        /// <summary>
        /// A posting template's group (ZRPHBPOSTING.POST_SUBDIV) as the calculation scripts add one: the next free number.
        /// </summary>
        public enum GROUP_TYPE_CODE
        {
            DF
        }
    }
}
