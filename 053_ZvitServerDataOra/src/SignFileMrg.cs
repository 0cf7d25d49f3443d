/*
 * Stores signed-file packages for an organisation in Oracle: folders in SIGNFILE_FOLDER, package
 * headers in SIGNFILE_M, their files with content and state in SIGNFILE_D, and operation messages
 * in SIGNFILE_OPER, with read marks in CARDDOCUREAD. Each query runs on a connection opened
 * through DBConnect.NewConnect inside the method that issues it and disposed before that method
 * returns. A package is created with AddFile_M, whose returned id keys AddFile_D and whose
 * generated UN_NAME_ID GUID is what GetID_M, GetPackageName and the GUID overload of UpdateField_M
 * look up. GetSignFile is the only path that uses the _tatle field: it points the field at its
 * result table, then GetSIGNFILE_M builds the query and RunSQL loads into it.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using ZvitData;
using Devart.Data.Oracle;
using ZvitServerData;
using System.Data;
using System.Windows.Forms;


namespace ZvitServerDataOra
{
    public class SignFileMrg : ZvitServerData.ISignFileData
    {
         /// <summary>
         /// Loads every folder row of the organisation as a flat list; any nesting is carried only
         /// by each row's IDPARENT value.
         /// </summary>
         public ZvitData.SignFileDS GetSignFileFolders(long idOrg)
        {
            SignFileDS ds = new SignFileDS();
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "select * from SIGNFILE_FOLDER where IDORG = :IDORG";
                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    using (OracleDataReader reader = cmd.ExecuteReader())
                    {
                        ds.SIGNFILE_FOLDER.Load(reader);
                    }
                }
            }
            return ds;
        }
        
        /// <summary>
        /// Returns the CODE the database assigns to the new row, read from the RETURNING output
        /// parameter after the insert has run.
        /// </summary>
        public long AppendFolder(long idOrg, long IdParent, string FolderName)
        {
            long id = -1;
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = " insert into SIGNFILE_FOLDER (IDORG, IDPARENT, FOLDERNAME) " +
                        " VALUES(:idorg, :IDPARENT, :FOLDERNAME) RETURNING CODE INTO :id";

                    cmd.Parameters.AddWithValue("idorg", idOrg);
                    cmd.Parameters.AddWithValue("FOLDERNAME", FolderName);

                    // A non-positive parent id stores NULL, giving a folder with no parent:
                    // IdParent 0 or -1 both give IDPARENT null.
                    if (IdParent > 0)
                    {
                        cmd.Parameters.AddWithValue("IDPARENT", IdParent);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("IDPARENT", DBNull.Value);
                    }
                    
                    // Int64 output parameter; the insert's RETURNING CODE INTO :id clause fills
                    // it, and it can only be read after ExecuteNonQuery.
                    cmd.Parameters.Add("id", OracleDbType.Int64, 0, "CODE");
                    cmd.Parameters["id"].Direction = ParameterDirection.Output;
                    cmd.ExecuteNonQuery();
                    id = Convert.ToInt64(cmd.Parameters["id"].Value);
                }
            }
            return id;
        }

        /// <summary>
        /// Renames only the folder whose CODE matches; an unknown code updates no row and raises
        /// nothing.
        /// </summary>
        public void UpdateFolder(long IdFolder, string FolderName)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "UPDATE SIGNFILE_FOLDER \r\n" +
                  "                      SET FOLDERNAME = :FOLDERNAME  \r\n" +
                  "                      WHERE CODE = :CODE";
                    cmd.Parameters.AddWithValue("CODE", IdFolder);
                    cmd.Parameters.AddWithValue("FOLDERNAME", FolderName);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes just the SIGNFILE_FOLDER row with this CODE; no other table is touched by this
        /// method.
        /// </summary>
        public void DelFolder(long IdFolder)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "DELETE FROM SIGNFILE_FOLDER\r\n" +
                  "                      WHERE CODE = :CODE";
                    cmd.Parameters.AddWithValue("CODE", IdFolder);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Fills two tables of one dataset: package headers with their current state into
        /// SIGNFILE_M, then file rows into SIGNFILE_D, both limited to the organisation and to the
        /// same folder condition.
        /// </summary>
        public ZvitData.SignFileDS GetSIGNFILE_LOAD(long idOrg, long usr, long? folderCode)
        {
            SignFileDS ds = new SignFileDS();

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    // A null folderCode selects packages outside any folder and binds no
                    // folderCode parameter; otherwise the bound value picks one folder. The same
                    // text is spliced into both queries below.
                    string filter = folderCode == null ? "and a.folder_code is null" : " and a.folder_code = :folderCode ";
                    // Subquery B keeps one row per package with its highest STATE_ID, so a package
                    // whose files have states 2 and 5 shows state 5 and that state's name; the
                    // inner join drops packages with no SIGNFILE_D rows, and the left join keeps
                    // rows whose state has no SIGNFILE_STATE entry.
                    cmd.CommandText = $@"
select
    A.FOLDER_CODE, A.SIGNFILE_M_ID, A.NAME, A.LOADDATE, C.STATENAME,
    A.UN_NAME_ID, B.STATE_ID
from SIGNFILE_M A
inner join( select SIGNFILE_M_ID, max(STATE_ID) STATE_ID from SIGNFILE_D group by SIGNFILE_M_ID) B on A.SIGNFILE_M_ID = B.SIGNFILE_M_ID
left join SIGNFILE_STATE C on B.STATE_ID = C.SIGNFILE_STATE_ID
where A.IDORG = :IDORG 
      {filter}
group by A.FOLDER_CODE, A.SIGNFILE_M_ID, A.NAME, A.LOADDATE,
A.UN_NAME_ID,  B.STATE_ID, C.STATENAME
                    ";
                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    if (folderCode != null) cmd.Parameters.AddWithValue("folderCode", folderCode);

                    using (OracleDataReader reader = cmd.ExecuteReader())
                    {
                        ds.SIGNFILE_M.Load(reader);
                    }
                    // The command is reused, so the first query's bindings are cleared and bound
                    // again for the second text.
                    cmd.Parameters.Clear();
                    // Returns one row per file of the same packages, without content;
                    // signfile_m_id ties each file to a header loaded above.
                    cmd.CommandText = string.Format(@"select
                                                    b.signfile_d_id , b.signfile_m_id , b.filename
                                                  from SIGNFILE_M a
                                                  inner join SIGNFILE_D b on a.signfile_m_id=b.signfile_m_id
                                                  where
                                                  a.idorg = :IDORG  {0}", filter);
                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    if (folderCode != null) cmd.Parameters.AddWithValue("folderCode", folderCode);

                    using (OracleDataReader reader = cmd.ExecuteReader())
                    {
                        ds.SIGNFILE_D.Load(reader);
                    }
                }
            }
            return ds;
        }
        /// <summary>
        /// Sets the FOLDER_CODE of the SIGNFILE_M row with this id to IdFolder.
        /// </summary>
        public void MoveToFolder(int signfile_m_id, long? IdFolder)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "UPDATE SIGNFILE_M \r\n" +
                  "                      SET FOLDER_CODE = :id_Folder \r\n" +
                  "                      WHERE SIGNFILE_M_ID = :m_id";
                    cmd.Parameters.AddWithValue("id_Folder", IdFolder);
                    cmd.Parameters.AddWithValue("m_id", signfile_m_id);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Target table for RunSQL; GetSignFile assigns it right before the load, so it holds that
        /// method's last result.
        /// </summary>
        DataTable _tatle;
        public ZvitData.SignFileDS.SignFileDataTable GetSignFile(long idOrg, long usr)
        {
            SignFileDS.SignFileDataTable tbl = new SignFileDS.SignFileDataTable();
            _tatle = new DataTable();
            _tatle = tbl;
            // The aliases id and file_id give the reader the column names that DataTable.Load
            // matches against the typed table's columns.
            string cols = $@"  a.signfile_m_id as id, a.name, a.loaddate,
                               b.signfile_d_id as file_id , b.filename,
                               b.state_id , c.statename, a.UN_NAME_ID, a.KVYTANTS";
            // Loads into tbl through _tatle, which was pointed at it above; the assignment must
            // come before this call or the rows land in another table.
            GetSIGNFILE_M(cols, idOrg, usr);
            return tbl;
        }

        /// <summary>
        /// Runs a query that binds only :IDORG and appends its rows to whatever table _tatle holds
        /// at that moment.
        /// </summary>
        private void RunSQL(string sqlText, long idOrg)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sqlText;
                    cmd.Parameters.AddWithValue("IDORG", idOrg);

                    using (OracleDataReader reader = cmd.ExecuteReader())
                    {
                        _tatle.Load(reader);
                    }
                }
            }
        }

        /// <summary>
        /// colms is placed as select-list text; the query joins each package to its files (inner,
        /// so packages without files are absent) and to the file's state name (left, so a file with
        /// an unknown state is still listed), for one organisation.
        /// </summary>
        private void GetSIGNFILE_M(string colms, long idOrg, long usr)
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendLine(" select ");
            sql.AppendLine(colms); 
            sql.AppendLine(" from SIGNFILE_M a ");
            sql.AppendLine(" inner join SIGNFILE_D b on a.signfile_m_id=b.signfile_m_id ");
            sql.AppendLine(" left join SIGNFILE_state c on b.state_id= c.signfile_state_id ");
            sql.AppendLine(" where");
            sql.AppendLine(" a.idorg = :IDORG");

            RunSQL(sql.ToString(), idOrg);
        }

        /// <summary>
        /// Creates a package header with a fresh upper-case GUID as UN_NAME_ID and returns the
        /// database-assigned id. The Int64 output is narrowed with Convert.ToInt32, which throws
        /// OverflowException for values above Int32.MaxValue.
        /// </summary>
        public int AddFile_M(long idOrg, string name, DateTime dtFile, long? folderCole)
        {
            int signfile_m_id = -1;
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = " insert into SIGNFILE_M (IDORG, NAME, LOADDATE, UN_NAME_ID, FOLDER_CODE) " +
                        " VALUES(:idorg, :name_txt, :date_file, :guid_id, :folderCole) RETURNING signfile_m_id INTO :signfile_m_id";

                    cmd.Parameters.AddWithValue("idorg", idOrg);
                    cmd.Parameters.AddWithValue("name_txt", name);
                    cmd.Parameters.AddWithValue("date_file", dtFile);
                    cmd.Parameters.AddWithValue("guid_id", Guid.NewGuid().ToString().ToUpper());
                    cmd.Parameters.AddWithValue("folderCole", folderCole);
                    cmd.Parameters.Add("signfile_m_id", OracleDbType.Int64).Direction = ParameterDirection.Output;

                    cmd.ExecuteNonQuery();
                    signfile_m_id = Convert.ToInt32(cmd.Parameters["signfile_m_id"].Value);
                }
            }
            return signfile_m_id;
        }

        /// <summary>
        /// Stores one file of a package with its bytes and initial state, and returns the new
        /// SIGNFILE_D id taken from the RETURNING clause.
        /// </summary>
        public int AddFile_D(int signfile_m_id, string fileName, byte[] fileBytes, int fileStat)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = " insert into SIGNFILE_D (SIGNFILE_M_ID, FILENAME, FILEDATA, STATE_ID) " +
                        " VALUES(:id_m, :filename, :filedata, :state_id) " +
                        " RETURNING signfile_d_id INTO :signfile_d_id ";

                    cmd.Parameters.AddWithValue("id_m", signfile_m_id);
                    cmd.Parameters.AddWithValue("filename", fileName);
                    cmd.Parameters.AddWithValue("filedata", fileBytes);
                    cmd.Parameters.AddWithValue("state_id", fileStat);
                    OracleParameter resultParam = new OracleParameter("signfile_d_id", OracleDbType.Int64);
                    resultParam.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(resultParam);
                    cmd.ExecuteNonQuery();
                    return Convert.ToInt32(cmd.Parameters["signfile_d_id"].Value);
                }
            }
        }

        /// <summary>
        /// Returns the stored bytes of one file, or an empty array when no row matches or FILEDATA
        /// is NULL.
        /// </summary>
        public byte[] LoadByteFile(int signfile_d_id)
        {
            byte[] result = new byte[0];
            StringBuilder text = new StringBuilder();
            text.AppendLine(" select FILEDATA ");
            text.AppendLine(" from SIGNFILE_D ");
            text.AppendLine(" where ");
            text.AppendLine(" signfile_d_id = :ID ");

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = text.ToString();
                    cmd.Parameters.AddWithValue("ID", signfile_d_id);
                    object val = cmd.ExecuteScalar();
                    if (val != null && val != DBNull.Value)
                    {
                        result = (byte[])val;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Lists every file of one package, with the package name repeated on each row;
        /// signfile_d_id is the key that LoadByteFile takes.
        /// </summary>
        public DataTable SaveList(int signfile_m_id)
        {
            DataTable tbl;
            tbl = new DataTable();

            string sql = @"select a.name, b.filename, b.signfile_d_id
                                from SIGNFILE_M a
                                inner join SIGNFILE_D b on a.signfile_m_id=b.signfile_m_id
                                where a.signfile_m_id = :id";
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("id", signfile_m_id);

                    using (OracleDataReader reader = cmd.ExecuteReader())
                    {
                        tbl.Load(reader);
                    }
                }
            }


            return tbl;
        }

        /// <summary>
        /// Removes a package and its dependants child-first on one connection. The first delete
        /// finds read marks through SIGNFILE_OPER, so it has to run before the operations are
        /// deleted, or this query could no longer reach those marks.
        /// </summary>
        public void Delete(int signfile_m_id)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                // Видалення прочитанних документів 
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "delete from CARDDOCUREAD where DOCTYPE = 8 and DOCID in (select OPER_ID from SIGNFILE_OPER where SIGNFILE_M_ID = :id)";
                    cmd.Parameters.AddWithValue("id", signfile_m_id);
                    cmd.ExecuteNonQuery();
                }

                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "delete from SIGNFILE_OPER where SIGNFILE_M_ID = :id";
                    cmd.Parameters.AddWithValue("id", signfile_m_id);
                    cmd.ExecuteNonQuery();
                }
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "delete from SIGNFILE_D where signfile_m_id = :id";
                    cmd.Parameters.AddWithValue("id", signfile_m_id);
                    cmd.ExecuteNonQuery();
                }
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "delete from SIGNFILE_M where signfile_m_id = :id";
                    cmd.Parameters.AddWithValue("id", signfile_m_id);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Tells whether the organisation already has a package with exactly this name; any count
        /// above zero gives true.
        /// </summary>
        public bool NameDocEx(string nameDoc, long idOrg)
        {
            int r = 0;
            string sql = " select count(*) from SIGNFILE_M where name = :name_txt " +
                " and idorg = :IDORG";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql.ToString();
                    cmd.Parameters.AddWithValue("name_txt", nameDoc);
                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    object val = cmd.ExecuteScalar();
                    r = val == null ? 0 : Convert.ToInt32(val);
                }
            }

            return r != 0;
        }

        /// <summary>
        /// Replaces one file's content and state in a single statement, keyed by SIGNFILE_D_ID.
        /// </summary>
        public void UpdateSign(int signfile_d_id, byte[] cryptBuf, int fileState)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = " Update SIGNFILE_D set " +
                        " FILEDATA = :filedata, STATE_ID = :state_id" +
                        " where SIGNFILE_D_ID = :id";

                    cmd.Parameters.AddWithValue("id", signfile_d_id);
                    cmd.Parameters.AddWithValue("filedata", cryptBuf);
                    cmd.Parameters.AddWithValue("state_id", fileState);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Sets STATE_ID on every SIGNFILE_D row whose SIGNFILE_M_ID equals the argument, so all
        /// files of that package get the same state.
        /// </summary>
        public void UpdateStatus(int signfile_d_id, int fileState)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = " Update SIGNFILE_D set " +
                        " STATE_ID = :state_id" +
                        " where SIGNFILE_M_ID = :id";

                    cmd.Parameters.AddWithValue("id", signfile_d_id);
                    cmd.Parameters.AddWithValue("state_id", fileState);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Finds a package id by its UN_NAME_ID; returns 0 when no row or a NULL id comes back.
        /// </summary>
        public int GetID_M(string guid)
        {
            int id = 0;
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "select SIGNFILE_M_ID from SIGNFILE_M " +
                                        " where UN_NAME_ID =:guid";
                    cmd.Parameters.AddWithValue("guid", guid);
                    object val = cmd.ExecuteScalar();
                    if (val != null && val != DBNull.Value)
                    {
                        id = Convert.ToInt32(val);
                    }
                }
            }
            return id;
        }

        /// <summary>
        /// Resolves the GUID to a package id and passes it on; with an unknown GUID that id is 0,
        /// and UpdateStatus runs with 0.
        /// </summary>
        public void UpdateStatusGUID(string guid, int fileState)
        {
            int fileName = GetID_M(guid);
            UpdateStatus(fileName, fileState);
        }

        /// <summary>
        /// Field names are concatenated into the SQL text, not bound, so only plain identifiers
        /// pass: "NAME" is returned unchanged, while null, "1X" or "NAME = 1" throw
        /// ArgumentException before the statement runs.
        /// </summary>
        private static string CheckFieldName(string fieldName)
        {
            if (fieldName == null || !Regex.IsMatch(fieldName, "^[A-Za-z_][A-Za-z0-9_]*$"))
                throw new ArgumentException("Invalid field name", "fieldName");
            return fieldName;
        }

        /// <summary>
        /// Writes a string value into one named SIGNFILE_M column of the package with this id.
        /// </summary>
        public void UpdateField_M(int m_id, string fieldName, string fieldData)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = " Update SIGNFILE_M set " +
                        " " + CheckFieldName(fieldName) + " = :fielddata" + 
                        " where SIGNFILE_M_ID = :id";

                    cmd.Parameters.AddWithValue("id", m_id);
                    cmd.Parameters.AddWithValue("fielddata", fieldData);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Same update, keyed by the package's UN_NAME_ID GUID instead of its numeric id.
        /// </summary>
        public void UpdateField_M(string guid, string fieldName, string fieldData)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = " Update SIGNFILE_M set " +
                        " " + CheckFieldName(fieldName) + " = :fielddata" +
                        " where UN_NAME_ID = :guid";

                    cmd.Parameters.AddWithValue("guid", guid);
                    cmd.Parameters.AddWithValue("fielddata", fieldData);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the package NAME for a GUID; when no row matches, ExecuteScalar gives null and
        /// the ToString call throws NullReferenceException.
        /// </summary>
        public string GetPackageName(string guid)
        {
            string fileName = "";
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "select NAME from SIGNFILE_M " +
                                        " where UN_NAME_ID = :guid";

                    cmd.Parameters.AddWithValue("guid", guid);
                    fileName = cmd.ExecuteScalar().ToString(); 
                }
            }
            return fileName;
        }

        /// <summary>
        /// Finds the operation id for a GUID and MESS_OP pair; Convert.ToInt32 turns a missing row
        /// (null) into 0, but a NULL OPER_ID (DBNull) makes it throw.
        /// </summary>
        public int GetOPER_id(string guid, int messOp)
        {
            int id = 0;
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "select OPER_ID from SIGNFILE_OPER " +
                                        " where GUID_NAME =:guid and MESS_OP = :messOp";
                    cmd.Parameters.AddWithValue("guid", guid);
                    cmd.Parameters.AddWithValue("messOp", messOp);
                    id = Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            return id;
        }

        /// <summary>
        /// Records an operation message for a package. Which package id gets stored depends on
        /// mess_op, and values other than 0, 1 and 2 write nothing.
        /// </summary>
        public void AddOper(int m_id, string guid, int mess_op, string text_op)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                if (mess_op == 0 || mess_op == 2)
                {
                    using (OracleCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = " insert into SIGNFILE_OPER (SIGNFILE_M_ID, GUID_NAME, MESS_OP, TEXT_OP) " +
                            " values (:SIGNFILE_M_ID, :GUID_NAME, :MESS_OP, :TEXT_OP) ";

                        cmd.Parameters.AddWithValue("SIGNFILE_M_ID", m_id);
                        cmd.Parameters.AddWithValue("GUID_NAME", guid);
                        cmd.Parameters.AddWithValue("MESS_OP", mess_op);
                        cmd.Parameters.AddWithValue("TEXT_OP", text_op);

                        cmd.ExecuteNonQuery();
                    }
                }

                // Если датск вернул вручную отправил
                if (mess_op == 1)
                {
                    // For mess_op 1 the m_id argument is ignored: the package comes from an
                    // earlier operation with the same GUID (the first row returned if there are
                    // several), and if none exists Convert.ToInt32 yields 0 and no row is
                    // inserted.
                    int id_m = 0;
                    using (OracleCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "select SIGNFILE_M_ID from SIGNFILE_OPER " +
                                        " where GUID_NAME =:guid";
                        cmd.Parameters.AddWithValue("guid", guid);
                        id_m = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                    if (id_m != 0)
                    {
                        using (OracleCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = " insert into SIGNFILE_OPER (SIGNFILE_M_ID, GUID_NAME, MESS_OP, TEXT_OP) " +
                                " values (:SIGNFILE_M_ID, :GUID_NAME, :MESS_OP, :TEXT_OP) ";

                            cmd.Parameters.AddWithValue("SIGNFILE_M_ID", id_m);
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
        /// Lists a package's operations; the left join fills doctype with 8 when this user has a
        /// CARDDOCUREAD row for the operation and leaves it NULL otherwise, so that column
        /// separates operations with and without a read mark.
        /// </summary>
        public SignFileDS.SignOperDataTable GetSignOper(int m_id, long usr)
        {
            SignFileDS.SignOperDataTable tbl = new SignFileDS.SignOperDataTable();

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"select OPER_ID, SIGNFILE_M_ID, GUID_NAME, MESS_OP, TEXT_OP , U.doctype
                                    from SIGNFILE_OPER S
                                    left join CARDDOCUREAD U ON S.OPER_ID = U.DOCID
                                    and U.DOCTYPE = 8 and U.USR = :USR
                                    where SIGNFILE_M_ID = :SIGNFILE_M_ID";

                    cmd.Parameters.AddWithValue("SIGNFILE_M_ID", m_id);
                    cmd.Parameters.AddWithValue("USR", usr);
                    using (OracleDataReader reader = cmd.ExecuteReader())
                    {
                        tbl.Load(reader);
                    }
                }
            }
            return tbl;
        }
    }
}
