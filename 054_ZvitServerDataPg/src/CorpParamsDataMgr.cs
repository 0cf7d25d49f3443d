/*
 * Keeps the consolidation settings as code and text-value rows in CORPPARAMS. Reading Params
 * queries the table and maps each known code onto a new CorpParams, and assigning Params deletes
 * every row and inserts one row per setting, four in all. Nothing is cached, so every get or set
 * goes to the database.
 */
using Npgsql;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataPg
{
    internal class CorpParamsDataMgr : ICorpParamsData
    {
        public CorpParams Params
        {
            get { return ReadParams(); }
            set { SaveParams(value); }
        }

        /// <summary>
        /// Rows with a null code or value and rows with unknown codes are skipped, and a setting
        /// with no usable row keeps the value CorpParams starts with.
        /// </summary>
        private static CorpParams ReadParams()
        {
            CorpParams p = new CorpParams();
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "select CODE, VAL from CORPPARAMS";
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                        {
                            switch (reader.GetInt32(0))
                            {
                                case (int)CorpParamKind.AutoCreateAbsentOrg:
                                    // Only the exact text "1" counts as true; any other text is
                                    // false.
                                    p.AutoCreateAbsentOrg = reader.GetString(1) == "1";
                                    break;
                                case (int)CorpParamKind.UpdateOrgs:
                                    p.UpdateOrgs = reader.GetString(1) == "1";
                                    break;
                                case (int)CorpParamKind.DuplReps:
                                    int i;
                                    // Text that is not a number, or a number other than 0 or 1,
                                    // leaves DuplReps unchanged. The same holds for SendKvt2
                                    // below.
                                    if (int.TryParse(reader.GetString(1), out i))
                                        switch (i)
                                        {
                                            case 0:
                                                p.DuplReps = CorpDuplReps.Replace;
                                                break;
                                            case 1:
                                                p.DuplReps = CorpDuplReps.Duplicate;
                                                break;
                                        }
                                    break;
                                case (int)CorpParamKind.SendKvt2:
                                    int j;
                                    if (int.TryParse(reader.GetString(1), out j))
                                        switch (j)
                                        {
                                            case 0:
                                                p.SendKvt2 = CorpSendKvt2.DontSend;
                                                break;
                                            case 1:
                                                p.SendKvt2 = CorpSendKvt2.Send;
                                                break;
                                        }
                                    break;
                            }
                        }
                }
            }
            return p;
        }

        private static void SaveParams(CorpParams p)
        {
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = conn.CreateCommand())
            {
                // Every row is deleted first so each code appears once after the save.
                cmd.CommandText = "delete from CORPPARAMS";
                cmd.ExecuteScalar();

                cmd.CommandText = @"insert into CORPPARAMS ( CODE, VAL )
                      values( :CODE, :VAL )";

                // The two parameters are created once and reused, and only their values change for
                // each insert.
                cmd.Parameters.Add("CODE", NpgsqlTypes.NpgsqlDbType.Integer);
                cmd.Parameters.Add("VAL", NpgsqlTypes.NpgsqlDbType.Varchar);

                // The enum is written as its number (the provider takes no enum for an Integer
                // parameter); the read side compares the code as an int, so the numbers must stay stable.
                cmd.Parameters["CODE"].Value = (int)CorpParamKind.AutoCreateAbsentOrg;
                cmd.Parameters["VAL"].Value = p.AutoCreateAbsentOrg ? "1" : "0";
                cmd.ExecuteScalar();

                cmd.Parameters["CODE"].Value = (int)CorpParamKind.UpdateOrgs;
                cmd.Parameters["VAL"].Value = p.UpdateOrgs ? "1" : "0";
                cmd.ExecuteScalar();

                cmd.Parameters["CODE"].Value = (int)CorpParamKind.DuplReps;
                // Written as the enum's number, but the reader maps only 0 to Replace and 1 to
                // Duplicate, so a value survives a save and read only if those enum members are 0
                // and 1; the same holds for SendKvt2.
                cmd.Parameters["VAL"].Value = ((int)p.DuplReps).ToString();
                cmd.ExecuteScalar();

                cmd.Parameters["CODE"].Value = (int)CorpParamKind.SendKvt2;
                cmd.Parameters["VAL"].Value = ((int)p.SendKvt2).ToString();
                cmd.ExecuteScalar();
            }
        }
    }
}
