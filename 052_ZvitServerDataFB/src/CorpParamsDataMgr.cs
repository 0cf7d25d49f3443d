/*
 * Stores and loads four corporate parameters as CODE/VAL text rows in CORPPARAMS. The Params
 * property reads the table on every get and rewrites it on every set. Reading maps each known code
 * to its field and leaves fields at their CorpParams defaults when their row is absent or
 * unreadable. Saving deletes all rows and inserts one row per parameter.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using ZvitServerData;
using ZvitInterface;

namespace ZvitServerDataFB
{
    public class CorpParamsDataMgr : ICorpParamsData
    {
        #region ICorpParamsData Members

        /// <summary>
        /// Each get opens a connection and builds a new CorpParams, so changes to the returned
        /// object are stored only when it is assigned back.
        /// </summary>
        public CorpParams Params
        {
            get { return ReadParams(); }
            set { SaveParams(value); }
        }

        #endregion ICorpParamsData Members

        private static CorpParams ReadParams()
        {
            CorpParams result = new CorpParams();

            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = DBConnect.CreateCommand(conn))
                {
                    cmd.CommandText = "select CODE, VAL from CORPPARAMS";

                    using (var dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Rows with a null code or value are skipped, and codes not handled
                            // below are ignored.
                            if (!dr.IsDBNull(0) && !dr.IsDBNull(1))
                            {
                                int za;
                                switch (dr.GetInt32(0))
                                {
                                    case (int)CorpParamKind.AutoCreateAbsentOrg:
                                        // Only the exact string "1" gives true; "0", "true" or
                                        // anything else gives false.
                                        result.AutoCreateAbsentOrg = (dr.GetString(1) == "1");
                                        break;
                                    case (int)CorpParamKind.UpdateOrgs:
                                        result.UpdateOrgs = (dr.GetString(1) == "1");
                                        break;
                                    case (int)CorpParamKind.DuplReps:
                                        // A value that does not parse, or parses to anything but 0
                                        // or 1, leaves DuplReps at its default.
                                        if (Int32.TryParse(dr.GetString(1), out za))
                                        {
                                            switch (za)
                                            {
                                                case 0:
                                                    result.DuplReps = CorpDuplReps.REPLACE;
                                                    break;
                                                case 1:
                                                    result.DuplReps = CorpDuplReps.IGNORE;
                                                    break;
                                            }
                                        }
                                        break;
                                    case (int)CorpParamKind.SendKvt2:
                                        if (Int32.TryParse(dr.GetString(1), out za))
                                        {
                                            switch (za)
                                            {
                                                case 0:
                                                    result.SendKvt2 = CorpSendKvt2.DontSend;
                                                    break;
                                                case 1:
                                                    result.SendKvt2 = CorpSendKvt2.Send;
                                                    break;
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }
        private static void SaveParams(CorpParams p)
        {
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = DBConnect.CreateCommand(conn))
                {
                    // Deleting every row first leaves the table with exactly the four rows
                    // inserted below. One command with two typed parameters is reused for each
                    // insert.
                    cmd.CommandText = "delete from CORPPARAMS";
                    cmd.ExecuteScalar();

                    cmd.CommandText = @"insert into CORPPARAMS ( CODE, VAL )
                      values( @CODE, @VAL )";

                    cmd.Parameters.Add("CODE", FbDbType.Integer);
                    cmd.Parameters.Add("VAL", FbDbType.VarChar);

                    cmd.Parameters["CODE"].Value = (int)CorpParamKind.AutoCreateAbsentOrg;
                    cmd.Parameters["VAL"].Value = p.AutoCreateAbsentOrg ? "1" : "0";
                    cmd.ExecuteScalar();

                    cmd.Parameters["CODE"].Value = (int)CorpParamKind.UpdateOrgs;
                    cmd.Parameters["VAL"].Value = p.UpdateOrgs ? "1" : "0";
                    cmd.ExecuteScalar();

                    cmd.Parameters["CODE"].Value = (int)CorpParamKind.DuplReps;
                    // The enum is written as its integer into the VarChar parameter. ReadParams
                    // reads it back only when that integer is 0 or 1.
                    cmd.Parameters["VAL"].Value = (int)p.DuplReps;
                    cmd.ExecuteScalar();

                    cmd.Parameters["CODE"].Value = (int)CorpParamKind.SendKvt2;
                    cmd.Parameters["VAL"].Value = (int)p.SendKvt2;
                    cmd.ExecuteScalar();
                }
            }
        }
    }
}
