using System;
using MELVILIA.Document.MetaInfo;

namespace MELVILIA.Document.Script.VB
{
	/// <summary>
	/// Класс установления соответствия полям таблицы.
	/// </summary>
	[Serializable]
	public class ZFields
    {
		/// <summary>
		/// Множество запись таблицы в старом ядре.
		/// </summary>
		private ZDataset _Dataset;

		/// <summary>
		/// Конструктор - установка.
		/// </summary>
		/// <param name="ds">Множество записи таблицы в старом ядре.</param>
		public ZFields(ZDataset ds)
		{
			_Dataset = ds;
		}

		/// <summary>
		/// Получить множество записей таблицы в старом ядре.
		/// </summary>
		public ZDataset get_Parent()
		{
			return _Dataset;
		}

		/// <summary>
		/// Установить множество записей таблицы в старом ядре.
		/// </summary>
		/// <param name="p">Множество записей таблицы в старом ядре.</param>
		public void put_Parent(ZDataset p)
		{
			_Dataset = p;
		}

		/// <summary>
		/// Не реализуется, внутренний метод.
		/// </summary>
		public long get_GetlpDataSet()
		{
			throw new Exception("ZFields.cs, get_GetlpDataSet()");
		}

		/// <summary>
		/// Получить кол-во полей записи таблицы.
		/// </summary>
		public int get_Count()
		{
			return _Dataset.get_FieldsCount();
		}

		/// <summary>
		/// Получить ZField - поле записи таблицы по индексу.
		/// </summary>
		/// <param name="Index">Индекс поля записи таблицы.</param>
		/// <returns>ZField - поле записи таблицы.</returns>
		public ZField get_Value(int Index)
		{
			// No range check: an out-of-range Index goes straight to get_FieldProp.
			return new ZField(_Dataset, this, _Dataset.get_FieldProp(Index), Index);
		}
		
		/// <summary>
		/// Получить ZField - поле записи таблицы по имени или индексу.
		/// </summary>
		/// <param name="Index">Имя или индекс поля записи таблицы.</param>
		/// <returns>ZField - поле записи таблицы.</returns>
		public ZField get_Item(object Index)
		{
			if (_Dataset == null)
			{
				return null;
			}
			int idx;
			PropertyInfo pInfo;
			// Anything whose text parses as an integer is taken as an index, so a field named "5"
			// cannot be reached by name. A null Index throws.
			if (int.TryParse(Index.ToString(), out idx))
			{
				return new ZField(_Dataset, this, _Dataset.get_FieldProp(idx), idx);
			}
			else if (_Dataset.FieldIndex(Index.ToString(), out idx, out pInfo))
			{
				return new ZField(_Dataset, this, pInfo, idx);
			}
			return null;
		}

		/// <summary>
		/// Не реализуется, внутренний метод.
		/// </summary>
		public void SetlpDataSet(long Value, long lpFieldList)
		{
			throw new Exception("ZFields.cs, SetlpDataSet()");
		}

		/// <summary>
		/// Добавить поле в множество полей записи таблицы в старом ядре.
		/// </summary>
		/// <param name="fieldName">Имя поля</param>
		/// <param name="fieldType">Тип поля</param>
		public void AddField(string fieldName, Type fieldType)
		{
			int idx;
			PropertyInfo pInfo;
			// Adding a field that already exists does nothing.
			if (!_Dataset.FieldIndex(fieldName, out idx, out pInfo))
			{
				_Dataset.GetDataSet().AddField(fieldName, fieldType);
			}
		}

		/// <summary>
		/// Добавить поле в множество полей записи таблицы в старом ядре.
		/// </summary>
		/// <param name="fieldName">Имя поля</param>
		/// <param name="fieldType">Тип поля</param>
		public void AddFieldEx(string fieldName, short fieldType)
		{
			int idx;
			PropertyInfo pInfo;
			if (!_Dataset.FieldIndex(fieldName, out idx, out pInfo))
			{
				_Dataset.GetDataSet().AddFieldEx(fieldName, fieldType);
			}
		}
    }
}
