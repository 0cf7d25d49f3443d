using System;

namespace MELVILIA.Document.Script.VB
{
    /// <summary>
	/// Класс установления соответствия свойству реквизита.
	/// </summary>
	[Serializable]
	public class ZValue
    {
		/// <summary>
		/// Значение.
		/// </summary>
		private readonly object prValue;
		/// <summary>
		/// Конструктор - установка значения.
		/// </summary>
		/// <param name="value">Значение.</param>
		public ZValue(object value)
		{
			// The value is fixed at construction and get_Value only returns it.
			prValue = value;
		}
		/// <summary>
		/// Значение атрибута из записи данных в массиве ссылок на множество записей данных старого ядра.
		/// </summary>
		/// <returns>Значение.</returns>
		public object get_Value()
		{
			return prValue;
		}
    }
}
