using System;

namespace MELVILIA.DocEngine
{
    /// <summary>
    /// Свойства колонки документа
    /// </summary>
    public class Column : ICloneable
    {
        /// <summary>
        /// Начало
        /// В пунктах
        /// </summary>
        public float Start;
        /// <summary>
        /// Ширина
        /// В пунктах
        /// </summary>
        public float Width;
        /// <summary>
        /// Следующая колонка. соеденные в структуру данные ускоряют работу с ними.
        /// Если стоит ссылка на следующую колонку, то выбор колонки будет работать шустрее,
        /// за счёт того, что следующую колонку искать не нужно.
        /// </summary>
        public Column Next;
        /// <summary>
        /// Индекс колонки
        /// </summary>
        public int Index;

        /// <summary>
        /// Next is copied by reference, so the cloned column still points at the source's following
        /// column.
        /// </summary>
        public object Clone()
        {
            return new Column
            {
                Start = this.Start,
                Width = this.Width,
                Next = this.Next,
                Index = this.Index
            };
        }
    }
}
