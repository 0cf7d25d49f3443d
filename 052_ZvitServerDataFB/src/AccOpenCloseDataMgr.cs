using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using ZvitServerData;

namespace ZvitServerDataFB
{
	/// <summary>The account opening and closing notices' cards on Firebird (the PostgreSQL layer's, ported); each method opens its own connection.</summary>
	public class AccOpenCloseDataMgr : IAccOpenCloseData
	{
		public DataTable GetCards(long idOrg, string[] charCodes, DateTime dateBeg, DateTime dateEnd)
		{
			DataTable table = new DataTable("Rst");
			using (FbConnection connection = DBConnect.NewConnect())
			using (FbCommand command = connection.CreateCommand())
			{
				// Firebird has no arrays: the form codes go one parameter each
				command.CommandText = "SELECT C.CODE, C.FORM, F.CHARCODE, F.NAME, C.PERTYPE, C.PERDATE, C.CRTDATE, C.SENDSTT,"
					+ " S.NAME AS SENDSTTNAME, C.STATUS, C.INTRASH,"
					+ " (SELECT FIRST 1 J.FILENAME FROM CARDJOURNALOPER J WHERE J.CARDCODE = C.CODE ORDER BY J.CODE DESC) AS C_DOC_FNAME"
					+ " FROM CARD C JOIN FORM F ON F.CODE = C.FORM LEFT JOIN CARDSENDSTT S ON S.CODE = C.SENDSTT"
					+ " WHERE C.IDORG = @pIDORG AND F.CHARCODE IN (" + string.Join(", ", charCodes.Select((c, i) => "@pCHARCODE" + i)) + ")"
					+ " AND C.PERDATE >= @pDATEBEG AND C.PERDATE < @pDATEEND"
					+ " AND COALESCE(C.DELETED, 0) = 0 ORDER BY C.CRTDATE, C.CODE";
				command.Parameters.AddWithValue("@pIDORG", idOrg);
				for (int i = 0; i < charCodes.Length; i++)
					command.Parameters.AddWithValue("@pCHARCODE" + i, charCodes[i]);
				command.Parameters.AddWithValue("@pDATEBEG", dateBeg);
				command.Parameters.AddWithValue("@pDATEEND", dateEnd);
				using (FbDataAdapter adapter = new FbDataAdapter(command))
					adapter.Fill(table);
			}
			foreach (DataColumn column in table.Columns)
				column.ColumnName = column.ColumnName.ToUpper();
			return table;
		}

		public List<long> GetChildCards(long cardCode, string charCode)
		{
			List<long> codes = new List<long>();
			using (FbConnection connection = DBConnect.NewConnect())
			using (FbCommand command = connection.CreateCommand())
			{
				command.CommandText = "SELECT C.CODE FROM CARD C JOIN FORM F ON F.CODE = C.FORM"
					+ " WHERE C.IDPARENT = @pCODE AND F.CHARCODE = @pCHARCODE AND COALESCE(C.DELETED, 0) = 0 ORDER BY C.CRTDATE, C.CODE";
				command.Parameters.AddWithValue("@pCODE", cardCode);
				command.Parameters.AddWithValue("@pCHARCODE", charCode);
				using (FbDataReader reader = command.ExecuteReader())
					while (reader.Read())
						codes.Add(reader.GetInt64(0));
			}
			return codes;
		}
	}
}
