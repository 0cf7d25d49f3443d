
namespace EvreTix.Spr.Persons
{
    /// <summary>
    /// Умови заміни реквізитів
    /// </summary>
    public class PersonsRelpaceInfo
    {
        /// <summary>
        /// Тип вибору реквізитів
        /// </summary>
        public CheckSelectedType SelectType { get; set; }

        /// <summary>
        /// Реквізит ВОФЕ
        /// </summary>
        public int? WOFEE { get; set; }

        /// <summary>
        /// Реквізит Трудова книжка
        /// </summary>
        public int? WORKBOOK { get; set; }

        /// <summary>
        /// Посада
        /// </summary>
        public int? SPFU { get; set; }

        /// <summary>
        /// Спеціальність
        /// </summary>
        public int? SPD { get; set; }

        /// <summary>
        /// Невикористовувати в друку
        /// </summary>
        public int? NOTUSED { get; set; }

        /// <summary>
        /// Відповідає на реєстрацію?
        /// </summary>
        public int? NRC { get; set; }

        /// <summary>
        /// Підробзділ
        /// </summary>
        public int? DEPID { get; set; }

        /// <summary>
        /// З дати
        /// </summary>
        public System.DateTime? DATEADD { get; set; }

        /// <summary>
        /// По дату
        /// </summary>
        public System.DateTime? DATEEND { get; set; }
    }
}
