using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace ZvitOleDbBorder
{
	//#DST# System.Data.Common.DbCommand
	public interface IZvitOleDbCommand : IDisposable
	{
		#region IMPLEMENTATION OF: System.Data.Common.DbCommand
		//#DST# CommandText
		string CommandText { get; set; }
		//#DST# CommandTimeout
		int CommandTimeout { get; set; }
		//#DST# CommandType
		CommandType CommandType { get; set; }
		//#DST# Connection
		IZvitOleDbConnection Connection { get; set; }
		//#DST# Parameters
		DbParameterCollection Parameters { get; }
		//#DST# Transaction
		IZvitOleDbTransaction Transaction { get; set; }
		//#DST# UpdatedRowSource
		UpdateRowSource UpdatedRowSource { get; set; }
		//#DST# Cancel
		void Cancel();
		//#DST# ExecuteNonQuery
		int ExecuteNonQuery();
		//#DST# ExecuteReader
		IZvitOleDbDataReader ExecuteReader();
		//#DST# ExecuteReader(CommandBehavior)
		IZvitOleDbDataReader ExecuteReader(Int32 behavior);
		//#DST# ExecuteScalar
		object ExecuteScalar();
		//#DST# Prepare
		void Prepare();
		#endregion IMPLEMENTATION OF: System.Data.Common.DbCommand

		//#DST# CreateParameter
		Param CreateParameter();
		//#DST# UpdateParams
		void UpdateParams(List<CrossDomainParam> prms);
	}
}
