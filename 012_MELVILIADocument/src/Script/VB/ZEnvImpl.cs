using System;
using System.Collections.Generic;
using MELVILIA.Document.MetaInfo;
using ElreNor;

namespace MELVILIA.Document.Script.VB
{
    /// <summary>
	/// Реализация интерфейса окружения для VisualBasic-скриптов.
	/// </summary>
	internal partial class ZEnvImpl : IIndexedKeyValueDispatch
    {
		/// <summary>
		/// Множество пар: идентификатор - скрипт реквизита.
		/// </summary>
		private Dictionary<int, IFieldScript> _FieldsScriptList;
		/// <summary>
		/// ZDocument - обертка под ScriptKernel старого ядра документов.
		/// В скриптах можно использовать его интерфейс.
		/// </summary>
		private ZDocument _ZDoc;
		/// <summary>
		/// Операция, с целью выполнения которой вызывается скрипт поля.
		/// </summary>
		private FieldOperation _FieldOperation;
		
		/// <summary>
		/// Операция, с целью выполнения которой вызывается скрипт поля.
		/// </summary>
		public FieldOperation FieldOperation
		{
			// Read-only: the operation is fixed by the constructor and every script run in this
			// environment uses it.
			get { return _FieldOperation; }
		}
		/// <summary>
		/// Интерфейс к документу в формате старого ядра документов.
		/// </summary>
		public ZDocument ZDoc
		{
			get { return this._ZDoc; }
		}
		/// <summary>
		/// Интерфейс к документу в формате нового ядра документов.
		/// Преобразуется из старого формата.
		/// </summary>
		public VisualDocument VDoc
		{
			get
			{
				// The document is reached through the old-kernel wrapper; if the wrapped object is
				// not a VisualDocument, this property throws instead of returning null.
				VisualDocument doc = (_ZDoc.Doc as VisualDocument);
				if (doc == null)
				{
					throw new Exception("Не задана ссылка на объект документа");
				}
				return doc;
			}
		}
		/// <summary>
		/// Наименование реквизита документа, содержащего скрипт.
		/// </summary>
		private string _EditedFieldName;
		/// <summary>
		/// Наименование реквизита документа, содержащего скрипт.
		/// </summary>
		public string EditedFieldName
		{
			get { return _EditedFieldName; }
		}
		/// <summary>
		/// Конструктор, инициализирующий интерфейсы к документу с заданным именем.
		/// </summary>
		/// <param name="zDoc">Ссылка на документ в формате старого ядра.</param>
		/// <param name="fldOper">Задача, ради которой состоится обращение к скрипту.</param>
		public ZEnvImpl(ZDocument zDoc, FieldOperation fldOper)
		{
			// A null document is refused here, so every later use of _ZDoc can dereference it
			// without a check.
			if (zDoc == null)
			{
				throw new Exception("Не задана ссылка на объект документа");
			}
			_ZDoc = zDoc;
			_FieldOperation = fldOper;
			// Starts empty rather than null, so scripts that read EditedFieldName never get null
			// from the two-argument constructor.
			_EditedFieldName = string.Empty;
		}
		/// <summary>
		/// Конструктор, инициализирующий интерфейсы к документу с заданным именем
		/// и имя поля, скрипт которого вызывается.
		/// </summary>
		/// <param name="zDoc">Ссылка на документ в формате старого ядра.</param>
		/// <param name="fldOper">Задача, ради которой состоится обращение к скрипту.</param>
		/// <param name="editedFieldName">Имя поля, с которым связан скрипт.</param>
		public ZEnvImpl(ZDocument zDoc, FieldOperation fldOper, string editedFieldName)
			: this(zDoc, fldOper)
		{
			_EditedFieldName = editedFieldName;
		}
		/// <summary>
		/// Сформировать множество пар: имя-идентификатор.
		/// </summary>
		/// <param name="pInfoList">Область дефиниции имен.</param>
		/// <param name="tableName">Имя табличной части, заполняет множество имен реквизитов для скрипт-вызовов.</param>
		/// <param name="id">Текущий идентификатор</param>
		internal void InitNamesIdsCollection(PropertyInfo[] pInfoList, string tableName, ref int id)
		{
			// Recursive walk: properties with a nested PropertyTable are table parts and are
			// descended into with the table's own name, while leaf properties are registered under
			// tableName.
			foreach (PropertyInfo pInfo in pInfoList)
			{
				if (pInfo.PropertyTable == null || pInfo.PropertyTable.Length == 0)
				{
					bool needFlag = false;
					switch (this._FieldOperation)
					{
						case FieldOperation.calcField:
							needFlag = (!string.IsNullOrEmpty(pInfo.Evaluation));
							break;
						case FieldOperation.checkField:
							needFlag = (pInfo.CheckItems != null && pInfo.CheckItems.Count > 0);
							break;
						case FieldOperation.setDefField:
							needFlag = (!string.IsNullOrEmpty(pInfo.Default));
							break;
					}
					// Checkbox fields are registered for every operation except editField, even
					// when they carry no calc, check or default script.
					if (!needFlag && this._FieldOperation != FieldOperation.editField)
					{
						if (pInfo.IsCheckBoxType.HasValue)
						{
							if (pInfo.IsCheckBoxType.Value)
							{
								needFlag = true;
							}
						}
					}
					if (needFlag)
					{
						IFieldScript fldScript = new FieldScript(pInfo, tableName, this);
						// Ids are pre-incremented, so the first registered field gets id 1, and
						// numbering carries on across nested tables through the ref parameter.
						id++;
						try
						{
							// Any failure on Add is swallowed, so a field that cannot be added is
							// silently skipped.
							this._FieldsScriptList.Add(id, fldScript);
						}
						catch { }
					}
				}
				else
				{
					InitNamesIdsCollection(pInfo.PropertyTable, pInfo.Name, ref id);
				}
			}
		}
		#region IKeyValueDispatch Members
		/// <summary>
		/// Получить значение по заданному индексу.
		/// Заглушка.
		/// </summary>
		/// <param name="ItemId">Номер колонки (реквизита)</param>
		/// <param name="Index">Номер поля</param>
		/// <returns>Значение поля</returns>
		public object GetItemValueByIndex(int ItemId, int Index)
		{
			// Index-based access is not supported; scripts must go through GetItemId and
			// GetItemValue or SetItemValue.
			throw new NotImplementedException("Нет реализации по индексатору");
		}
		/// <summary>
		/// Установить значение по заданному индексу.
		/// Заглушка.
		/// </summary>
		/// <param name="ItemId">Номер колонки (реквизита)</param>
		/// <param name="Index">Номер поля</param>
		/// <param name="Value">Новое значение</param>
		public void SetItemValueByIndex(int ItemId, int Index, object Value)
		{
			throw new NotImplementedException("Нет реализации по индексатору");
		}
		/// <summary>
		/// Позиция табличной части.
		/// </summary>
		private int _TablePos;

