using System;

namespace PayInterface.Envr
{
    /// <summary>
    /// Вьюха для таблицы TABLE_ENTER_VO
    /// </summary>
    /// <remarks>
    /// Раздел / подраздел / Код сезонной уборки
    /// </remarks>
    [Serializable]
    public class TabEntrVo
    {
        /// <summary>
        /// Часть
        /// </summary>
        private int part;
        /// <summary>
        /// Подраздел 
        /// </summary>
        private int subpart;
        /// <summary>
        /// Код сезонной уборки
        /// </summary>
        private int cdvo;       
        /// <summary>
        /// Признак изменения строки
        /// </summary>
        private short ischange;       

        /// <summary>
        /// Часть
        /// </summary>
        public int Part { 
            get { return this.part; }
            private set { this.part = value; }
        }
        /// <summary>
        /// Подраздел 
        /// </summary>
        public int Subpart
        {
            get { return this.subpart; }
            private set { this.subpart = value; }
        }
        /// <summary>
        /// Код сезонной уборки
        /// </summary>
        public int CdVo
        {
            get { return this.cdvo; }
            private set { this.cdvo = value; }
        }
        /// <summary>
        /// Признак изменения строки
        /// </summary>
        public short Ischange
        {
            get { return this.ischange; }
            // Ischange is the only public setter, so the mark can be changed from outside while
            // Part, Subpart and CdVo stay fixed, except through SetVo.
            set { this.ischange = value; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="Part">Часть</param>
        /// <param name="Subpart">Подраздел</param>
        /// <param name="Cdvo">Код сезонной уборки</param>
        public TabEntrVo(int Part, int Subpart, int Cdvo)
        {
            this.part = Part;
            this.subpart = Subpart;
            this.cdvo = Cdvo;
            // A new row starts with Ischange 0. TabEntrList.SetDelVoInTE sets it to 3 to mark the
            // row for deletion.
            this.ischange = 0;
        }

        /// <summary>
        /// Установка кода уборки
        /// </summary>
        public void SetVo(int cdvo)
        {
            // Changing the code here can make the row match a different key in GetVoInTE and
            // SetDelVoInTE.
            this.cdvo = cdvo;
        }
    }
}
