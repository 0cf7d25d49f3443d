/*
 * Sets up per-firm payroll parameters and reads and writes rows of arbitrary tables through the
 * shared DB helper, and derives from MarshalByRefObject so calls can cross application-domain
 * boundaries. No state is kept between calls: each method opens its own connection with
 * DB.NewConnect and disposes it before returning. Table and column names always pass through Name,
 * which throws on anything other than a plain identifier. Values go in two ways: as typed
 * parameters built by AddValues from the table schema, or as quoted or invariant-culture literals
 * in InsRec, UpdRec and DelRec. InitFirm chains ExistFirm, DropFirm and CreateFirm.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using static PayData.Params;
using PayInterface;
using ZvData;
using ZvitServerData;
using MELVILIA.Config;

namespace PayPublishedObjects.Server
{
	/// <summary>
	/// Класс для инициализации системы на сервере
	/// </summary>
	class ZrpInit : MarshalByRefObject, IZrpInit
	{
		/// <summary>
		/// Инициализация данных для указанной фирмы
		/// </summary>
		/// <param name="pFirm">Код фирмы</param>
		public bool InitFirm( long pFirm)
		{
			// The result stays true when ZRPPARAMS already holds rows for the firm, and in that
			// case the database is not touched.
			bool ret=true;
			if (!this.ExistFirm(pFirm))
			{
				// The result of DropFirm is ignored, so a failed drop still leads to the create
				// attempt, and only CreateFirm decides the return value.
				DropFirm(pFirm);
				ret = CreateFirm(pFirm);
			}
		
			return ret;
		}

		/// <summary>
		/// ЮЛ текущей фирмы.
		/// </summary>
		public bool IsCurrFirmJur(long pFirm)
		{
			// True is the fallback both when the query throws and when MAX(JUR) comes back NULL
			// because no ORG row has this CODE.
			bool ret = true;
			string SqlStr = String.Empty;
			StringBuilder SqlText = new StringBuilder();
			
			using (DbConnection Conn = DB.NewConnect())
			{
				using (DbCommand Comm = DB.Instance.GetCommand(Conn))
				{
					// MAX collapses any number of ORG rows with the same CODE into one scalar, for
					// example JUR 1 gives true and JUR 0 gives false.
					SqlStr = "SELECT MAX(JUR) FROM ORG WHERE CODE = :FIRM";
					DB.AddParam(Comm, "FIRM", DbType.Int64).Value = pFirm;

					SqlText.Append(SqlStr);
					Comm.CommandText = SqlText.ToString();
				
					try
					{
						object obj = Comm.ExecuteScalar();
						if (obj != DBNull.Value)
						{
							return Convert.ToInt32(obj) == 1;
						}
					}
					catch
					{
						// Any exception from the query is swallowed here and reported as true.
						return ret;
					}
				}
			}
			
			return ret;
		}

		/// <summary>
		/// Проверить, существуют ли параметры указанной фирмы
		/// </summary>
		/// <param name="pFirm">Код фирмы</param>
		public bool ExistFirm(long pFirm)
		{
			bool ret = false;
			
			using (DbConnection Conn = DB.NewConnect())
			{
				using (DbCommand Comm = DB.Instance.GetCommand(Conn))
				{
					// There is no try block, so a failing query propagates to the caller instead
					// of returning false.
					Comm.CommandText = "SELECT count(*) from ZRPPARAMS WHERE FIRM = :FIRM";
					DB.AddParam(Comm, "FIRM", DbType.Int64).Value = pFirm;

					object obj = Comm.ExecuteScalar();

					if (obj!=null && obj!=DBNull.Value)
					{
						// Any positive count counts as existing: 1 or 3 rows both give true.
						ret = (Convert.ToInt32(obj)>0);
					}
								
				}
			}

			return ret;
		}

		/// <summary>
		/// Удалить указанную фирму 
		/// </summary>
		/// <param name="pFirm">Код фирмы</param>
		public bool DropFirm(long pFirm)
		{
			bool ret = false;
			DbTransaction trans = null;
			using (DbConnection Conn = DB.NewConnect())
			{
				try
				{
					trans = ZvData.DB.BeginTrans(Conn);

					using (DbCommand Comm = DB.Instance.GetCommand(trans))
					{
						// The procedure call syntax depends on DbKind: EXECUTE PROCEDURE for
						// Firebird, an anonymous begin/end block for Oracle, and CALL for MySql.
						if (ZvData.DB.Instance.DbKind == RDBMS.Firebird)
						{
							Comm.CommandText = "EXECUTE PROCEDURE ZRP_DROPFIRM(" + pFirm.ToString() + ")";
						}
						else if(ZvData.DB.Instance.DbKind == RDBMS.Oracle)
						{
							Comm.CommandText = "begin ZRP_DROPFIRM(" + pFirm.ToString() + "); end;";
						}
						else if(ZvData.DB.Instance.DbKind == RDBMS.MySql)
						{
							Comm.CommandText = "CALL ZRP_DROPFIRM(" + pFirm.ToString() + ")";
						}
						else
						{
							// For any other DbKind the method returns false here without executing
							// or committing anything.
							return ret;
						}

						Comm.ExecuteNonQuery();

						ret = true;
					}

					ZvData.DB.CommitTrans(trans);
				}
				catch 
				{
					// A failure in either the procedure call or the commit rolls back and returns
					// false.
					ZvData.DB.RollbackTrans(trans);
					return false;
				}
			}

			return ret;
		}

		/// <summary>
		/// Создать указанную фирму 
		/// </summary>
		/// <param name="pFirm">Код фирмы</param>
		public bool CreateFirm(long pFirm)
		{
			bool ret = false;
			DbTransaction trans = null;
			using (DbConnection Conn = DB.NewConnect())
			{
				try
				{
					trans = ZvData.DB.BeginTrans(Conn);

					using (DbCommand Comm = DB.Instance.GetCommand(trans))
					{
						if (ZvData.DB.Instance.DbKind == RDBMS.Firebird)
						{
							// The same three-way syntax split as DropFirm applies, with -1 passed
							// as the procedure's second argument.
							Comm.CommandText = "EXECUTE PROCEDURE ZRP_CREATEFIRM(" + pFirm.ToString() + ",-1)";
						}
						else if(ZvData.DB.Instance.DbKind == RDBMS.Oracle)
						{
							Comm.CommandText = "begin ZRP_CREATEFIRM(" + pFirm.ToString() + ",-1); end;";
						}
						else if(ZvData.DB.Instance.DbKind == RDBMS.MySql)
							{
							Comm.CommandText = "CALL ZRP_CREATEFIRM(" + pFirm.ToString() + ",-1)";
							}
						else
						{
							return ret;
						}

						Comm.ExecuteNonQuery();

						ret = true;
					}

					ZvData.DB.CommitTrans(trans);
				}
				catch (Exception exp)
				{
					// Unlike DropFirm, a failure here is logged under the method name before the
					// rollback.
					Logger.LogException("CreateFirm", exp);
					ZvData.DB.RollbackTrans(trans);
					return false;
				}
			}

			return ret;
		}
		
		/// <summary>
		/// Вернуть параметры фирмы
		/// </summary>
		/// <param name="pFirm">Код фирмы</param>
		public ZRPPARAMSDataTable GetParams(long pFirm)
		{
			// The typed table is returned even when no row matches, and then it is empty. Load
			// fills it from the reader's columns.
			ZRPPARAMSDataTable tab = new ZRPPARAMSDataTable();
			
			string SqlStr = String.Empty;
			StringBuilder SqlText = new StringBuilder();
			
			using (DbConnection Conn = DB.NewConnect())
			{
				using (DbCommand Comm = DB.Instance.GetCommand(Conn))
				{
					SqlStr = @"SELECT DT_UPDVO, DATETIMEEXIT, DT_RP, DT_STARTEXP, PERIODPAYMENT, EXTSUMREPORTS,
                               ROUNDWORKER, ROUNDDISCARD, COPYOFPLAT, PLATPREFICS, PLATPERIOD, PLATAVTO, 
                               PLATCONTROL, PROFIL, NOTSHORTNAME, PERIODENTERVO, RECALCBOARD, PERIODAVANS, PERCENTAVANS
                       FROM ZRPPARAMS WHERE FIRM = :FIRM";
					
					SqlText.Append(SqlStr);
					DB.AddParam(Comm, "FIRM", DbType.Int64).Value = pFirm;

					Comm.CommandText = SqlText.ToString();

					using (DbDataReader reader = Comm.ExecuteReader())
					{
						tab.Load(reader);
					}
				}
			}

			return tab;
		}

		/// <summary>
		/// Записать параметр в базу
		/// </summary>
		/// <param name="pFirm">Код фирмы</param>
		/// <param name="column">Колонка</param>
		/// <param name="param">Устанавливаемое значение</param>
		public void SetParam(long pFirm, string column, string param)
		{
			using (DbConnection Conn = DB.NewConnect())
			{
				using (DbCommand Comm = DB.Instance.GetCommand(Conn))
				{
					// The column name picks the parameter type. DT_RP and DT_STARTEXP are bound as
					// Date and DT_UPDVO and DATETIMEEXIT as DateTime. Every other column is bound
					// as decimal.
					switch (column)
					{
						case "DT_RP":
						case "DT_STARTEXP":
							// In the date cases the column text equals one of the case labels, so
							// it goes into the SQL as it stands.
							Comm.CommandText = @"UPDATE ZRPPARAMS SET " + column + "= :NEWPARAM WHERE FIRM = :FIRM";
							// DateTime.Parse uses the server's current culture and throws
							// FormatException on text it cannot read, before anything is executed.
							DB.AddParam(Comm, "NEWPARAM", DbType.Date).Value = DateTime.Parse(param);
							break;
						case "DT_UPDVO":
						case "DATETIMEEXIT":
							Comm.CommandText = @"UPDATE ZRPPARAMS SET " + column + "= :NEWPARAM WHERE FIRM = :FIRM";
							DB.AddParam(Comm, "NEWPARAM", DbType.DateTime).Value = DateTime.Parse(param);
							break;

						default:
							// Name throws ArgumentException for a column that is not a plain
							// identifier, before any statement runs.
							Comm.CommandText = @"UPDATE ZRPPARAMS SET " + Name(column) + "= CAST(:NEWPARAM AS NUMERIC(18,4)) WHERE FIRM = :FIRM";
							// Parsing uses the invariant culture with NumberStyles.Float, so
							// "12.5" is 12.5 on any server locale and "1e3" becomes 1000. SQL then
							// casts the value to NUMERIC(18,4).
							DB.AddParam(Comm, "NEWPARAM", DbType.Decimal).Value = decimal.Parse(param, NumberStyles.Float, CultureInfo.InvariantCulture);
							break;
					}

					DB.AddParam(Comm, "FIRM", DbType.Int64).Value = pFirm;
					
					Comm.ExecuteNonQuery();
				}
			}
		}

		public DataTable GetHB(string pName, List<string> pColumn, Dictionary<string, string> pFilter)
		{
			DataTable tab = new DataTable();

			string Columns = "*";
			string Filter = string.Empty;

			// With an empty pColumn list, Columns keeps its default "*".
			for ( int i = 0; i < pColumn.Count; i++ )
			{
				// A literal "*" is kept as it is because Name would reject it. For example,
				// ["CODE","NAME"] builds "CODE, NAME".
				string column = pColumn[i] == "*" ? "*" : Name( pColumn[i] );
				if ( i == 0 )
				{
					Columns = column;
					continue;
				}

				Columns = Columns + ", " + column;
			}

			foreach ( var pair in pFilter )
			{
				// Each filter key serves as both the column and the parameter name: {"FIRM":"0"}
				// adds " AND FIRM = :FIRM".
				Filter = Filter + " AND " + Name( pair.Key ) + " = :" + pair.Key;
			}
			
			string SqlStr = string.Empty;
			StringBuilder SqlText = new StringBuilder();
			
			using ( DbConnection Conn = DB.NewConnect() )
			using ( DbCommand Comm = DB.Instance.GetCommand( Conn ) )
			{
				// "WHERE 1=1" lets every filter start with AND. With no filter, every row of the
				// table is selected.
				SqlStr = @"SELECT " + Columns + @" FROM " + Name( pName ) + @" WHERE 1=1 " + Filter;
				
				SqlText.Append(SqlStr);
				Comm.CommandText = SqlText.ToString();
				// AddValues converts the filter strings to the column types of pName and binds
				// them to the :KEY parameters named above.
				AddValues( Comm, pName, pFilter );

				using ( DbDataReader reader = Comm.ExecuteReader() )
				{
					tab.Load( reader );
				}
			}

			return tab;
		}

		public bool IsCustomSpr(string pName, long firm)
		{
			DataTable tab = new DataTable();

			StringBuilder SqlText = new StringBuilder();
			
			using ( DbConnection Conn = DB.NewConnect() )
			using ( DbCommand Comm = DB.Instance.GetCommand( Conn ) )
			{
				// COUNT always yields exactly one row, so Rows[0] exists. The result is true when
				// at least one row belongs to this firm.
				string SqlStr = @"SELECT COUNT(CODE) as COUNTCODE  FROM " + Name( pName ) + @" WHERE FIRM = " + firm;
				SqlText.Append(SqlStr);
				Comm.CommandText = SqlText.ToString();

				using ( DbDataReader reader = Comm.ExecuteReader() )
				{
					tab.Load( reader );
				}
			}

			return Convert.ToInt32( tab.Rows[0]["COUNTCODE"] ) > 0;
		}

		public void SetGenerator(string pName, int value)
		{
			DataTable tab = new DataTable();

			StringBuilder SqlText = new StringBuilder();
			
			using ( DbConnection Conn = DB.NewConnect() )
			using ( DbCommand Comm = DB.Instance.GetCommand( Conn ) )
			{
				// This is a Firebird generator statement named after the table: pName "ORG" with
				// value 100 gives "SET GENERATOR GEN_ORG_ID TO 100". Any table the reader returns
				// is discarded.
				string SqlStr = "SET GENERATOR GEN_" + Name( pName ) + "_ID TO " + value;
				SqlText.Append(SqlStr);
				Comm.CommandText = SqlText.ToString();

				using ( DbDataReader reader = Comm.ExecuteReader() )
				{
					tab.Load( reader );
				}
			}
		}

		public DataTable GetHistory(string pName, DateTime date)
		{
			DataTable tab = new DataTable();

			StringBuilder SqlText = new StringBuilder();
			
			using ( DbConnection Conn = DB.NewConnect() )
			using ( DbCommand Comm = DB.Instance.GetCommand( Conn ) )
			{
				// This returns the firm-0 rows whose DT_BEG differs from date, which is every
				// firm-0 row except those starting exactly at that moment.
				string SqlStr = @"SELECT * FROM " + Name( pName ) + @" WHERE DT_BEG <>:DT_BEG AND FIRM = 0";
				SqlText.Append(SqlStr);
				Comm.CommandText = SqlText.ToString();
				DB.AddParam(Comm, "DT_BEG", DbType.DateTime).Value = date;

				using ( DbDataReader reader = Comm.ExecuteReader() )
				{
					tab.Load( reader );
				}
			}

			return tab;
		}

		public void DeleteHB(string pName, Dictionary<string, string> pFilter)
		{
			string Filter = string.Empty;

			foreach ( var pair in pFilter )
			{
				Filter = Filter + " AND " + Name( pair.Key ) + " = :" + pair.Key;
			}
			
			using ( DbConnection Conn = DB.NewConnect() )
			using ( DbCommand Comm = DB.Instance.GetCommand( Conn ) )
			{
				// With an empty pFilter no conditions follow "1=1", and every row of the table is
				// deleted.
				Comm.CommandText = @"DELETE FROM " + Name( pName ) + @" WHERE 1=1 " + Filter;
				AddValues( Comm, pName, pFilter );
				
				Comm.ExecuteNonQuery();
			}
		}

		public bool ExistValue(string table, Dictionary<string, string> pFilter)
		{
			bool ret = false;
			
			string Filter = string.Empty;

			foreach ( var pair in pFilter )
			{
				Filter = Filter + " AND " + Name( pair.Key ) + " = :" + pair.Key;
			}

			using (DbConnection Conn = DB.NewConnect())
			{
				using (DbCommand Comm = DB.Instance.GetCommand(Conn))
				{
					// The filter is built the same way as in GetHB. The result is true when the
					// count is positive.
					Comm.CommandText = "SELECT count(*) FROM " + Name(table) +
						" WHERE 1=1 " + Filter;
					AddValues(Comm, table, pFilter);
					
					object obj = Comm.ExecuteScalar();

					if (obj!=null && obj!=DBNull.Value)
					{
						ret = (Convert.ToInt32(obj)>0);
					}
								
				}
			}

			return ret;
		}

		public void InsertHB(string table, Dictionary<string, string> columns)
		{
			string tableColumns = string.Empty, values = string.Empty;
			foreach ( var pair in columns )
			{
				// On MySql a CODE pair whose value is "NULL" (in any case) is left out of both the
				// column and the value lists.
				if ( DB.DbKind == RDBMS.MySql && pair.Key.ToUpper() == "CODE" && pair.Value.ToUpper() == "NULL" )
					continue;
				
				// The first kept pair starts both lists without a comma. For example,
				// {"NAME":"A","FIRM":"0"} gives "INSERT INTO T(NAME, FIRM) VALUES (:NAME, :FIRM)".
				if ( string.IsNullOrEmpty( tableColumns ) )
				{
					tableColumns = Name( pair.Key );
					values = ":" + pair.Key;
					continue;
				}

				tableColumns = tableColumns + ", " + Name( pair.Key );
				values = values + ", :" + pair.Key;
			}
			
			using ( DbConnection Conn = DB.NewConnect() )
			using ( DbCommand Comm = DB.Instance.GetCommand( Conn ) )
			{
				Comm.CommandText = "INSERT INTO " + Name( table ) + "(" + tableColumns + ") VALUES (" + values + ")";
				AddValues( Comm, table, columns );

				Comm.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Вставка записи в таблицу
		/// </summary>
		/// <param name="row"></param>
		public Int64 InsRec(DataRow row)
		{
			// The INSERT is built from literals rather than parameters, covering every column of
			// the row's table.
			bool getID = false;
			Int64 newID = 0;
			// Получим строку столбцов
			string cols = String.Empty;
			// и значений
			string vals = String.Empty;
			
			foreach ( DataColumn col in row.Table.Columns )
			{
				// по умолчанию вставляем NULL
				string val = "NULL";
			
				// если строка или дата, то брать в кавычки
				if ( col.DataType == System.Type.GetType("System.String") || 
					col.DataType == System.Type.GetType("System.DateTime") || 
					col.DataType ==  System.Type.GetType("System.TimeSpan") )
				{
					// A CODE column is never inserted. It only sets getID so that the
					// database-assigned value is read back.
					if ( col.ColumnName == "CODE" ) 
					{
						getID = true;
						continue;
					}

					if ( row[col.ColumnName] != System.DBNull.Value )
					{
						// String, date and time values are single-quoted with embedded quotes
						// doubled, so O'Neil becomes 'O''Neil'. Dates are formatted with ToString
						// in the current culture.
						val = "'" + row[col.ColumnName].ToString().Replace("'", "''") + "'";
					}
				}
				else  // если цифровое, то оставить без маркеров
				{
					if ( col.ColumnName == "CODE" ) 
					{
						getID = true;
						continue;
					}

					if ( row[col.ColumnName] != System.DBNull.Value )
					{
						// Numbers are formatted in the invariant culture, so 1.5 stays "1.5" on
						// any locale. DBNull stays the literal NULL.
						val = Convert.ToString(row[col.ColumnName], CultureInfo.InvariantCulture);
					}
				}

				if ( !String.IsNullOrEmpty(cols) )
				{
					cols += ", ";
					vals += ", ";
				}
				
				cols += Name( col.ColumnName );
				vals += val;
			}

			// A table whose only column is CODE, or that has no columns, produces -1 and no
			// statement.
			if ( String.IsNullOrEmpty(cols) || String.IsNullOrEmpty(vals) ) return -1;

			using(DbConnection Conn = DB.NewConnect())
			{
				using (DbCommand Comm = DB.Instance.GetCommand(Conn))
				{
					Comm.CommandText = "INSERT INTO " + Name( row.Table.TableName ) +
						"(" + cols + ") VALUES (" + vals + ")";
					if (getID)
					{
						// The RETURNING clause asks the insert to yield the new CODE.
						Comm.CommandText += " returning CODE";
					}


					if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
					{
						// Without getID nothing is returned, so newID stays 0.
						Object val = Comm.ExecuteScalar();
						if ((val!=null) && (val!=DBNull.Value))
						{
							newID = Convert.ToInt64(val);
						}
					}
					else
					{
						if (getID)
						{
							// Oracle needs RETURNING ... INTO an output bind variable, so CODE is
							// added as an Int64 output parameter and read after the statement
							// runs.
							Comm.CommandText += " into :CODE";
							ZvData.DB.AddParam(Comm, "CODE", DbType.Int64, ParameterDirection.Output);
						}

						Comm.ExecuteNonQuery();

						if (getID)
						{
							Object val = Comm.Parameters["CODE"].Value;

							if ((val!=null) && (val!=DBNull.Value))
							{
								newID = Convert.ToInt64(val);
							}
						}
					}

				}
			}
			// The result is 0 when no CODE came back, -1 when nothing was inserted, and otherwise
			// the new CODE.
			return newID;
		}

		/// <summary>
		/// Обновление записи в таблице
		/// </summary>
		/// <param name="row"></param>
		public void UpdRec(DataRow row, List<string> columns, Dictionary<string, string> condition)
		{
			bool isCopy;
			string setString = String.Empty;
			// Получим строку значений
			string vals = String.Empty;
			string cols;
			
			foreach (DataColumn col in row.Table.Columns)
			{
				// A null columns list copies every column into SET. Otherwise a column is copied
				// only when an entry, uppercased, equals its name, so table column names must be
				// uppercase to match.
				isCopy = true;
				if (columns != null)
				{
					isCopy = false;
					foreach (string s in columns)
					{
						if (s.ToUpper() == col.ColumnName)
						{
							isCopy = true;
							break;
						}
					}
				}

				// A column is handled when it is copied or named by a condition key. It may be
				// both SET and tested.
				if (isCopy || (condition != null && condition.Keys.Any(k => k.ToUpper() == col.ColumnName)))
				{
					// по умолчанию вставляем NULL
					string val = "NULL";
				
					cols = string.Empty;

					foreach (var columnPair in condition)
					{
						if ( columnPair.Key.ToUpper() == col.ColumnName )
						{
							// cols is reused here to hold this column's condition value, and it
							// stays empty when no key matches.
							cols = columnPair.Value;
							break;
						}
					}
				
					// если строка или дата, то брать в кавычки
					if ( col.DataType == System.Type.GetType("System.String") || 
						col.DataType == System.Type.GetType("System.DateTime") || 
						col.DataType ==  System.Type.GetType("System.TimeSpan") )
					{
						if ( row[col.ColumnName] != System.DBNull.Value )
						{
							val = "'" + row[col.ColumnName].ToString().Replace("'", "''") + "'";
						}

						// A condition value for a text or date column is quoted the same way as
						// the row value.
						if ( !String.IsNullOrEmpty(cols) ) cols = "'" + cols.Replace("'", "''") + "'";
					}
					else  // если цифровое, то оставить без маркеров
					{
						if ( row[col.ColumnName] != System.DBNull.Value )
						{
							val = Convert.ToString(row[col.ColumnName], CultureInfo.InvariantCulture);
						}

						if ( !String.IsNullOrEmpty(cols) )
						{
							decimal num;
							// A numeric-column condition that does not parse aborts the whole
							// update with no statement. "10" passes as 10, while "abc" returns
							// here.
							if ( !decimal.TryParse( cols, NumberStyles.Float, CultureInfo.InvariantCulture, out num ) ) return;
							cols = num.ToString( CultureInfo.InvariantCulture );
						}
					}

					if ( isCopy && !String.IsNullOrEmpty(vals) ) vals += ", ";
				
					// Only copied columns enter SET, for example "NAME='X', SUM=1.5".
					if ( isCopy ) vals += Name( col.ColumnName ) + "=" + val;

					if (!String.IsNullOrEmpty(cols))
					{
						// Each matched condition adds " AND COL=value" to the WHERE clause.
						setString += " AND " + Name( col.ColumnName ) + "=" + cols;
					}
				}
			}

			if ( String.IsNullOrEmpty(vals) ) return;
			// When a condition was given but none of its keys matched a column, nothing runs. With
			// a null or empty condition, every row of the table is updated.
			if ( String.IsNullOrEmpty(setString) && condition != null && condition.Count > 0 ) return;

			using (DbConnection Conn = DB.NewConnect())
			{
				using (DbCommand Comm = DB.Instance.GetCommand(Conn))
				{
					Comm.CommandText = "UPDATE " + Name( row.Table.TableName ) +
						" SET " + vals + " WHERE 1=1 " + setString;

					Comm.ExecuteNonQuery();
				}
			}
		}

		public void UpdRec(string table, string code, Dictionary<string, string> condition)
		{
			StringBuilder SqlText = new StringBuilder();
			SqlText.Append("UPDATE " + Name(table) + " SET ");
			using (DbConnection Conn = DB.NewConnect())
			{
				using (DbCommand Comm = DB.Instance.GetCommand(Conn))
				{
					int i = 0;
					foreach (var pair in condition)
					{
						// The comma goes before every pair after the first: {"NAME":..,"SUM":..}
						// gives "NAME = :NAME, SUM = :SUM".
						if (i >= 1 && i < condition.Count)
						{
							SqlText.Append(", ");
						}

						i++;

						SqlText.Append(Name(pair.Key) + " = :" + pair.Key);
					}

					SqlText.Append(" WHERE CODE = :RECCODE");
					Comm.CommandText = SqlText.ToString();
					AddValues(Comm, table, condition);
					// The record code is parsed in the invariant culture, and non-numeric text
					// throws before execution.
					DB.AddParam(Comm, "RECCODE", DbType.Int64).Value = Convert.ToInt64(code, CultureInfo.InvariantCulture);

					Comm.ExecuteNonQuery();
				}
			}
		}


		public void DelRec(DataTable tab, Dictionary<string, string> condition)
		{
			string setString = string.Empty;

			if ( condition != null )
			{
				foreach ( var pair in condition )
				{
					// Pairs with an empty key or an empty value are skipped, and keys are matched
					// to columns after uppercasing.
					if ( !string.IsNullOrEmpty( pair.Key ) && !string.IsNullOrEmpty( pair.Value ) )
					{
						foreach (DataColumn col in tab.Columns)
						{
							if ( pair.Key.ToUpper() == col.ColumnName )
							{
								string value;
				
								// если строка или дата, то брать в кавычки
								if ( col.DataType == System.Type.GetType("System.String") || 
									col.DataType == System.Type.GetType("System.DateTime") || 
									col.DataType ==  System.Type.GetType("System.TimeSpan") )
								{
									value = "'" + pair.Value.Replace("'", "''") + "'";
								}
								else  // если цифровое, то оставить без маркеров
								{
									decimal num;
									// A numeric-column value that does not parse cancels the whole
									// delete rather than just dropping that condition.
									if ( !decimal.TryParse( pair.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out num ) ) return;
									value = num.ToString( CultureInfo.InvariantCulture );
								}

								if ( string.IsNullOrEmpty( value ) ) break;

								setString = setString + " AND " + Name( col.ColumnName ) + "=" + value;

								break;
							}
						}
					}
				}

				// When a non-empty condition matched no column, nothing is deleted. A null or
				// empty condition deletes every row of the table.
				if( string.IsNullOrEmpty( setString ) && condition.Count > 0 ) return;
			}
			
			using (DbConnection Conn = DB.NewConnect())
			{
				using (DbCommand Comm = DB.Instance.GetCommand(Conn))
				{
					Comm.CommandText = "DELETE FROM " + Name( tab.TableName ) + " WHERE 1=1" + setString;

					Comm.ExecuteNonQuery();
				}
			}
		}
		
		/// <summary>
		/// Удаление всех записей фирмы из одной таблицы
		/// </summary>
		/// <param name="firm">Код фирмы</param>
		/// <param name="tab">Таблица</param>
		/// <param name="col">Колонка</param>
		public void DelRecByFirm(Int64 firm, string tab, string col)
		{
#pragma warning disable CA1305 // Укажите IFormatProvider
			using (DbConnection Conn = DB.NewConnect())
			{
				using (DbCommand Comm = DB.Instance.GetCommand(Conn))
				{
					// This removes the rows of tab whose col holds the CODE of any PHYSPERSONS row
					// with IDORG equal to the firm.
					Comm.CommandText = "delete from " + Name(tab) +
						" where " + Name(col) + " in (select CODE from PHYSPERSONS where IDORG = :FIRM)";
					DB.AddParam(Comm, "FIRM", DbType.Int64).Value = firm;
					Comm.ExecuteNonQuery();
				}
			}
#pragma warning restore CA1305 // Укажите IFormatProvider
		}

		/// <summary>
		/// Имя таблицы или колонки, если оно простое (латинские буквы, цифры, '_'); иное не принимается
		/// </summary>
		private static string Name(string name)
		{
			// The anchors \A and \z force the whole string to match: "ZRPPARAMS" passes, while
			// "1ABC", "ORG X" and null throw ArgumentException.
			if ( name == null || !System.Text.RegularExpressions.Regex.IsMatch( name, @"\A[A-Za-z_][A-Za-z0-9_]*\z" ) )
				throw new ArgumentException( "Not a plain table or column name: " + name );

			return name;
		}

		/// <summary>
		/// Значения пар - параметры команды с именами колонок, в типе колонки таблицы; "NULL" в нестроковой колонке - пустое значение
		/// </summary>
		private static void AddValues(DbCommand Comm, string table, Dictionary<string, string> values)
		{
			// An empty dictionary adds no parameters and skips the schema lookup.
			if ( values.Count == 0 ) return;

			// The schema is read over the command's own connection, and its column types drive the
			// conversions below.
			DataTable shema = DB.Instance.FillShema( Comm.Connection, table );
			foreach ( var pair in values )
			{
				// Each key must name a column of the table's schema, since the parameter type is
				// taken from that column.
				Type type = shema.Columns[pair.Key].DataType;
				// "NULL" in any case becomes DBNull for a non-string column but stays the text
				// "NULL" for a string column. "12.5" for a decimal column becomes 12.5 under the
				// invariant culture.
				DB.AddParamValue( Comm, pair.Key, type != typeof(string) && pair.Value.ToUpper() == "NULL" ? DBNull.Value
					: Convert.ChangeType( pair.Value, type, CultureInfo.InvariantCulture ) );
			}
		}
	}
}