		/// <summary>
		/// Позиция табличной части.
		/// </summary>
		public int TablePos
		{
			get { return _TablePos; }
			// Row index used when a new FieldScript is created in GetItemId; the run methods reset
			// it to 0 for the main table and to the row number for table parts.
			set { _TablePos = value; }
		}
		/// <summary>
		/// Получить идентификатор (индекс) свойства по заданному имени свойства
		/// </summary>
		/// <param name="Name">Имя свойства</param>
		/// <returns>Индекс свойства</returns>
		public int GetItemId(string Name)
		{
			// Lazy build for scripts that look up names before any Run method has filled the
			// dictionary.
			if (_FieldsScriptList == null)
			{
				// Инициализация множества имен реквизитов для скрипт-вызовов
				_FieldsScriptList = new Dictionary<int, IFieldScript>();
				int id = 0;
				InitNamesIdsCollection(this._ZDoc.Doc.Class.Properties, "MAIN", ref id);
			}
			// Первоначальный обход таблицы имен
			int maxIdx = 0;
			// Name matching ignores case. maxIdx ends as the last key enumerated, which with
			// sequential ids from 1 is the largest one.
			foreach (int idx in this._FieldsScriptList.Keys)
			{
				IFieldScript fldScript = _FieldsScriptList[idx];
				if (string.Compare(Name, fldScript.Name, true) == 0)
				{
					return idx;
				}
				maxIdx = idx;
			}
			// Последующий обход таблицы имен
			// создание новой записи
			IFieldScript _FieldScript = new FieldScript(Name, string.Empty, _TablePos, this);
			maxIdx++;
			_FieldsScriptList.Add(maxIdx, _FieldScript);
			return maxIdx;
		}
		/// <summary>
		/// Получить значение из документа по идентификатору
		/// </summary>
		/// <param name="ItemId">Индекс реквизита</param>
		/// <returns>Значение реквизита</returns>
		public object GetItemValue(int ItemId)
		{
			// An unknown id reads as null and a write to it is ignored, instead of throwing.
			if (this._FieldsScriptList.ContainsKey(ItemId))
			{
				return this._FieldsScriptList[ItemId].GetValue();
			}
			return null;
		}
		/// <summary>
		/// Установить значение реквизита в документе по идентификатору
		/// </summary>
		/// <param name="ItemId">Индекс реквизита</param>
		/// <param name="Value">Новое значение реквизита</param>
		public void SetItemValue(int ItemId, object Value)
		{
			if (this._FieldsScriptList.ContainsKey(ItemId))
			{
				this._FieldsScriptList[ItemId].SetValue(Value);
			}
		}
		/// <summary>
		/// Сбросить признак вычислений поля.
		/// </summary>
		public void ResetCalcState()
		{
			// Nothing to reset until the dictionary has been built.
			if (this._FieldsScriptList == null)
			{
				return;
			}
			foreach (int idx in this._FieldsScriptList.Keys)
			{
				this._FieldsScriptList[idx].ResetCalcState();
			}
		}
		/// <summary>
		/// Выполнение скрипта DocEdited при редактировании одного реквизита, уже определен.
		/// </summary>
		/// <param name="pInfo">Атрибут метаданных редактируемого реквизита</param>
		/// <param name="tableName">Имя таблицы</param>
		/// <param name="row">Ряд табличной части</param>
		public void RunInternalFldScript(PropertyInfo pInfo, string tableName, int row)
		{
			// Инициализация множества имен реквизитов для скрипт-вызовов
			if (_FieldsScriptList == null)
			{
				// Инициализация множества имен в конструкторе
				_FieldsScriptList = new Dictionary<int, IFieldScript>();
			}
			else
			{
				// Реинициализация множества имен
				_FieldsScriptList.Clear();
			}
			// The dictionary is rebuilt on every call, so ids from an earlier run are not valid
			// afterwards.
			int id = 0;
			// Установка соответствия имен редактируемых атрибутов идентификаторам
			InitNamesIdsCollection(this._ZDoc.Doc.Class.Properties, "MAIN", ref id);

			if (_FieldsScriptList.Count == 0)
			{
				return;
			}
			// Сначала проставим ряд всем реквизитам за исключением главного
			foreach (IFieldScript fldScript in _FieldsScriptList.Values)
			{
				// Table-part fields are pointed at the edited row before any script runs, so
				// cross-references inside the row read that row's values.
				if (fldScript.TableName != "MAIN")
				{
					fldScript.RowNum = row;
				}
			}
			// Инициализация позиции в множестве табличных частей
			// для выделяемого скрипта из главной таблицы
			_TablePos = row;
			// The edited field's own script runs first, then the main-table scripts, then its
			// table's scripts, so the dependents see the new value.
			foreach (IFieldScript fldScript in _FieldsScriptList.Values)
			{
				if (fldScript.Name == pInfo.Name)
				{
					fldScript.RunScript(this._FieldOperation);
					break;
				}
			}
			// Инициализация позиции в множестве табличных частей
			// для вызова скриптов из главной таблицы
			_TablePos = 0;
			// Прогон скриптов главной таблицы
			foreach (IFieldScript fldScript in GetFieldsScriptByTable("MAIN"))
			{
				fldScript.RunScript(this._FieldOperation);
			}
			// Прогон скриптов таблицы, к которой относится выделяемый скрипт
			if (tableName != "MAIN")
			{
				// Инициализация позиции в множестве табличных частей
				// для вызова скриптов из конкретной таблицы
				_TablePos = row;
				foreach (IFieldScript fldScript in GetFieldsScriptByTable(tableName))
				{
					fldScript.RunScript(this._FieldOperation);
				}
			}
		}
		/// <summary>
		/// Выполнения скриптов DocEdited, CalcField, CheckField
		/// </summary>
		public void RunFldScript()
		{
			// Реинициализация множества имен (в случае повторного чтения одного и того же документа в той же сессии скриптов)
			if (this._FieldsScriptList == null)
			{
				// The dictionary is rebuilt so a document read again in the same script session
				// does not keep stale entries.
				this._FieldsScriptList = new Dictionary<int, IFieldScript>();
			}
			else
			{
				this._FieldsScriptList.Clear();
			}
			// Инициализация множества имен
			int id = 0;
			InitNamesIdsCollection(this._ZDoc.Doc.Class.Properties, "MAIN", ref id);

			if (this._FieldsScriptList.Count == 0)
			{
				return;
			}
			// Список табличных частей для обхода
			List<string> tableList = new List<string>();
			// Инициализация позиции в множестве табличных частей для вызова скриптов из главной таблицы
			_TablePos = 0;
			// Установка позиции прохода по табличным частям
			// Установка позиции прохода по элементам главной таблицы - исключает номер строки RowNum таблички
			// Вычисление скриптов для главной таблицы
			foreach (IFieldScript fldScript in GetFieldsScriptByTable("MAIN"))
			{
				fldScript.RunScript(this._FieldOperation);
			}

			// MAIN is marked as done so the table loop below never runs it a second time.
			tableList.Add("MAIN");

			// Values are copied to an array because the loop body can add entries through
			// GetItemId, which would invalidate enumeration of the live collection.
			IFieldScript[] tables = new IFieldScript[this._FieldsScriptList.Values.Count];
			this._FieldsScriptList.Values.CopyTo(tables, 0);

			foreach (IFieldScript fldScript in tables)
			{
				// Each table part is processed once, by the first field of that table met;
				// tableList records the tables already done.
				if (!tableList.Contains(fldScript.TableName))
				{
					// Расчетные поля табличных частей
					for (int j = 0; j < VDoc.GetTable(fldScript.TableName).GetRowCount(); j++)
					{
						//Установка позиции прохода по элементам браузера
						List<IFieldScript> fsl = GetFieldsScriptByTable(fldScript.TableName);
						// Установим индекс таблицы для обрабатываемых скриптов
						foreach (IFieldScript f in fsl)
						{
							// Row, position, run, then reset, in that order for each row; the
							// reset clears the calculated state so the next row is evaluated again
							// instead of reusing this row's result.
							f.RowNum = j;
						}
						// Инициализация позиции в множестве табличных частей для вызова скриптов из конкретной таблицы
						_TablePos = j;
						// Вычисление и проверка
						foreach (IFieldScript f in fsl)
						{
							f.RunScript(this._FieldOperation);
						}
						foreach (IFieldScript f in fsl)
						{
							f.ResetCalcState();
						}
					}
					tableList.Add(fldScript.TableName);
				}
			}
		}
		/// <summary>
		/// Получить узлы табличной части множества узлов множества имен.
		/// </summary>
		/// <param name="tableName">Наименование табличной части</param>
		/// <returns>Список узлов табличной части</returns>
		public List<IFieldScript> GetFieldsScriptByTable(string tableName)
		{
			List<IFieldScript> result = new List<IFieldScript>();
			foreach (int id in this._FieldsScriptList.Keys)
			{
				IFieldScript fldScript = this._FieldsScriptList[id];
				// The table name comparison is case-sensitive, unlike the name lookup in
				// GetItemId.
				if (string.Compare(fldScript.TableName, tableName) == 0)
				{
					result.Add(fldScript);
				}
			}
			return result;
		}
		#endregion
	}
}
