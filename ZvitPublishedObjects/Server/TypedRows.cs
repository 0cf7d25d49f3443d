using System;
using System.Data;
using System.Globalization;
using ZvData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// Fills a typed table of ZvitData from a query of the database that global.xml names: the columns of the same
	/// names (in any case), each value as its column's type; the rows come unchanged.
	/// </summary>
	internal static class TypedRows
	{
		public static T Fill<T>(T target, string sql, params object[] prms) where T : DataTable
		{
			var rows = new DataTable();
			DB.FillTableNC(rows, sql, prms);
			foreach (DataRow r in rows.Rows)
			{
				DataRow n = target.NewRow();
				foreach (DataColumn c in rows.Columns)
					if (target.Columns.Contains(c.ColumnName))
						n[c.ColumnName] = As(r[c], target.Columns[c.ColumnName].DataType);
				target.Rows.Add(n);
			}
			target.AcceptChanges();
			return target;
		}

		public static long Long(object value)
		{
			return value == null || value == DBNull.Value ? 0 : Convert.ToInt64(value, CultureInfo.InvariantCulture);
		}

		private static object As(object value, Type type)
		{
			return value == null || value == DBNull.Value ? DBNull.Value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
}
