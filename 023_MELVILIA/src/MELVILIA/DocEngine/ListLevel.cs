using System;


namespace MELVILIA.DocEngine
{
    public class ListLevel
    {
        public LevelNumberType Numbering;

        public ListNumberTemplate LevelTemplate;

        public int StartValue
        {
            get
            {
                return this._StartValue;
            }
            // Setting the start also resets the running counter, so nested-list numbering restarts
            // from it.
            set
            {
                _StartValue = value;
                this.CurNum = value;
            }
        }
        /// <summary>
        /// Небольшой хак - для обработки вложенных списков используется переменная
        /// через которую не идут циклические списки
        /// </summary>
        public int CurNum = 1;

        private int _StartValue = 1;

        public BRATAVEX.RtfToHtml.Converter.FmtProps Props;

        /// <summary>
        /// Если не null то данный уровень переинициализирован
        /// </summary>
        public ListLevel Override;

        public int ListId;
        public BRATAVEX.RtfToHtml.RtfCharProps Char;
    }
}
