using System;

namespace PayInterface.Envr
{
    /// <summary>
    /// Запис групи виплата
    /// </summary>
    [Serializable]
    public class VoGroup
    {
        private short num;
        /// <summary>
        /// Номер
        /// </summary>
        public short Num
        {
            get { return num; }
            private set { num = value; }
        }

        private string name;
        /// <summary>
        /// Назва
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private short vo_type;
        /// <summary>
        /// Тип виплати: НАРАХУВАННЯ = 1, УТРИМАННЯ = 2, ВИДАЧА = 3, НАРАХ/УТР = 4,
        /// ДОПОМОГА = 5, ЗАПОЗИЧЕННЯ = 6, ПОВЕРНЕННЯ ЗАПОЗИЧЕННЯ = 7,  ВІДШКОДУВАННЯ =8,
        /// ТИМЧАСОВА ДОПОМОГА (ЗАРПЛАТА) = 9, ТИМЧАСОВА ДОПОМОГА (стипендія)=10, 
        /// АВАНС =11,  ЛІКАРНЯНІ ЛИСТИ =12, ДОВІДКА ПРО ЛИСТИ =13, ДОПОМОГА= 14,
        /// ВІДШКОДУВАННЯ НЕЗ ТА ОПЛАТИ KYI= 15, НАРАХУВАННЯ НА Звіл. Мешканців =16, Утрим. індивід. передпл.=17
        /// </summary>
        public short Vo_type
        {
            get { return vo_type; }
            private set { vo_type = value; }
        }
        #region Constructors
        public VoGroup(short pnum, string pname, short pvo_type)
        {
            this.num = pnum;
            this.name = pname;
            this.vo_type = pvo_type;
        } 
        #endregion
    }
}
