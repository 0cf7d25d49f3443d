using System;

namespace ZvitOleDbBorder
{
	/// <summary>
	/// IsolationLevel is exposed as an Int32 instead of the enum.
	/// </summary>
	public interface IZvitOleDbTransaction : IDisposable
	{
		//#DST# Connection
		IZvitOleDbConnection Connection { get; }
		//#DST# IsolationLevel
		Int32 IsolationLevel { get; }
		//#DST# Commit
		void Commit();
		//#DST# Rollback
		void Rollback();
	}
}
