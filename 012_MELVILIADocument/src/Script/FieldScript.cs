using System;
using MELVILIA.Report.Info;
using ElreNor;
using MELVILIA.Document.Script.VB;
using MELVILIA.Document.MetaInfo;

using System.Windows.Forms;

namespace MELVILIA.Document.Script
{
	/// <summary>
	/// Класс, представляющий объект
	/// - Для доступа к полям из VBScript.
	/// - Для выполнения скриптов, учитывая текущую операцию и текущую ячейку(строку таблицы)
	/// </summary>
	class FieldScript : IFieldScript, ICloneable, IKeyValueDispatch
	{
		//Хранит один из вариантов кода
		VBScriptExecutor _FieldScriptExecutor;
		//Имя поля, к которому привязан этот объект
		string _FieldName;
		//Если поле - имя TableName
		//Если поле в таблице - имя таблицы TableName.FieldName
		string _TableName;

		//Если поле в таблице - номер строки(начиная с 0)
		//Если поле простое - 0
		int _RowNum;
		//Окружение
		ZEnvImpl _EnvImpl;
		//Свойства поля-приемника
		PropertyInfo _FieldPropInfo;
		//Для пересчета автоматических полей
		bool _Calculated;
		//Выполняется или нет скрипт в объекте fieldscript
		volatile bool IsExecuted;
		//Сюда можно сохранять любые объекты в скриптах
		object _InternalValue;

		FieldScript(ZEnvImpl envImpl)
		{
			_EnvImpl = envImpl;
		}

		//Имя может быть просто именем поля, либо составным aaa[bbb].ccc, tarifs.t1, tarifs[bbb].t2 
		public FieldScript(string fieldName, string tableName, ZEnvImpl envImpl)
			: this(envImpl)
		{
			//Подаётся нормализованное имя
			_FieldName = fieldName;
			_TableName = tableName;
		}

		//Поля таблиц с номером строки
		public FieldScript(string fieldName, string tableName, int rowNum, ZEnvImpl envImpl)
			: this(fieldName, tableName, envImpl)
		{
			//Подаётся нормализованное имя с префиксом
			//Номер строки с нуля
			_RowNum = rowNum;
		}

		public bool Calculated { get { return _Calculated; } }
		public void ResetCalcState()
		{
			_Calculated = false;
		}

		public FieldScript(PropertyInfo fieldPropInfo, string tableName, ZEnvImpl envImpl)
			: this(envImpl)
		{
			_FieldPropInfo = fieldPropInfo;
			_FieldName = fieldPropInfo.Name;
			_TableName = tableName;
		}

		public FieldScript(PropertyInfo fieldPropInfo, string tableName, int rowNum, ZEnvImpl envImpl)
			: this(fieldPropInfo, tableName, envImpl)
		{
			_RowNum = rowNum;
		}

		public PropertyInfo FieldPropInfo
		{
			get
			{
				InitTableName();
				// Lazy resolution: MAIN fields are looked up by plain name and forced to row 0,
				// while table fields are looked up as "Table.Field".
				if (_FieldPropInfo == null)
				{
					//Если был задан только _FieldName.

					if (this._TableName == "MAIN")
					{
						_FieldPropInfo = _EnvImpl.VDoc.GetPropertyInfoByName(_FieldName);
						_RowNum = 0;
					}
					else
						_FieldPropInfo = _EnvImpl.VDoc.GetPropertyInfo(_TableName + "." + _FieldName);
				}

				return _FieldPropInfo;
			}
		}
		private void InitTableName()
		{
			if (_EnvImpl == null)
				return;

			// When no table is given, a main-document field takes priority; otherwise the first
			// table that holds a column of this name is chosen.
			if (string.IsNullOrEmpty(_TableName))
			{
				//Некорректное имя таблицы. 
				//Возможно имя состоит только из имени основного поля, хотя такого быть не может!!!!
				if (_EnvImpl.VDoc.GetPropertyInfoByName(_FieldName) != null)
				{
					_TableName = "MAIN";
					_RowNum = 0;
					return;
				}

				//Возможно имя состоит только из имени поля таблицы. Это копия раннего кода.
				foreach (PropertyInfo tableProperty in _EnvImpl.VDoc.Class.Properties)
				{
					if (tableProperty.Type == TypeProperty.typeTable
						&& tableProperty.GetPropertyByName(_FieldName) != null)
					{
						// The row number is left as passed, so table fields must be built with the
						// correct row.
						_TableName = tableProperty.Name;

						//Отказ от переназначения _RowNum. Для табличных полей передавать номер строки!
						return;
					}

				}
			}
		}

		private void InitScript()
		{
			if (_FieldScriptExecutor == null)
				_FieldScriptExecutor = new VBScriptExecutor();

			// The object list is rebuilt on every run so that the executor always sees only this
			// instance's Env.
			_FieldScriptExecutor.ClearObjectList();
			_FieldScriptExecutor.AddObject("Env", _EnvImpl);
		}

		#region IFieldScript Members

		string IFieldScript.Name { get { return _FieldName; } set { _FieldName = value; } }
		string IFieldScript.TableName { get { return _TableName; } set { _TableName = value; } }
		int IFieldScript.RowNum { get { return _RowNum; } set { _RowNum = value; } }

