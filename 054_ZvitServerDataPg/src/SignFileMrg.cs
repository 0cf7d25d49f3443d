/*
 * Reads and writes signed-file packages in PostgreSQL: folders in SIGNFILE_FOLDER, one master row
 * per package in SIGNFILE_M, its files with bytes and state in SIGNFILE_D, and its message history
 * in SIGNFILE_OPER, with per-user marks in CARDDOCUREAD. Every public method gets its own
 * connection from DBConnect.NewConnect and disposes it, so no connection or transaction spans two
 * calls. A package is created by AddFile_M, which returns the master id and stores a fresh GUID in
 * UN_NAME_ID. AddFile_D then adds each file under that id, and the GUID-based methods later find
 * the package again through UN_NAME_ID. The only instance state is _tatle, which GetSignFile sets
 * before GetSIGNFILE_M and RunSQL fill it.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using ZvData;
using System.Data.Common;
using ZvitData;
using Npgsql;

namespace ZvitServerDataPg
{
    public class SignFileMrg : ZvitServerData.ISignFileData
    {

        /// <summary>
        /// RunSQL loads rows into whatever table this refers to. GetSignFile points it at the table
        /// it returns, so it holds the table of the most recent GetSignFile call.
        /// </summary>
        private DataTable _tatle;

        /// <summary>
        /// The first character must be a letter or underscore, and the rest letters, digits or
        /// underscores. For example, KVYTANTS and UN_NAME_ID pass, while "1A", "NAME DESC" and ""
        /// fail.
        /// </summary>
        private static readonly Regex FieldNameRegex = new Regex(@"^[A-Za-z_][A-Za-z0-9_]*$");

        /// <summary>
        /// Guards both UpdateField_M overloads, which splice the column name into the SQL text. A
        /// null or non-matching name throws ArgumentException before any connection is requested.
        /// </summary>
        private static void CheckFieldName(string fieldName)
        {
            if (fieldName == null || !FieldNameRegex.IsMatch(fieldName))
                throw new ArgumentException("Invalid field name", "fieldName");
        }

        /// <summary>
        /// Завантажити папки для файлів
        /// </summary>
        /// <param name="idOrg"></param>
        /// <returns></returns>
        public SignFileDS GetSignFileFolders(long idOrg)
        {
            // Only the SIGNFILE_FOLDER table of a new dataset is filled. It gets every folder row
            // of the organisation as a flat list, and nesting is expressed only through IDPARENT.
            SignFileDS ds = new SignFileDS();
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select * from SIGNFILE_FOLDER where IDORG = :IDORG";
                    cmd.Parameters.AddWithValue("IDORG", idOrg);

                    // Load appends to the typed table. The dataset's other tables stay empty.
                    using (NpgsqlDataReader r = cmd.ExecuteReader(CommandBehavior.Default)) { ds.SIGNFILE_FOLDER.Load(r); }
                }
            }

            return ds;
        }

        /// <summary>
        /// <para>"Додати папку"</para>
        /// Повертає id main folder || більші ніж 0
        /// </summary>
        /// <param name="idOrg"></param>
        /// <param name="IdParent"></param>
        /// <param name="FolderName"></param>
        /// <returns></returns>
        public long AppendFolder(long idOrg, long IdParent, string FolderName)
        {
            long folderID = -1;
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = " insert into SIGNFILE_FOLDER (IDORG, IDPARENT, FOLDERNAME) " +
                                      " VALUES(:idorg, :IDPARENT, :FOLDERNAME) RETURNING CODE id";
                    cmd.Parameters.AddWithValue("idorg", idOrg);
                    cmd.Parameters.AddWithValue("FOLDERNAME", FolderName);
                    // A parent id of 0 or less stores NULL in IDPARENT, giving a folder with no
                    // parent. For example, AppendFolder(org, 0, "Signed") adds a parentless
                    // folder, and AppendFolder(org, 12, "Signed") nests it under folder 12.
                    if (IdParent > 0)
                    {
                        cmd.Parameters.AddWithValue("IDPARENT", IdParent);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("IDPARENT", DBNull.Value);
                    }

                    // Npgsql fills this output parameter from the single row that RETURNING
                    // yields, so after ExecuteNonQuery it holds the CODE generated for the new
                    // folder.
                    cmd.Parameters.Add("id", NpgsqlTypes.NpgsqlDbType.Integer, 0, "CODE").Direction = ParameterDirection.Output;
                    cmd.ExecuteNonQuery();
                    folderID = Convert.ToInt64(cmd.Parameters["id"].Value);
                }
            }

            return folderID;
        }

        /// <summary>
        /// <para>"редагувати папку"</para>
        /// </summary>
        /// <param name="IdFolder"></param>
        public void UpdateFolder(long IdFolder, string FolderName)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    // Renames by CODE alone. An unknown CODE updates no row and raises no error.
                    cmd.CommandText = @"UPDATE SIGNFILE_FOLDER 
                      SET FOLDERNAME = :FOLDERNAME  
                      WHERE CODE = :CODE";
                    cmd.Parameters.AddWithValue("CODE", IdFolder);
                    cmd.Parameters.AddWithValue("FOLDERNAME", FolderName);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// <para>"видалити папку"</para>
        /// </summary>
        /// <param name="IdFolder"></param>
        public void DelFolder(long IdFolder)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    // Only the folder row is deleted. SIGNFILE_M rows whose FOLDER_CODE holds this
                    // code, and folders whose IDPARENT points here, are not touched by this
                    // statement.
                    cmd.CommandText = @"DELETE FROM SIGNFILE_FOLDER
                      WHERE CODE = :CODE";
                    cmd.Parameters.AddWithValue("CODE", IdFolder);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        
        /// <summary>
        /// <para>Завантажити дані з SignFile</para>
        /// </summary>
        /// <param name="idOrg"></param>
        /// <param name="usr"></param>
        public SignFileDS GetSIGNFILE_LOAD(long idOrg, long usr, long? folderCode)
        {
            SignFileDS ds = new SignFileDS();
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    // A null folderCode adds no condition, so packages of every folder, and those
                    // with no folder, are loaded. Otherwise both queries below are narrowed to one
                    // folder through the same parameter.
                    string strWhere = folderCode == null ? "" : " and a.folder_code = :folderCode ";
                    // Returns one row per package. Derived table B reduces SIGNFILE_D to the
                    // highest STATE_ID per package; for example, files in states 1 and 3 give
                    // STATE_ID 3 and the STATENAME of state 3. The inner join drops packages with
                    // no file rows, and the left join keeps packages whose state has no
                    // SIGNFILE_STATE row, with a null STATENAME.
                    cmd.CommandText = $@"
select
    A.FOLDER_CODE, A.SIGNFILE_M_ID, A.NAME, A.LOADDATE, C.STATENAME,
    A.UN_NAME_ID, B.STATE_ID
from SIGNFILE_M A
inner join( select SIGNFILE_M_ID, max(STATE_ID) STATE_ID from SIGNFILE_D group by SIGNFILE_M_ID) B on A.SIGNFILE_M_ID = B.SIGNFILE_M_ID
left join SIGNFILE_STATE C on B.STATE_ID = C.SIGNFILE_STATE_ID
where A.IDORG = :IDORG 
      {strWhere}
group by A.FOLDER_CODE, A.SIGNFILE_M_ID, A.NAME, A.LOADDATE,
A.UN_NAME_ID,  B.STATE_ID, C.STATENAME
                    ";
                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    if (folderCode != null) cmd.Parameters.AddWithValue("folderCode", folderCode);
                    using (NpgsqlDataReader r = cmd.ExecuteReader(CommandBehavior.Default))
                    { ds.SIGNFILE_M.Load(r); }

                    // The command is reused, so the first query's parameters are dropped and added
                    // again with the same names for the file query.
                    cmd.Parameters.Clear();
                    // Loads the id, package id and file name of each file of the selected
                    // packages, but not FILEDATA. The bytes are read per file with LoadByteFile.
                    cmd.CommandText = string.Format(@"select
                                                    b.signfile_d_id , b.signfile_m_id , b.filename
                                                  from SIGNFILE_M a
                                                  inner join SIGNFILE_D b on a.signfile_m_id=b.signfile_m_id
                                                  where
                                                  a.idorg = :IDORG  {0}",strWhere);
                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    if (folderCode != null) cmd.Parameters.AddWithValue("folderCode", folderCode);
                    using (NpgsqlDataReader r = cmd.ExecuteReader(CommandBehavior.Default))
                    { ds.SIGNFILE_D.Load(r); }
                }
            }

            return ds;
        }

        /// <summary>
        /// <para>Перемістити запис в іншу папку</para>
        /// </summary>
        /// <param name="signfile_m_id"></param>
        /// <param name="IdFolder"></param>
        public void MoveToFolder(int signfile_m_id, long? IdFolder)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = @"UPDATE SIGNFILE_M 
                      SET FOLDER_CODE = :id_Folder 
                      WHERE SIGNFILE_M_ID = :m_id";
                    // A null folder id stores NULL in FOLDER_CODE, taking the package out of any
                    // folder. An unknown signfile_m_id updates nothing.
                    cmd.Parameters.AddWithValue("id_Folder", (object)IdFolder ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("m_id", signfile_m_id);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        
        /// <summary>
        /// Завантажити SignFile
        /// </summary>
        /// <param name="idOrg"></param>
        /// <returns></returns>
        public SignFileDS.SignFileDataTable GetSignFile(long idOrg, long usr)
        {
            // The result has one row per file, not per package, so a package with three files
            // appears three times. It carries the package id aliased as id and the file id aliased
            // as file_id.
            DataTable tableChild = new SignFileDS.SignFileDataTable();
            _tatle = new DataTable();
            // Only the final reference matters: _tatle ends up as tableChild, which RunSQL fills
            // through GetSIGNFILE_M and this method returns.
            _tatle = tableChild;            

            string sqlText = "  a.signfile_m_id as id, a.name, a.loaddate,\r\n" +
                             "                               b.signfile_d_id as file_id , b.filename,\r\n" +
                             "                               b.state_id , c.statename, a.UN_NAME_ID, a.KVYTANTS";
            
         
            GetSIGNFILE_M(sqlText, idOrg, usr);          

            return (SignFileDS.SignFileDataTable)tableChild;
        }

        /// <summary>
        /// Binds IDORG, runs the assembled text and appends the rows to _tatle, so _tatle must be
        /// set before the call. DataTable.Load also adds any reader column the table lacks.
        /// </summary>
        private void RunSQL(string sqlText, long idOrg)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText =sqlText;
                    cmd.Parameters.AddWithValue("IDORG", idOrg);

                    using (NpgsqlDataReader r = cmd.ExecuteReader(CommandBehavior.Default))
                    { _tatle.Load(r); }
                }
            }
        }

        /// <summary>
        /// Wraps the given select list in a fixed join of SIGNFILE_M, SIGNFILE_D and SIGNFILE_state
        /// limited to one organisation. colms is spliced in as text and must refer to the aliases
        /// a, b and c. The inner join keeps only packages with at least one file; the left join
        /// keeps files whose state has no row in SIGNFILE_state.
        /// </summary>
        private void GetSIGNFILE_M(string colms, long idOrg, long usr)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine(" select ");
            str.AppendLine(colms);
            str.AppendLine(" from SIGNFILE_M a ");
            str.AppendLine(" inner join SIGNFILE_D b on a.signfile_m_id=b.signfile_m_id ");
            str.AppendLine(" left join SIGNFILE_state c on b.state_id= c.signfile_state_id ");
            str.AppendLine(" where");
            str.AppendLine(" a.idorg = :IDORG");
            
            RunSQL(str.ToString(), idOrg);
        }

        /// <summary>
        /// створити запись добавления файла в БД
        /// </summary>
        /// <returns></returns>
        public int AddFile_M(long idOrg, string name, DateTime dtFile, long? folderCole)
        {
            // Creates the master row of a package. The folder may be null, and UN_NAME_ID receives
            // a new upper-case GUID string. Only the numeric id is returned, so a caller that
            // needs the GUID reads UN_NAME_ID back, as GetSIGNFILE_LOAD does.
            int signfile_m_id = -1;
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = " insert into SIGNFILE_M (IDORG, NAME, LOADDATE, UN_NAME_ID, FOLDER_CODE) " +
                                      " VALUES(:idorg, :name_txt, :date_file, :guid_id, :folderCole) RETURNING signfile_m_id signfile_m_id";
                    cmd.Parameters.AddWithValue("idorg", idOrg);
                    cmd.Parameters.AddWithValue("name_txt", name);
                    cmd.Parameters.AddWithValue("date_file", dtFile);
                    cmd.Parameters.AddWithValue("guid_id", Guid.NewGuid().ToString().ToUpper());
                    cmd.Parameters.AddWithValue("folderCole", (object)folderCole ?? DBNull.Value);

                    // Filled from the RETURNING row, whose column is aliased to this parameter's
                    // name.
                    cmd.Parameters.Add("signfile_m_id", NpgsqlTypes.NpgsqlDbType.Integer).Direction = ParameterDirection.Output;
                    cmd.ExecuteNonQuery();
                    // Converted to int, so the generated id must fit in Int32.
                    signfile_m_id = Convert.ToInt32((cmd.Parameters["signfile_m_id"].Value));
                }
            }

            return signfile_m_id;
        }

        /// <summary>
        /// Adds one file under an existing SIGNFILE_M id, storing its raw bytes and initial state.
        /// The returned signfile_d_id is the key that LoadByteFile and UpdateSign take and that
        /// SaveList lists.
        /// </summary>
        public int AddFile_D(int signfile_m_id, string fileName, byte[] fileBytes, int fileStat)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = " insert into SIGNFILE_D (SIGNFILE_M_ID, FILENAME, FILEDATA, STATE_ID)" +
                                      " VALUES(:id_m, :filename, :filedata, :state_id) " +
                                      " RETURNING signfile_d_id signfile_d_id ";
                    cmd.Parameters.AddWithValue("id_m", signfile_m_id);
                    cmd.Parameters.AddWithValue("filename", fileName);
                    cmd.Parameters.AddWithValue("filedata", fileBytes);
                    cmd.Parameters.AddWithValue("state_id", fileStat);
                    cmd.Parameters.Add("signfile_d_id", NpgsqlTypes.NpgsqlDbType.Integer).Direction = ParameterDirection.Output;
                    cmd.ExecuteNonQuery();

                    return Convert.ToInt32((cmd.Parameters["signfile_d_id"].Value));
                }
            }
        }

        public byte[] LoadByteFile(int signfile_d_id)
        {
            // An empty array, not null, is returned when no row has this id or FILEDATA is NULL.
            // An empty stored file looks the same.
            byte[] retBuf = new byte[0];
            StringBuilder str = new StringBuilder();
            str.AppendLine(" select FILEDATA ");
            str.AppendLine(" from SIGNFILE_D ");
            str.AppendLine(" where ");
            str.AppendLine(" signfile_d_id = :ID ");
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = str.ToString();
                    cmd.Parameters.AddWithValue("ID", signfile_d_id);
                    object o = cmd.ExecuteScalar(); ;
                    if (o != null && o != DBNull.Value)
                        retBuf = (byte[])o;
                }
            }

            return retBuf;
        }

        
        /// <summary>
        /// Lists each file of one package with the package name, without the bytes. An unknown id
        /// gives a table with the three columns and no rows.
        /// </summary>
        public DataTable SaveList(int signfile_m_id)
        {
            DataTable tb = new DataTable();
            string sql = @"select a.name, b.filename, b.signfile_d_id
                                from SIGNFILE_M a
                                inner join SIGNFILE_D b on a.signfile_m_id=b.signfile_m_id
                                where a.signfile_m_id = :id";
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("id", signfile_m_id);
                    using (NpgsqlDataReader r = cmd.ExecuteReader(CommandBehavior.Default))
                    { tb.Load(r); }
                }
            }

            return tb;
        }


        /// <summary>
        /// Видалити
        /// </summary>
        /// <param name="signfile_m_id"></param>
        public void Delete(int signfile_m_id)
        {
            // The four deletes share one connection but no transaction. They run children first:
            // the CARDDOCUREAD rows of type 8, which are the rows GetSignOper joins on, are found
            // through SIGNFILE_OPER, so they must go before the history rows. File rows then go
            // before the master row. An exception partway leaves the earlier deletes in effect.
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = @"delete from CARDDOCUREAD where DOCTYPE = 8 and DOCID in (select OPER_ID from SIGNFILE_OPER where SIGNFILE_M_ID = :id)";
                    cmd.Parameters.AddWithValue("id", signfile_m_id);
                    cmd.ExecuteNonQuery();
                }
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "delete from SIGNFILE_OPER where SIGNFILE_M_ID = :id";
                    cmd.Parameters.AddWithValue("id", signfile_m_id);
                    cmd.ExecuteNonQuery();
                }
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "delete from SIGNFILE_D where signfile_m_id = :id";
                    cmd.Parameters.AddWithValue("id", signfile_m_id);
                    cmd.ExecuteNonQuery();
                }
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "delete from SIGNFILE_M where signfile_m_id = :id";
                    cmd.Parameters.AddWithValue("id", signfile_m_id);
                    cmd.ExecuteNonQuery();
                }
            }
        }


        public bool NameDocEx(string nameDoc, long idOrg)
        {
            int count = 0;
            // Matches the exact name within one organisation. The result is true for any count of
            // 1 or more.
            string sql = " select count(*) from SIGNFILE_M where name = :name_txt  and idorg = :IDORG";
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = sql.ToString();
                    cmd.Parameters.AddWithValue("name_txt", nameDoc);
                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    object o = cmd.ExecuteScalar();
                    count = o == null ? 0 : Convert.ToInt32(o);
                }
            }

            if (count != 0)
                return true;

            return false;
        }


        /// <summary>
        /// Изменение картинки подписи и статуса
        /// </summary>
        /// <param name="signfile_d_id"></param>
        /// <param name="cryptBuf"></param>
        /// <param name="fileState"></param>
        public void UpdateSign(int signfile_d_id, byte[] cryptBuf, int fileState)
        {
            // Replaces both FILEDATA and STATE_ID of one file row in a single statement, so the
            // previous bytes are not kept. An unknown id changes nothing.
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = " Update SIGNFILE_D set " +
                                      " FILEDATA = :filedata, STATE_ID = :state_id where SIGNFILE_D_ID = :id";
                    cmd.Parameters.AddWithValue("id", signfile_d_id);
                    cmd.Parameters.AddWithValue("filedata", cryptBuf);
                    cmd.Parameters.AddWithValue("state_id", fileState);

                    cmd.ExecuteNonQuery();
                }
            }

        }

        public void UpdateStatus(int signfile_d_id, int fileState)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = " Update SIGNFILE_D set " +
                                      " STATE_ID = :state_id where SIGNFILE_M_ID = :id";
                    cmd.Parameters.AddWithValue("id", signfile_d_id);
                    cmd.Parameters.AddWithValue("state_id", fileState);

                    cmd.ExecuteNonQuery();
                }
            }
        }

        public int GetID_M(string guid)
        {
            // Stays 0 when no package has this GUID or its id is NULL, and UpdateStatusGUID passes
            // that 0 on as it is.
            int signfile_m_id = 0;
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select SIGNFILE_M_ID from SIGNFILE_M " +
                                      " where UN_NAME_ID =:guid";
                    cmd.Parameters.AddWithValue("guid", guid);
                    object o = cmd.ExecuteScalar();
                    if (o != null && o != DBNull.Value)
                        signfile_m_id = Convert.ToInt32(o);
                }
            }

            return signfile_m_id;
        }


        public void UpdateStatusGUID(string guid, int fileState)
        {
            // Resolves the GUID through UN_NAME_ID, then UpdateStatus sets STATE_ID on the
            // SIGNFILE_D rows whose SIGNFILE_M_ID equals the resolved id, which are all files of
            // that package.
            int signfile_m_id = GetID_M(guid);
            UpdateStatus(signfile_m_id, fileState);
        }

        public void UpdateField_M(int m_id, string fieldName, string fieldData)
        {
            // The column name is checked and concatenated, while the value is always bound as a
            // text parameter. For example, UpdateField_M(5, "KVYTANTS", v) sets that column of
            // package 5.
            CheckFieldName(fieldName);
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = " Update SIGNFILE_M set " + fieldName +
                                      " = :fielddata where SIGNFILE_M_ID = :id";
                    cmd.Parameters.AddWithValue("id", m_id);
                    cmd.Parameters.AddWithValue("fielddata", fieldData);

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// изменение Поля таблицы поумолчанию из GUID
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="fieldName"></param>
        /// <param name="fieldData"></param>
        public void UpdateField_M(string guid, string fieldName, string fieldData)
        {
            // Works like the id overload but matches on UN_NAME_ID, so every row holding that GUID
            // string is updated.
            CheckFieldName(fieldName);
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = " Update SIGNFILE_M set " + fieldName +
                                      " = :fielddata where UN_NAME_ID = :guid";
                    cmd.Parameters.AddWithValue("guid", guid);
                    cmd.Parameters.AddWithValue("fielddata", fieldData);

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Возвращает имя пакета по GUID
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public string GetPackageName(string guid)
        {
            string retStr;
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select NAME from SIGNFILE_M " +
                                      " where UN_NAME_ID = :guid";
                    cmd.Parameters.AddWithValue("guid", guid);

                    // ExecuteScalar returns null when no package has this GUID, and ToString on it
                    // throws NullReferenceException. A NULL NAME comes back as an empty string.
                    retStr = cmd.ExecuteScalar().ToString();
                }
            }

            return retStr;
        }

        /// <summary>
        /// возвращает id операции по GUID и типу сообщения
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public int GetOPER_id(string guid, int messOp)
        {
            int signfile_o_id = 0;
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select OPER_ID from SIGNFILE_OPER " +
                                      " where GUID_NAME =:guid and MESS_OP = :messOp";
                    cmd.Parameters.AddWithValue("guid", guid);
                    cmd.Parameters.AddWithValue("messOp", messOp);
                    // Convert.ToInt32 turns a missing row (null) into 0. With several matching
                    // rows, the first OPER_ID read is used.
                    signfile_o_id = Convert.ToInt32(cmd.ExecuteScalar());
                }
            }

            return signfile_o_id;
        }

        /// <summary>
        /// Appends a history entry. Message types 0 and 2 are stored under the given m_id. Type 1
        /// ignores m_id and reuses the SIGNFILE_M_ID of an earlier entry with the same GUID: a type
        /// 0 entry for package 15 with guid G makes a later type 1 entry with G land on 15. Any
        /// other type inserts nothing and raises no error.
        /// </summary>
        public void AddOper(int m_id, string guid, int mess_op, string text_op)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                if (mess_op == 0 || mess_op == 2)
                {
                    using (NpgsqlCommand cmd = cn.CreateCommand())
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

                if (mess_op == 1)
                {
                    int messM_ID = 0;
                    using (NpgsqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandText = "select SIGNFILE_M_ID from SIGNFILE_OPER " +
                                          " where GUID_NAME =:guid";
                        cmd.Parameters.AddWithValue("guid", guid);
                        // No earlier entry gives null, which converts to 0 and skips the insert
                        // below. With several entries, the first one read decides.
                        messM_ID = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                    if (messM_ID != 0)
                    {
                        using (NpgsqlCommand cmd = cn.CreateCommand())
                        {
                            cmd.CommandText = " insert into SIGNFILE_OPER (SIGNFILE_M_ID, GUID_NAME, MESS_OP, TEXT_OP) " +
                                              " values (:SIGNFILE_M_ID, :GUID_NAME, :MESS_OP, :TEXT_OP) ";

                            cmd.Parameters.AddWithValue("SIGNFILE_M_ID", messM_ID);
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
        /// Загружает по id м операции историю
        /// </summary>
        /// <param name="m_id"></param>
        /// <returns></returns>
        public SignFileDS.SignOperDataTable GetSignOper(int m_id, long usr)
        {
            // Loads every history entry of one package. The left join puts 8 in doctype only where
            // user usr has a CARDDOCUREAD row for that operation, and leaves it null otherwise;
            // these are the same rows Delete removes.
            SignFileDS.SignOperDataTable tb = new SignFileDS.SignOperDataTable();
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select OPER_ID, SIGNFILE_M_ID, GUID_NAME, MESS_OP, TEXT_OP , U.doctype\r\n" +
                                      "                                    from SIGNFILE_OPER S\r\n" +
                                      "                                    left join CARDDOCUREAD U ON S.OPER_ID = U.DOCID\r\n" +
                                      "                                    and U.DOCTYPE = 8 and U.USR = :USR\r\n" +
                                      "                                    where SIGNFILE_M_ID = :SIGNFILE_M_ID";

                    cmd.Parameters.AddWithValue("SIGNFILE_M_ID", m_id);
                    cmd.Parameters.AddWithValue("USR", usr);

                    using (NpgsqlDataReader r = cmd.ExecuteReader(CommandBehavior.Default))
                    { tb.Load(r); }
                }
            }

            return tb;
        }
    }
}
