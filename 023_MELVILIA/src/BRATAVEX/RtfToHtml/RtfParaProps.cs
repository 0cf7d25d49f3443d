using System.Linq;

namespace BRATAVEX.RtfToHtml
{
    /// <summary>
    /// Параметры форматирования абзаца
    /// </summary>
    /// <remarks>Объект поделит между атрибутами абзаца, символов и таблиц</remarks>
    public class RtfParaProps
    {
        /// <summary>
        /// Отступы
        /// </summary>
        public int Left;
        /// <summary>
        /// Отступы
        /// </summary>
        public int Right;
        /// <summary>
        /// Отступы первой строки
        /// </summary>
        public int First;
        /// <summary>
        /// Выравнивание
        /// </summary>
        public RtfJust Just;
        /// <summary>
        /// Включен в таблицу
        /// </summary>
        public bool Intbl;
        public int BackColorNum;
        /// <summary>
        /// Ссылка на ктлиент определённого списка
        /// </summary>
        public int ListOverride = -1;
        /// <summary>
        /// Уровень устанавливается конкретная нумерация
        /// </summary>
        public int ListLvl;
        public bool SpacingIsMult;

        /// <summary>
        /// Расстояние между симметричными абзацами
        /// </summary>
        public int Before;
        public int After;

        /// <summary>
        /// Сброс
        /// </summary>
        public void Reset()
        {
            Left = 0;
            Right = 0;
            First = 0;
            Just = RtfJust.justL;
            Intbl = false;
            BackColorNum = 0;
            ListLvl = 0;
            ListOverride = -1;
            SpacingIsMult = false;
            Before = 0;
            After = 0;
        }

        /// <summary>
        /// A shallow field copy; all fields are value types, so the clone shares nothing with the
        /// source.
        /// </summary>
        public RtfParaProps Clone()
        {
            return new RtfParaProps
            {
                Left = this.Left,
                Right = this.Right,
                First = this.First,
                Just = this.Just,
                Intbl = this.Intbl,
                BackColorNum = this.BackColorNum,
                ListLvl = this.ListLvl,
                ListOverride = this.ListOverride,
                SpacingIsMult = this.SpacingIsMult,
                Before = this.Before,
                After = this.After
            };
        }
    }
}
