/*
 * Describes one table cell as a content item: its row and column, its span (1 by 1 unless
 * changed), and whether another cell overrides it. Clone works through the copy constructor, so
 * any new field must be copied there or it is lost on cloning.
 */
using System;

namespace MELVILIA.DocEngine
{
    [LightweightSerializable]
    public class Cell : ContentItem, ICloneable
    {
        /// <summary>
        /// Замещающая ячейка (при наличии таковой ячейка не выводится)
        /// </summary>
        public Cell OverriddenBy;
        public bool Overridden;
        /// <summary>
        /// Строка, к которой относится ячейка
        /// </summary>
        public int IRow {get; set;}
        /// <summary>
        /// Столбец, к которому относится ячейка
        /// </summary>
        public int ICol { get; set; }
        /// <summary>
        /// Закрывающий тег 'ячейка'
        /// </summary>
        public bool Closed { get; set; }

        /// <summary>
        /// Spans start at 1, so a cell that is not merged covers only its own row and column.
        /// </summary>
        public int ColSpan = 1;
        public int RowSpan = 1;

        [Obsolete]
        public Cell() { }

        public Cell(int iRow, int iCol)
        {
            IRow = iRow;
            ICol = iCol;
        }
        public Cell(Cell src):base(src)
        {
            IRow = src.IRow;
            ICol = src.ICol;
            Closed = src.Closed;

            ColSpan = src.ColSpan;
            RowSpan = src.RowSpan;
            // This copies the reference, so the clone and the source share the same overriding
            // cell.
            OverriddenBy = src.OverriddenBy;
            Overridden = src.Overridden;
        }
        /// <summary>
        /// A cell always reports relative positioning, and assignments are silently ignored.
        /// </summary>
        public override MELVILIA.DocEngine.PositionType Positioning
        {
            get
            {
                return PositionType.Relative;
            }
            set
            {
            }
        }
        public override ContentItemType Type
        {
            get
            {
                return ContentItemType.Cell;
            }
            set 
            {
                // The type is fixed to Cell, so any attempt to change it throws.
                throw new InvalidOperationException();
            }
        }
        public override object Clone()
        {
            return new Cell(this);
        }
    }
}
