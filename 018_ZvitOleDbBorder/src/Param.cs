using System;
using System.Data;
using System.Data.Common;

namespace ZvitOleDbBorder
{
	/// <summary>
	/// A parameter kept on the caller's side until the command runs; Parameters orders them by
	/// name for lookups and keeps their position in Index.
	/// </summary>
	public class Param : DbParameter, IComparable<Param>
	{
		private DbType _DbType = DbType.String;

		public Param(IZvitOleDbCommand cmd)
		{
			Cmd = cmd;
			Direction = ParameterDirection.Input;
			SourceVersion = DataRowVersion.Current;
		}

		public IZvitOleDbCommand Cmd { get; set; }

		/// <summary>Position in the command's parameter list.</summary>
		public int Index { get; set; }

		/// <summary>Whether a DbType was set, so that the server's provider may infer it otherwise.</summary>
		public bool DbTypeHasValue { get; private set; }

		public override DbType DbType
		{
			get { return _DbType; }
			set
			{
				_DbType = value;
				DbTypeHasValue = true;
			}
		}

		public override void ResetDbType()
		{
			_DbType = DbType.String;
			DbTypeHasValue = false;
		}

		public override ParameterDirection Direction { get; set; }
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; }
		public override int Size { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; }
		public override object Value { get; set; }

		public int CompareTo(Param other)
		{
			return string.Compare(ParameterName, other == null ? null : other.ParameterName, StringComparison.OrdinalIgnoreCase);
		}
	}
}
