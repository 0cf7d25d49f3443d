/*
 * Builds a flat list of mail groups and their items for a selection list, all over one Firebird
 * connection. Groups are read from MAILPARTS in SORTNUM order. For each recognised group code, its
 * items come either from a second query or from a fixed in-memory table. Each group gets a leading
 * row with item code -1 and an empty name, followed by one row per item.
 */
using System.Data;

using FirebirdSql.Data.FirebirdClient;
using ZvitData;
using ZvitServerData;

namespace ZvitServerDataFB {
	public class PDocXchgRstDataMgr : IPDocXchgRstData {
		public PDocXchgDS.PARTGRPDataTable GetPartGrpList(long userId) {
			PDocXchgDS.PARTGRPDataTable res = new PDocXchgDS.PARTGRPDataTable();

			using (FbConnection conn = DBConnect.NewConnect()) {
				// The second command runs its query while the first reader is still open on the
				// same connection.
				using (FbCommand command = conn.CreateCommand(), command2 = conn.CreateCommand()) {
					command.CommandText = @"select CODE, NAME
                      from MAILPARTS
                      order by SORTNUM";
					using (FbDataReader reader = command.ExecuteReader()) {
						while (reader.Read()) {
							int groupCode = reader.GetInt32(0);
							string groupName = reader.GetString(1);
							DataTable groupData = null;
							command2.Parameters.Clear();
							switch (groupCode) {
								case 100:
									// Загальнодержавні форми
									command2.CommandText = @"select CODE, NAME
                                      from PART
                                      order by SORTNUM";
									break;
								case 200:
									// Бюллетені
									groupData = new DataTable();
									groupData.Columns.Add("CODE", typeof(int));
									groupData.Columns.Add("NAME", typeof(string));
									groupData.Rows.Add(new object[] { 1, "Податкова накладна" });
									groupData.Rows.Add(new object[] { 2, "Додаток 2" });
									break;
								case 300:
									// Регіональні
									command2.CommandText = @"select CODE, NAME
                                      from RDPART
                                      order by NAME";
									break;
								default:
									// Groups with any other code are skipped entirely, so they
									// produce no rows at all, not even the -1 row.
									continue;
							}
							// Only group 200 arrives here with data already filled in, so the
							// other two groups load the result of the query chosen above.
							if (groupData == null) {
								using (FbDataReader reader2 = command2.ExecuteReader()) {
									groupData = new DataTable();
									groupData.Load(reader2);
								}
							}
							res.AddPARTGRPRow(groupCode, groupName, -1, groupCode, string.Empty); // Пункт "усі"
							foreach (DataRow dr in groupData.Rows) {
								// A database NULL name becomes an empty string through
								// DBNull.ToString.
								res.AddPARTGRPRow(groupCode, groupName, System.Convert.ToInt32(dr[0]), groupCode, dr[1].ToString());
							}
						}
					}
				}
			}

			return res;
		}
	}
}
