using System;
using MELVILIA.Document.MetaInfo;

namespace MELVILIA.Document.Script.VB
{
    /// <summary>
	/// Класс установления соответствия данному полю записи таблицы.
	/// </summary>
	[Serializable]
    public class ZField
    {
		#region Коллекции старого и нового ядра
		/// <summary>
		/// Оболочка под множество записей таблицы в старом ядре.
		/// </summary>
		private ZDataset _Dataset;
		/// <summary>
		/// Метаданные поля.
		/// </summary>
		private MELVILIA.Document.MetaInfo.PropertyInfo _PropInfo;
		#endregion
		#region в старом ядре
		/// <summary>
		/// Множество запись таблицы в старом ядре.
		/// </summary>
		private ZFields _Fields;
		/// <summary>
		/// Индес записи таблицы в старом ядре множества записей таблицы в старом ядре.
		/// </summary>
		private int _FldIndex;
		#endregion

		/// <summary>
		/// Конструктор - установка.
		/// </summary>
		/// <param name="ds">Множество записей таблицы в старом ядре.</param>
		/// <param name="flds">Запись таблицы в старом ядре множества записей таблицы в старом ядре.</param>
		/// <param name="prop">Метаданные поля, вызвавшего скрипт.</param>
		/// <param name="idx">Индес записи таблицы в старом ядре множества записей таблицы в старом ядре.</param>
		public ZField(ZDataset ds, ZFields flds, PropertyInfo prop, int idx)
		{
			_Dataset = ds;
			_PropInfo = prop;
			_Fields = flds;
			_FldIndex = idx;
		}

		/// <summary>
		/// Получить множество реквизитов таблицы по записи множества реквизитов.
		/// </summary>
		/// <returns>Множество реквизитов.</returns>
		public ZFields get_Parent()
		{
			return _Fields;
		}

		/// <summary>
		/// Установить множество реквизитов таблицы по записи множества реквизитов.
		/// </summary>
		/// <returns>p Множество реквизитов.</returns>
		public void put_Parent(ZFields p)
		{
			_Fields = p;
		}

		/// <summary>
		/// Не реализуется, используется только в SetValue(Object Value)
		/// </summary>
		public long get_GetlpDataSet()
		{
			throw new Exception("ZField.cs, get_GetlpDataSet()");
		}

		/// <summary>
		/// Не реализуется, не используется
		/// </summary>
		public void put_lpName(string p)
		{
			throw new Exception("ZField.cs, put_lpName()");
		}

		/// <summary>
		/// Не реализуется, не используется
		/// </summary>
		public void put_lpNumber(int p)
		{
			throw new Exception("ZField.cs, put_lpNumber()");
		}

		/// <summary>
		/// Получить номер реквизита
		/// </summary>
		public int get_Number()
		{
			return _FldIndex;
		}

		/// <summary>
		/// Получить имя поля
		/// </summary>
		public string get_Name()
		{
			return _PropInfo.Name;
		}

		/// <summary>
		/// Получить описание реквизита
		/// </summary>
		public string get_Description()
		{
			return _PropInfo.Description;
		}

		/// <summary>
		/// Не реализуется, не используется
		/// </summary>
		public int get_ActualSize()
		{
			return 0;
		}

		/// <summary>
		/// Не реализуется, не используется
		/// </summary>
		public int get_DefinedSize()
		{
			return 0;
		}

		/// <summary>
		/// Возвращает тип поля
		/// </summary>
		public int get_Type()
		{
			return (int)(_PropInfo.Type);
		}

		/// <summary>
		/// Не реализуется, не используется
		/// </summary>
		public int get_Precision()
		{
			return 0;
		}

		/// <summary>
		/// Не реализуется, не используется
		/// </summary>
		public int get_NumericScale()
		{
			return 0;
		}

		/// <summary>
		/// Получить значение атрибута записи по имени
		/// </summary>
		public object get_Value()
		{
			// `this == null` is never true in C#; only a missing dataset gives null.
			if (this == null || _Dataset == null)
			{
				return null;
			}
			return _Dataset.get_FldVal(_PropInfo.Name);
		}

		/// <summary>
		/// Установить значение атрибута записи по имени
		/// </summary>
		public void put_Value(object p)
		{
			// Unlike get_Value, this has no null check on _Dataset.
			_Dataset.put_FldVal(_PropInfo.Name, p);
		}

		/// <summary>
		/// Не реализуется, используется только в конструкторе.
		/// </summary>
		public void SetlpDataSet(int Value, int lpFieldList)
		{
			throw new Exception("ZField.cs, SetlpDataSet()");
		}
    }
}
