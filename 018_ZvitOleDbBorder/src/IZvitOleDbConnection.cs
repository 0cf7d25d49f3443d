using System;
using System.Data;

namespace ZvitOleDbBorder
{
	/// <summary>
	/// The connection as it crosses the process border; IsolationLevel goes as an Int32.
	/// </summary>
	public interface IZvitOleDbConnection : IDisposable
	{
		string ConnectionString { get; set; }
		int ConnectionTimeout { get; }
		string Database { get; }
		ConnectionState State { get; }
		IZvitOleDbTransaction BeginTransaction();
		IZvitOleDbTransaction BeginTransaction(int il);
		void ChangeDatabase(string databaseName);
		void Close();
		IZvitOleDbCommand CreateCommand();
		void Open();
	}
}