		/// <summary>
		/// IsExecuted stops re-entry when a script reads its own field through GetValue; once
		/// Calculated is set, later calls skip the script until ResetCalcState.
		/// </summary>
		void IFieldScript.RunScript(FieldOperation fieldOperation)
		{
			//Exit if already executed
			if (IsExecuted)
				return;

			if (Calculated)
				return;

			string code = string.Empty;
			//Calc
			switch (fieldOperation)
			{
				case FieldOperation.calcField:
					if (!string.IsNullOrEmpty(FieldPropInfo.Evaluation))
					{
						code = FieldPropInfo.Evaluation;

						// An evaluation is treated as an expression: a leading '=' is ensured so
						// that it later becomes an assignment "FieldName=...".
						if (code.TrimStart()[0] != '=')
							code = code.Insert(0, "=");
					}
					break;
                
                case FieldOperation.checkField:
                    // Reads FieldPropInfo, which resolves the property on first use.
                    foreach (CheckScriptItem cki in FieldPropInfo.CheckItems)
                    {
                        if (cki.Active && string.IsNullOrEmpty(cki.Expr) == false)
                        {
                            // Each active check becomes an If block calling ErrorMessage when
                            // ChkType is 0, otherwise WarnMessage; table fields are tagged
                            // "Field|row" with a one-based row, so row 0 gives "Field|1".
                            code += string.Format("If {0} Then \r\n Call {1}(\"{2}\",\"{3}\") \r\n End If", cki.Expr, cki.ChkType == 0 ? "ErrorMessage" : "WarnMessage", (cki.Msg ?? string.Empty).Replace("\"", "\"\""), _TableName == "MAIN" ? _FieldName : _FieldName + "|" + (_RowNum + 1));
                            code += "\r\n";
						}
                    }
                    break;

				case FieldOperation.setDefField:
					if (!string.IsNullOrEmpty(FieldPropInfo.Default))
					{
						code = FieldPropInfo.Default;

						// A default without a leading '=' is a literal stored as is, and no script
						// runs for it.
						if (code.TrimStart()[0] != '=')
						{
							_EnvImpl.VDoc.SetValue(_FieldPropInfo, code);
							code = string.Empty;
						}
					}
					break;
			}

			if (!string.IsNullOrEmpty(code))
			{
				InitScript();

                try
				{
					IsExecuted = true;
					// Prefixing the field name turns "=expr" into "Field=expr", assigning the
					// result to this field.
					if (code.TrimStart()[0] == '=')
						code = code.Insert(0, _FieldName);

					_FieldScriptExecutor.RunSub(code, null, ZApplication.AllowScriptDebug);
					// Set only after a successful run, so a failed script is retried on the next
					// call.
					_Calculated = true;
				}
				catch (Exception ex)
				{
					//NOTE. Выставить признак игнорирования ошибки
					if (!string.IsNullOrEmpty(FieldPropInfo.Category) && FieldPropInfo.Category == "ERRIGNORE")
					{

					}
					else
						throw ex;
				}
				finally
				{
					IsExecuted = false;
				}

			}

			//Checkbox
			if (FieldPropInfo.IsCheckBoxType.HasValue == true)
				if (_FieldPropInfo.IsCheckBoxType.Value == true)
					if (FieldPropInfo.CheckType.HasValue == true)
						if (fieldOperation != FieldOperation.calcShowOper)
							switch (FieldPropInfo.CheckType.Value)
							{
								// The checkbox is set to 1 when CheckVal contains the document's
								// period name and to 0 otherwise; this is skipped for
								// calcShowOper.
								case EFieldChkType.chkPeriod:
									if (!string.IsNullOrEmpty(FieldPropInfo.CheckVal))
									{
										string period = _EnvImpl.VDoc.GetAttribute("doc_period_name");
										if (FieldPropInfo.CheckVal.IndexOf(period) != -1)
											_EnvImpl.VDoc.SetValue(FieldPropInfo, 1);
										else
											_EnvImpl.VDoc.SetValue(FieldPropInfo, 0);
									}
									break;
							}
		}

		public void RunInternalScript(string scriptCode)
		{
			if (!string.IsNullOrEmpty(scriptCode))
			{
				InitScript();

				try
				{
					_FieldScriptExecutor.RunSub(scriptCode, null, ZApplication.AllowScriptDebug);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
		}

		object IFieldScript.GetValue()
		{
			string name = FieldPropInfo.Name;

			// With calcShowOper the stored value is returned without recalculating it.
			if (_EnvImpl.FieldOperation != FieldOperation.calcShowOper)
				((IFieldScript)this).RunScript(FieldOperation.calcField);

			_EnvImpl.ZDoc.InitPos.Clear();
			// The position of the data set is moved to this field's row before access; MAIN always
			// uses row 0.
			_EnvImpl.ZDoc.InitPos.Add(_TableName, _TableName == "MAIN" ? 0 : _RowNum);

			return _EnvImpl.ZDoc.DataSets(_TableName).get_FldVal(name);
		}

		void IFieldScript.SetValue(object value)
		{
			string name = FieldPropInfo.Name;
			_EnvImpl.ZDoc.InitPos.Clear();
			_EnvImpl.ZDoc.InitPos.Add(_TableName, _TableName == "MAIN" ? 0 : _RowNum);

			_EnvImpl.ZDoc.DataSets(_TableName).put_FldVal(name, value);
		}

		#endregion //IFieldScript Members
		#region ICloneable Members

		public object Clone()
		{
			//NOTE. Клонированный объект завязывается на тот же env
			return new FieldScript(_FieldName, _TableName, _RowNum, _EnvImpl);
		}

		#endregion //ICloneable Members
		#region IKeyValueDispatch Members

		/// <summary>
		/// Every name maps to id 1, so any member name a script uses reads and writes the single
		/// InternalValue.
		/// </summary>
		int IKeyValueDispatch.GetItemId(string Name) { return 1; }

		public object InternalValue { get { return _InternalValue; } }

		object IKeyValueDispatch.GetItemValue(int ItemId) { return _InternalValue; }
		void IKeyValueDispatch.SetItemValue(int ItemId, object Value)
		{
			if (ItemId == 1)
				_InternalValue = Value;
		}

		#endregion //IKeyValueDispatch Members
	}
}
