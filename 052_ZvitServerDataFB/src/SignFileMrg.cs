/*
 * Reads and writes signing packages in a Firebird database: folders in SIGNFILE_FOLDER, package
 * headers in SIGNFILE_M, their files with content and state in SIGNFILE_D, and message operations
 * in SIGNFILE_OPER. Each method that touches the database opens its own connection through
 * DBConnect.NewConnect, runs parameterized commands and disposes them before returning, so calls
 * are linked only through the rows they write. AddFile_M creates a package and returns its id, and
 * AddFile_D attaches files to that id. The GUID that AddFile_M stores in UN_NAME_ID is not
 * returned; GetSIGNFILE_LOAD and GetSignFile read it back, and the GUID-based methods find the
 * package by it. The only instance state is _tatle, which GetSignFile sets before GetSIGNFILE_M
 * and RunSQL fill it.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using FirebirdSql.Data.FirebirdClient;
using ZvitData;
using ZvitInterface;
using ZvitServerData;
using static ZvitData.SignFileDS;

namespace ZvitServerDataFB
{
    public class SignFileMrg : ISignFileData
    {
        /// <summary>
        /// Target table that RunSQL loads rows into; it must be set before RunSQL runs, which
        /// GetSignFile does before calling GetSIGNFILE_M, otherwise Load would be called on null.
        /// </summary>
        private DataTable _tatle;


        /// <summary>
        /// Loads every folder row of the organisation into a fresh SignFileDS as a flat list; the
        /// hierarchy exists only through the IDPARENT values each row carries.
        /// </summary>
        public SignFileDS GetSignFileFolders(long idOrg)
        {
            var signFileDS = new SignFileDS();

            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText = @"select * from SIGNFILE_FOLDER where IDORG = @IDORG";
                cmd.Parameters.AddWithValue("IDORG", idOrg);

                using (var dr = cmd.ExecuteReader())
                    signFileDS.SIGNFILE_FOLDER.Load(dr);
            }

            return signFileDS;
        }

        /// <summary>
        /// Inserts a folder and returns the CODE the database assigns, read back from the RETURNING
        /// clause through an output parameter.
        /// </summary>
        public long AppendFolder(long idOrg, long IdParent, string FolderName)
        {
            long result = -1;
            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText = @" insert into SIGNFILE_FOLDER (IDORG, IDPARENT, FOLDERNAME) " +
                               " VALUES(@idorg, @IDPARENT, @FOLDERNAME) returning CODE";

                cmd.Parameters.AddWithValue("@idorg", idOrg);
                cmd.Parameters.AddWithValue("@FOLDERNAME", FolderName);
                // Any IdParent of zero or below is stored as NULL (no parent); for example
                // AppendFolder(5, 0, "Reports") inserts IDPARENT NULL, while AppendFolder(5, 12,
                // "Q1") stores 12.
                if (IdParent > 0)
                    cmd.Parameters.AddWithValue("@IDPARENT", IdParent);
                else
                    cmd.Parameters.AddWithValue("@IDPARENT", DBNull.Value);

                // The output parameter bound to CODE receives the value produced by "returning
                // CODE" when ExecuteNonQuery runs, and Convert.ToInt64 widens it to long.
                cmd.Parameters.Add("@id", FbDbType.Integer, 0, "CODE")
                  .Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                result = Convert.ToInt64(cmd.Parameters["@id"].Value);
            }

            return result;
        }

        /// <summary>
        /// Renames one folder by CODE; an unknown code updates no rows and raises no error.
        /// </summary>
        public void UpdateFolder(long IdFolder, string FolderName)
        {
            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText = @"UPDATE SIGNFILE_FOLDER 
                      SET FOLDERNAME = @FOLDERNAME  
                      WHERE CODE = @CODE";

                cmd.Parameters.AddWithValue("@CODE", IdFolder);
                cmd.Parameters.AddWithValue("@FOLDERNAME", FolderName);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Only the SIGNFILE_FOLDER row with this CODE is deleted by the statement; nothing here
        /// touches packages or child folders that refer to it.
        /// </summary>
        public void DelFolder(long IdFolder)
        {
            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText = @"DELETE FROM SIGNFILE_FOLDER
                      WHERE CODE = @CODE";

                cmd.Parameters.AddWithValue("@CODE", IdFolder);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Fills two tables of one SignFileDS for an organisation's packages in one folder:
        /// SIGNFILE_M gets one row per package with its highest STATE_ID and that state's name, and
        /// SIGNFILE_D gets the file rows of the same packages, which relate to them through
        /// SIGNFILE_M_ID.
        /// </summary>
        public SignFileDS GetSIGNFILE_LOAD(long idOrg, long usr, long? folderCode)
        {
            var signFileDS = new SignFileDS();
            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                // The same folder condition is spliced into both queries: a null folderCode
                // selects packages whose FOLDER_CODE is null and adds no parameter, while a value
                // is matched through @folderCode. Only this fixed text enters the SQL, never the
                // value itself.
                var qstr = folderCode != null ? " and a.folder_code = @folderCode " : "and a.folder_code is null";

                // Derived table B reduces each package's files to max(STATE_ID), so a package with
                // files in states 1 and 3 is listed once with state 3; the inner join drops
                // packages without any SIGNFILE_D row, and the left join keeps a state id that has
                // no SIGNFILE_STATE entry, with a null STATENAME.
                cmd.CommandText = $@"
select
    A.FOLDER_CODE, A.SIGNFILE_M_ID, A.NAME, A.LOADDATE, C.STATENAME,
    A.UN_NAME_ID, B.STATE_ID
from SIGNFILE_M A
inner join( select SIGNFILE_M_ID, max(STATE_ID) STATE_ID from SIGNFILE_D group by SIGNFILE_M_ID) B on A.SIGNFILE_M_ID = B.SIGNFILE_M_ID
left join SIGNFILE_STATE C on B.STATE_ID = C.SIGNFILE_STATE_ID
where A.IDORG = @IDORG 
      {qstr}
group by A.FOLDER_CODE, A.SIGNFILE_M_ID, A.NAME, A.LOADDATE,
A.UN_NAME_ID,B.STATE_ID, C.STATENAME
                    ";
                cmd.Parameters.AddWithValue("IDORG", idOrg);
                if (folderCode != null)
                    cmd.Parameters.AddWithValue("folderCode", folderCode);
                using (var dr = cmd.ExecuteReader())
                    signFileDS.SIGNFILE_M.Load(dr);

                // The command object is reused for the second query, so the first query's
                // parameters are cleared before they are added again for the new text.
                cmd.Parameters.Clear();

                // Applies the same organisation and folder filter with an inner join, so the file
                // rows belong to exactly the packages loaded above.
                cmd.CommandText =
                    $@"select
                                                    b.signfile_d_id , b.signfile_m_id , b.filename
                                                  from SIGNFILE_M a
                                                  inner join SIGNFILE_D b on a.signfile_m_id=b.signfile_m_id
                                                  where
                                                  a.idorg = @IDORG  {qstr}";


                cmd.Parameters.AddWithValue("IDORG", idOrg);
                if (folderCode != null)
                    cmd.Parameters.AddWithValue("folderCode", folderCode);

                using (var dr = cmd.ExecuteReader())
                    signFileDS.SIGNFILE_D.Load(dr);
            }

            return signFileDS;
        }
        /// <summary>
        /// Sets the FOLDER_CODE of the package whose SIGNFILE_M_ID matches.
        /// </summary>
        public void MoveToFolder(int signfile_m_id, long? IdFolder)
        {
            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText = @"UPDATE SIGNFILE_M 
                      SET FOLDER_CODE = @id_Folder 
                      WHERE SIGNFILE_M_ID = @m_id";

                cmd.Parameters.AddWithValue("@id_Folder", IdFolder);
                cmd.Parameters.AddWithValue("@m_id", signfile_m_id);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns one flat row per file for every package of the organisation across all folders;
        /// the aliases id and file_id let DataTable.Load fill SignFileDataTable by column name.
        /// </summary>
        public SignFileDataTable GetSignFile(long idOrg, long usr)
        {
            SignFileDataTable signFileDataTable = new SignFileDataTable();
            _tatle = new DataTable();
            // _tatle now refers to the returned table itself, so the rows RunSQL loads into _tatle
            // are the rows this method returns.
            _tatle = signFileDataTable;
            string columnsSql =
                $@"  a.signfile_m_id as id, a.name, a.loaddate,
                               b.signfile_d_id as file_id , b.filename,
                               b.state_id , c.statename, a.UN_NAME_ID, a.KVYTANTS";
            GetSIGNFILE_M(columnsSql, idOrg, usr);


            return signFileDataTable;
        }

        private void RunSQL(string sqlText, long idOrg)
        {
            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText = sqlText;
                cmd.Parameters.AddWithValue("IDORG", idOrg);
                using (var dr = cmd.ExecuteReader())
                    _tatle.Load(dr);
            }
        }

        private void GetSIGNFILE_M(string colms, long idOrg, long usr)
        {
            var sql = new System.Text.StringBuilder();
            sql.AppendLine(" select ");
            sql.AppendLine(colms);
            sql.AppendLine(" from SIGNFILE_M a ");
            sql.AppendLine(" inner join SIGNFILE_D b on a.signfile_m_id=b.signfile_m_id ");
            sql.AppendLine(" left join SIGNFILE_state c on b.state_id= c.signfile_state_id ");
            sql.AppendLine(" where");
            sql.AppendLine(" a.idorg = @IDORG");
            RunSQL(sql.ToString(), idOrg);
        }

        /// <summary>
        /// Creates a package header and returns its generated SIGNFILE_M_ID. It also stores a new
        /// GUID in UN_NAME_ID, in Guid.ToString's hyphenated form and upper-cased, which the
        /// GUID-based lookups later match against.
        /// </summary>
        public int AddFile_M(long idOrg, string name, DateTime dtFile, long? folderCole)
        {
            int result = -1;
            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText = @" insert into SIGNFILE_M (IDORG, NAME, LOADDATE, UN_NAME_ID, FOLDER_CODE) " +
                               " VALUES(@idorg, @name, @date, @guid_id, @folderCole) returning signfile_m_id";

                cmd.Parameters.AddWithValue("@idorg", idOrg);
                cmd.Parameters.AddWithValue("@name", name);
                cmd.Parameters.AddWithValue("@date", dtFile);
                cmd.Parameters.AddWithValue("@guid_id", Guid.NewGuid().ToString().ToUpper());
                cmd.Parameters.AddWithValue("@folderCole", folderCole);
                cmd.Parameters.Add("@id", FbDbType.Integer, 0, "signfile_m_id")
                  .Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                result = (int)cmd.Parameters["@id"].Value;
            }
            return result;
        }

        /// <summary>
        /// Inserts one file into a package, with its content and state in the same row, and returns
        /// the new signfile_d_id; signfile_m_id is the id that AddFile_M returned.
        /// </summary>
        public int AddFile_D(int signfile_m_id, string fileName, byte[] fileBytes, int fileStat)
        {
            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText =
                    @" insert into SIGNFILE_D (SIGNFILE_M_ID, FILENAME, FILEDATA, STATE_ID) " +
                    " VALUES(@id_m, @filename, @filedata, @state_id)" +
                    "  returning signfile_d_id";

                cmd.Parameters.AddWithValue("@id_m", signfile_m_id);
                cmd.Parameters.AddWithValue("@filename", fileName);
                cmd.Parameters.AddWithValue("@filedata", fileBytes);
                cmd.Parameters.AddWithValue("@state_id", fileStat);
                cmd.Parameters.Add("@id", FbDbType.Integer, 0, "signfile_d_id")
                  .Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                return (int)cmd.Parameters["@id"].Value;
            }
        }

        /// <summary>
        /// Returns the stored bytes of one file, or an empty array when no row has this id
        /// (ExecuteScalar gives null) or its FILEDATA is NULL, so the result is never null.
        /// </summary>
        public byte[] LoadByteFile(int signfile_d_id)
        {
            byte[] result = new byte[0];

            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.AppendLine(" select FILEDATA ");
            sql.AppendLine(" from SIGNFILE_D ");
            sql.AppendLine(" where ");
            sql.AppendLine(" signfile_d_id = @ID ");

            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText = sql.ToString();
                cmd.Parameters.AddWithValue("ID", signfile_d_id);
                var obj = cmd.ExecuteScalar();
                if (obj != null && obj != DBNull.Value)
                    result = (byte[])obj;
            }

            return result;
        }

        /// <summary>
        /// Lists package name, file name and file id for each file of one package in an untyped
        /// DataTable whose columns come from the reader; an id with no files gives an empty table.
        /// </summary>
        public System.Data.DataTable SaveList(int signfile_m_id)
        {
            System.Data.DataTable result = new DataTable();
            string sql =
                @"select a.name, b.filename, b.signfile_d_id
                                from SIGNFILE_M a
                                inner join SIGNFILE_D b on a.signfile_m_id=b.signfile_m_id
                                where a.signfile_m_id = @id";

            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("id", signfile_m_id);
                using (var dr = cmd.ExecuteReader())
                    result.Load(dr);
            }
            return result;
        }

        /// <summary>
        /// Removes a package and the rows that refer to it, in dependency order on one connection:
        /// first the CARDDOCUREAD marks of DOCTYPE 8 for its operations, then the operations, then
        /// its files, then the header.
        /// </summary>
        public void Delete(int signfile_m_id)
        {
            using (var cn = DBConnect.NewConnect())
            {
                using (var cmd = cn.CreateCommand())
                {
                    // This must run while SIGNFILE_OPER still holds the package's rows, because
                    // the subquery finds the OPER_ID values through them; run later, it would
                    // match nothing and leave those CARDDOCUREAD rows behind. DOCTYPE 8 is the
                    // same value GetSignOper joins on.
                    cmd.CommandText =
                        "delete from CARDDOCUREAD where DOCTYPE = 8 and DOCID in (select OPER_ID from SIGNFILE_OPER where SIGNFILE_M_ID = @id)";
                    cmd.Parameters.AddWithValue("id", signfile_m_id);
                    cmd.ExecuteNonQuery();
                }
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandText =
                        "delete from SIGNFILE_OPER where SIGNFILE_M_ID = @id";
                    cmd.Parameters.AddWithValue("id", signfile_m_id);
                    cmd.ExecuteNonQuery();
                }
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandText =
                        "delete from SIGNFILE_D where signfile_m_id = @id";
                    cmd.Parameters.AddWithValue("id", signfile_m_id);
                    cmd.ExecuteNonQuery();
                }
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandText =
                        "delete from SIGNFILE_M where signfile_m_id = @id";
                    cmd.Parameters.AddWithValue("id", signfile_m_id);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reports whether the organisation already has a package with this name; the count is only
        /// compared with zero, so two or more matches also give true.
        /// </summary>
        public bool NameDocEx(string nameDoc, long idOrg)
        {
            int result = 0;
            string sql = " select count(*) from SIGNFILE_M where name = @name and idorg = @IDORG";

            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText = sql.ToString();
                cmd.Parameters.AddWithValue("name", nameDoc);
                cmd.Parameters.AddWithValue("IDORG", idOrg);
                result = Convert.ToInt32(cmd.ExecuteScalar());
            }

            if (result != 0)
                return true;

            return false;
        }


        /// <summary>
        /// Overwrites both FILEDATA and STATE_ID of the single file row with this SIGNFILE_D_ID.
        /// </summary>
        public void UpdateSign(int signfile_d_id, byte[] cryptBuf, int fileState)
        {
            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText =
                    " Update SIGNFILE_D set " +
                    " FILEDATA = @filedata," +
                    " STATE_ID = @state_id" +
                    " where SIGNFILE_D_ID = @id";

                cmd.Parameters.AddWithValue("id", signfile_d_id);
                cmd.Parameters.AddWithValue("filedata", cryptBuf);
                cmd.Parameters.AddWithValue("state_id", fileState);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The WHERE clause compares the argument with SIGNFILE_M_ID, so every file of that package
        /// gets the new state; UpdateStatusGUID passes it a package id taken from GetID_M.
        /// </summary>
        public void UpdateStatus(int signfile_d_id, int fileState)
        {
            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText =
                    " Update SIGNFILE_D set" +
                    " STATE_ID = @state_id" +
                    " where SIGNFILE_M_ID = @id";

                cmd.Parameters.AddWithValue("id", signfile_d_id);
                cmd.Parameters.AddWithValue("state_id", fileState);
                cmd.ExecuteNonQuery();
            }
        }



        /// <summary>
        /// Maps a package GUID to its SIGNFILE_M_ID and returns 0 when no package matches or the id
        /// is NULL.
        /// </summary>
        public int GetID_M(string guid)
        {
            int result = 0;
            using (var cn = DBConnect.NewConnect())
            {
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select SIGNFILE_M_ID from SIGNFILE_M " +
                                                 " where UN_NAME_ID =@guid";
                    cmd.Parameters.AddWithValue("guid", guid);
                    object obj = cmd.ExecuteScalar();
                    if (obj != null && obj != DBNull.Value)
                        result = Convert.ToInt32(obj);
                }
            }
            return result;
        }

        /// <summary>
        /// Sets the state of every file of the package found by GUID; an unknown GUID yields id 0,
        /// and the update then touches only rows with SIGNFILE_M_ID 0, if any exist.
        /// </summary>
        public void UpdateStatusGUID(string guid, int fileState)
        {
            int signfile_d_id = GetID_M(guid);
            UpdateStatus(signfile_d_id, fileState);
        }

        /// <summary>
        /// Column names can't be bound as parameters, so the name is spliced into the SQL text, and
        /// this check lets through only an identifier: a letter or underscore, then letters,
        /// digits, underscores or $. For example, "KVYTANTS" passes and is returned unchanged,
        /// while "NAME = 1, IDORG" throws ArgumentException before the command runs.
        /// </summary>
        private static string CheckFieldName(string fieldName)
        {
            if (!Regex.IsMatch(fieldName, @"^[A-Za-z_][A-Za-z0-9_$]*$"))
                throw new ArgumentException("Invalid field name", nameof(fieldName));
            return fieldName;
        }

        /// <summary>
        /// Sets one named column of the package with this SIGNFILE_M_ID; the name passes through
        /// CheckFieldName and the value goes in as a parameter.
        /// </summary>
        public void UpdateField_M(int m_id, string fieldName, string fieldData)
        {
            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText =
                    " Update SIGNFILE_M set " +
                    " " + CheckFieldName(fieldName) + " = @fielddata" +
                    " where SIGNFILE_M_ID = @id";

                cmd.Parameters.AddWithValue("id", m_id);
                cmd.Parameters.AddWithValue("fielddata", fieldData);
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Same as the id overload, but selects the package by UN_NAME_ID.
        /// </summary>
        public void UpdateField_M(string guid, string fieldName, string fieldData)
        {
            using (var cn = DBConnect.NewConnect())
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText =
                    " Update SIGNFILE_M set " +
                    " " + CheckFieldName(fieldName) + " = @fielddata" +
                    " where UN_NAME_ID = @guid";

                cmd.Parameters.AddWithValue("guid", guid);
                cmd.Parameters.AddWithValue("fielddata", fieldData);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the package NAME for this GUID as a string; a NULL name becomes an empty string,
        /// because DBNull.ToString() returns "".
        /// </summary>
        public string GetPackageName(string guid)
        {
            string result;
            using (var cn = DBConnect.NewConnect())
            {
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select NAME from SIGNFILE_M " +
                                                 " where UN_NAME_ID = @guid";
                    cmd.Parameters.AddWithValue("guid", guid);
                    result = cmd.ExecuteScalar().ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the OPER_ID of the operation with this GUID and MESS_OP; with several matches,
        /// ExecuteScalar takes the first column of the first row.
        /// </summary>
        public int GetOPER_id(string guid, int messOp)
        {
            int result = 0;
            using (var cn = DBConnect.NewConnect())
            {
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select OPER_ID from SIGNFILE_OPER " +
                                                 " where GUID_NAME = @guid and MESS_OP = @messOp";
                    cmd.Parameters.AddWithValue("guid", guid);
                    cmd.Parameters.AddWithValue("messOp", messOp);
                    result = (int)cmd.ExecuteScalar();
                }
            }
            return result;
        }


        /// <summary>
        /// Records an operation row for a package. For mess_op 0 or 2 it uses the given m_id; for 1
        /// it ignores m_id and reuses the package of an earlier operation with the same GUID; any
        /// other value writes nothing.
        /// </summary>
        public void AddOper(int m_id, string guid, int mess_op, string text_op)
        {
            using (var cn = DBConnect.NewConnect())
            {
                if (mess_op == 0 || mess_op == 2)
                {
                    using (var cmd = cn.CreateCommand())
                    {
                        cmd.CommandText =
                            " insert into SIGNFILE_OPER (SIGNFILE_M_ID, GUID_NAME, MESS_OP, TEXT_OP) " +
                            " values (@SIGNFILE_M_ID, @GUID_NAME, @MESS_OP, @TEXT_OP) ";
                        cmd.Parameters.AddWithValue("SIGNFILE_M_ID", m_id);
                        cmd.Parameters.AddWithValue("GUID_NAME", guid);
                        cmd.Parameters.AddWithValue("MESS_OP", mess_op);
                        cmd.Parameters.AddWithValue("TEXT_OP", text_op);
                        cmd.ExecuteNonQuery();
                    }
                }
                // Worked case: if an operation with guid G was stored earlier for package 42,
                // AddOper(0, G, 1, text) inserts a new row with SIGNFILE_M_ID 42; if no row has G,
                // nothing is inserted.
                if (mess_op == 1)
                {
                    int m_signfile_m_id = 0;
                    using (var cmd = cn.CreateCommand())
                    {
                        cmd.CommandText = "select SIGNFILE_M_ID from SIGNFILE_OPER " +
                                                 " where GUID_NAME = @guid";
                        cmd.Parameters.AddWithValue("guid", guid);
                        // ExecuteScalar returns null when no operation has this guid, and the id
                        // then stays zero.
                        object obj = cmd.ExecuteScalar();
                        if (obj != null && obj != DBNull.Value)
                            m_signfile_m_id = Convert.ToInt32(obj);
                    }
                    if (m_signfile_m_id != 0)
                    {
                        using (var cmd = cn.CreateCommand())
                        {
                            cmd.CommandText =
                                " insert into SIGNFILE_OPER (SIGNFILE_M_ID, GUID_NAME, MESS_OP, TEXT_OP) " +
                                " values (@SIGNFILE_M_ID, @GUID_NAME, @MESS_OP, @TEXT_OP) ";
                            cmd.Parameters.AddWithValue("SIGNFILE_M_ID", m_signfile_m_id);
                            cmd.Parameters.AddWithValue("GUID_NAME", guid);
                            cmd.Parameters.AddWithValue("MESS_OP", mess_op);
                            cmd.Parameters.AddWithValue("TEXT_OP", text_op);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists a package's operations for one user. The DOCTYPE and USR tests sit in the join
        /// condition rather than in WHERE, so every operation is returned, and its doctype column
        /// is 8 where that user has a CARDDOCUREAD row for it and null otherwise.
        /// </summary>
        public SignOperDataTable GetSignOper(int m_id, long usr)
        {
            SignOperDataTable signOperDataTable = new SignOperDataTable();
            using (var cn = DBConnect.NewConnect())
            {
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandText =
                        @"select OPER_ID, SIGNFILE_M_ID, GUID_NAME, MESS_OP, TEXT_OP , U.doctype
                                    from SIGNFILE_OPER S
                                    left join CARDDOCUREAD U ON S.OPER_ID = U.DOCID
                                    and U.DOCTYPE = 8 and U.USR = @USR
                                    where SIGNFILE_M_ID = @SIGNFILE_M_ID";

                    cmd.Parameters.AddWithValue("SIGNFILE_M_ID", m_id);
                    cmd.Parameters.AddWithValue("USR", usr);
                    using (var dr = cmd.ExecuteReader())
                        signOperDataTable.Load(dr);
                }
            }

            return signOperDataTable;
        }

    }
}
