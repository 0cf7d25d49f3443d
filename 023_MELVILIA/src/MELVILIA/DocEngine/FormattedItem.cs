using System.Collections.Generic;

namespace MELVILIA.DocEngine
{
    /// <see cref="FormattedItem"/>
    /// <summary>
    /// Элемент с сформатированным контентом
    /// </summary>
    // @{DocEngine.Architecture.FormatRender/Форматирование.png}
    public class FormattedItem : RenderedItem
    {
        /// <summary>
        /// Первый ряд для многострочного шаблона
        /// </summary>
        public float FirstLineHeight;
        /// <summary>
        /// Высота последней строки группы с учётом междустрочного интервала
        /// (если групп формата FormatItemContainer) 
        /// Если групп по ширине, то высота последней группы с учётом shift-ов
        /// </summary>
        public float LastLineHeight;

        /// <summary>
        /// Положение последней строки. Если текстовый контейнер по горизонтали, тo это положение всё равно считается
        /// по вертикали
        /// </summary>
        public float LastLinePosY;

        public float LastLinePosX;

        public float AlignedLastLinePosY;

        /// <summary>
        /// Максимальное снижение строки относительно левого края для построения нижнего
        /// края шаблона
        /// </summary>
        public float MaxCellDescent;

        public List<Word> Contents;

        /// <summary>
        /// Многострочный текст или нет
        /// </summary>
        public bool Multiline;

        public float FirstLinePosX;
		public float FirstLinePosY;
		
        /// <summary>
        /// Максимальная координата по X
        /// </summary>
        public float MaxPosX;

        public float RowLeft;
        #region Свойства, влияющие на форматирование шаблона

        /// <summary>
        /// Контекст форматирования
        /// </summary>
        public FormattedValuesProviderBase Context;
        
        #endregion

        /// <summary>
        /// Ряд текста
        /// </summary>
        /// <remarks>Используется шаблоном таблицы, если нужно удалит её из таблицы</remarks>
        public int RowIndex { get { return Context.RowIndex; } }

        /// <summary>
        /// Стиль текста - действует в любых случаях. Имеет приоритет выше
        /// чем Data
        /// </summary>
        public Style Style;

        /// <summary>
        /// Keeps the given word list by reference; it is not copied.
        /// </summary>
        public FormattedItem(RenderedItem parent, TextItem ti, int positionInParentCollection, List<Word> contents):
            base(parent, positionInParentCollection, ti)
        {
            this.Contents = contents;
        }
        
    }
}
