/*
 * Serializable copy of one parameter's name, direction, value, source column, source version and
 * optional DbType.
 */
using System;
using System.Data;

namespace ZvitOleDbBorder
{
	[Serializable]
	public class CrossDomainParam
	{
		public string ParameterName { get; set; }
		public ParameterDirection Direction { get; set; }
		public object Value { get; set; }
		public string SourceColumn { get; set; }
		public DataRowVersion SourceVersion { get; set; }
		public DbType? DbType { get; set; }
	}
}
