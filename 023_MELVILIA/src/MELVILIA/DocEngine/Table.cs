using System;
using System.Collections.Generic;
using System.Linq;

namespace MELVILIA.DocEngine
{
    [LightweightSerializable]
    public class Table : ContentItem
    {
        /// <summary>
        /// Номер таблицы в документе
        /// </summary>
        public int TabNum;
        /// <summary>
        /// Начало строк для динамического добавления
        /// </summary>
        public int FirstDynRow;
        /// <summary>
        /// Количество строк, по которым производится динамика
        /// </summary>
        public int DynRowsCnt;
        /// <summary>
        /// Количество строк
        /// </summary>
        public int RowCount { get; set; }
        /// <summary>
        /// Количество столбцов
        /// </summary>
        public int ColCount { get; set; }
        /// <summary>
        /// Вертикальная таблица
        /// </summary>
        public int VrtTab;
        /// <summary>
        /// группирующее поле вертикальной таблицы
        /// </summary>
        public string VrtGrpField;
        public List<DataContext.DataContextItem> DataBindings = new List<DataContext.DataContextItem>();
        /// <summary>
        /// строка вертикальной таблицы, содержащая данные, выводимые в конце группы SToGF_
        /// </summary>
        public int VrtFooterRow = -1;
        /// <summary>
        /// строка вертикальной таблицы, содержащая данные, выводимые в начале группы SToGF_
        /// </summary>
        public int VrtHeaderRow = -1;

        /// <summary>
        /// повторяющийся заголовок таблицы.
        /// </summary>
        public int RepeatingHeaderRowStart = -1;

        /// <summary>
        /// количество строк повторяющианся загловка.
        /// </summary>
        public int RepeatingHeaderRowCount;
        public Table() { }

        public Table(Table src)
            : base(src)
        {
            TabNum = src.TabNum;
            FirstDynRow = src.FirstDynRow;
            DynRowsCnt = src.DynRowsCnt;
            RowCount = src.RowCount;
            ColCount = src.ColCount;
            if (src.DataBindings == null)
            {
                DataBindings = null;
            }
            else
            {
                DataBindings = new List<DataContext.DataContextItem>(src.DataBindings.Count);
                src.DataBindings.ForEach(i => DataBindings.Add(i.Clone() as DataContext.DataContextItem));
            }
            VrtTab = src.VrtTab;
            VrtFooterRow = src.VrtFooterRow;
            VrtHeaderRow = src.VrtHeaderRow;
            VrtGrpField = src.VrtGrpField;
            RepeatingHeaderRowStart = src.RepeatingHeaderRowStart;
            RepeatingHeaderRowCount = src.RepeatingHeaderRowCount;
        }
        public override object Clone()
        {
            return new Table(this);
        }
        public override ContentItemType Type
        {
            get
            {
                return ContentItemType.Table;
            }
            set
            {
                throw new InvalidOperationException();
            }
        }
    }
}
