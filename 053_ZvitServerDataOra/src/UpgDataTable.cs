/*
 * A DataTable that also holds an Oracle generator command and an insert command for reuse across
 * uploads of the same table.
 */
using System.Data;
using Devart.Data.Oracle;

namespace ZvitServerDataOra
{
	using System;

	[Serializable()]
	internal class UpgDataTable: DataTable
	{
		private OracleCommand _GenCmd;
		private OracleCommand _InsCmd;

		public UpgDataTable() 
			: base()
		{
		}

		public UpgDataTable(string tableName)
			: base(tableName)
		{
		}
	
		/// <summary>
		/// Base disposal runs first, then each held command is disposed and cleared, so a second
		/// call skips it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);
			if (_GenCmd != null)
			{
				_GenCmd.Dispose();
				_GenCmd = null;
			}
			if (_InsCmd != null)
			{
				_InsCmd.Dispose();
				_InsCmd = null;
			}
		}

		public OracleCommand GenCmd
		{
			get
			{
				return _GenCmd;
			}
			set
			{
				_GenCmd = value;
			}
		}

		public OracleCommand InsCmd
		{
			get
			{
				return _InsCmd;
			}
			set
			{
				_InsCmd = value;
			}
		}
	}
}
