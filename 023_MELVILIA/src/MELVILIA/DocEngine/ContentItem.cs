using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using MELVILIA.Config;
using MELVILIA.Document.Data;

namespace MELVILIA.DocEngine
{
	[LightweightSerializable]
	public class ContentItem : IStylable, ICloneable
    {
        public virtual ContentItemType Type { get; set; }

        public virtual PositionType Positioning { get; set;}

        /// <summary>
        /// Setting null is allowed; other code then substitutes its own margins, as the comment
        /// below notes.
        /// </summary>
        public Shifts Margin
        {
            get { return _Margin; }
            // Если передать нуль (Margin = null), то настройщик вывода конвертера изменит
            // на свои нужды отступы
            set {  _Margin = value; }
        }

        public Shifts Padding { get { return _Padding; } }
        
        public Borders Borders { get { return _Borders; } }
		
		public BorderWidths BorderWidths { get { return _BorderWidths; } }

        /// <summary>
        /// Динамическая высота ячейки будет зависить от того, сколько занимает текст в ячейке.
        /// Если false - то высота ячейки должна быть статической
        /// </summary>
        public bool DynamicHeight = true;


        protected Shifts _Margin = new Shifts();
        protected Shifts _Padding = new Shifts();
        protected Borders _Borders = new Borders();
        protected BorderWidths _BorderWidths = new BorderWidths();

        /// <summary>
        /// Стиль добавлен специально как структура, которая не наследуется и не проверяется
        /// ни на что. Это скорее дополнительная структура, нежели часть DocEngine
        /// </summary>
        public Style Style { get; set; } = new Style();

		//--- Сериализуемые свойства ---
		
		/// <summary>
		/// Дочерние элементы
		/// </summary>
		public List<ContentItem> ChildItems;
		
		/// <summary>
		/// Ширина элемента задается автоматически при компоновке (форматировании)
		/// по правилу = максимум ширины дочерних элементов. 
		/// Если он задан в Left-Top свойствах, то принудительно используется это значение.
		/// </summary>
		public bool DynamicWidth;
		
		public float PosX;
		
		public float PosY;
		
		public float Width;
		
		public float Height;

		public bool Hidden;


		//--- Несериализуемые свойства ---
		/// <summary>
		/// Признак что элемент содержания
		/// </summary>
		public bool IsTocItem;
		/// <summary>
		/// Название поля в таблице (путь к полю в формуляре для SubForm)
		/// </summary>
		public string Bookmark;

        public ContentItem()
        {
        }
        
        /// <summary>
        /// Копия объекта
        /// </summary>
        /// <param name="src">исходный объект</param>
        public ContentItem(ContentItem src)
        {
            // Subclasses fix their own type and throw on assignment.
            if (GetType() == typeof(ContentItem)) this.Type = src.Type;
            this.Positioning = src.Positioning;
            if (src.ChildItems == null)
            {
                this.ChildItems = null;
            }
            else
            {
                this.ChildItems = new List<ContentItem>(src.ChildItems.Count);
                foreach(var ci in src.ChildItems)
                {
                    this.ChildItems.Add(ci.Clone() as ContentItem);
                }
            }
            this.DynamicHeight = src.DynamicHeight;
            this.DynamicWidth = src.DynamicWidth;
            this.PosX = src.PosX;
            this.PosY = src.PosY;
            this.Width = src.Width;
            this.Height = src.Height;
            _Margin = src._Margin == null ? null : src._Margin.Clone() as Shifts;
            _Padding = src._Padding == null ? null : src._Padding.Clone() as Shifts;
            _Borders = src._Borders == null ? null : src._Borders.Clone() as Borders;
            _BorderWidths = src._BorderWidths == null ? null : src._BorderWidths.Clone() as BorderWidths;
            this.Hidden = src.Hidden;
            this.IsTocItem = src.IsTocItem;
            this.Bookmark = src.Bookmark == null ? null : src.Bookmark.Clone() as string;
            this.Style = src.Style == null ? null : src.Style.Clone();
        }


        /// <summary>
        /// Рекурсивное строковое представление контента
        /// </summary>
        public override string ToString()
        {
            return _ToString(this);
        }

        /// <summary>
        /// Joins the text of all descendant words depth first, each word followed by a space; an
        /// item with no text gives an empty string.
        /// </summary>
        private string _ToString(ContentItem item)
        {
            StringBuilder sb = null;
            if (item.ChildItems != null)
            {
                foreach (var ci in item.ChildItems)
                {
                    if (sb == null)
                    {
                        sb = new StringBuilder();
                    }
                    sb.Append(_ToString(ci));
                }
            }
            if (item is TextItem ti && ti.Contents != null)
            {
                foreach (var w in ti.Contents)
                {
                    if(sb == null)
                    {
                        sb = new StringBuilder();
                    }
                    sb.Append(w.String);
                    sb.Append(' ');
                }
            }
            if (sb != null)
            {
                return sb.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Копия объекта
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            return new ContentItem(this);
        }
    }
}
