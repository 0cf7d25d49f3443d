/*
 * Resolves data-access interfaces to implementation classes in per-database assemblies and
 * prepares their database connection. LoadConfig reads an embedded XML map into _Info. Each
 * interface's simple name gets an assembly name and a type name, built from the module name with
 * the connection type appended. The static constructor loads the map in single-database mode, and
 * StartupConnect loads it in multi-database mode. GetZInterface looks the interface up, loads its
 * assembly, runs CheckConnect once per process and creates the instance by reflection.
 * CheckConnect passes connection strings from the global config, or from the current
 * IStartupConnect connection, to that assembly's DBConnect. The raw Get...Connection methods do
 * not use the map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Data.Common;
using System.Xml;
using MELVILIA.Config;
using ZvitInterface;

namespace ZvitServerData
{
    public static class DataFactory
    {
        /// <summary> Dictionary для хранения информации об интерфейсах </summary>
        private static Dictionary<string, DataIFaceInfo> _Info = new Dictionary<string, DataIFaceInfo>();

        /// <summary> Тип соединения с СУБД </summary>
        private static string _ConnDataType = null;
        /// <summary>
        /// Read lazily from the global config's ConnectionType value and upper-cased. While the
        /// lookup yields null the field stays null, so the lookup repeats on the next read.
        /// StartupConnect assigns its value as given, without upper-casing.
        /// </summary>
        public static string ConnDataType
        {
            get
            {
                if (_ConnDataType == null)
                {
                    _ConnDataType = ZvitConfig.GetGblValue(ZvitConfig.GetGblConfig(), "ConnectionType")?.ToUpper();
                }
                return _ConnDataType;
            }
        }

        /// <summary> Признак проведенного соединения</summary>
        private static bool _ConnectionDone = false;

        /// <summary> статический конструктор </summary>
        static DataFactory()
        {
            // In multi-database mode (an IStartupConnect reporting IsMultiDB) nothing is loaded
            // here, and the map is filled through StartupConnect. Otherwise the type must be ORA,
            // FB, MS or PG. A missing or other value makes the static constructor throw, so every
            // later use of DataFactory fails with a TypeInitializationException.
            var objCI = MELVILIAEnvironment.GetObject<IStartupConnect>();
            if (objCI == null || !objCI.IsMultiDB)
            {
                var connType = ConnDataType;

                if (connType != "ORA" && connType != "FB" && connType != "MS" && connType != "PG")
                {
                    throw new Exception("global.xml элемент <ConnectionType value=\"...\" /> должен принимать значение ORA или FB или MS");
                }

                LoadConfig("ifaces.xml", connType);
            }
        }

        /// <summary>
        /// Records the connection's type and reloads the map for it. The map is not cleared, so
        /// entries only present before remain. _ConnectionDone is not reset either, so
        /// GetZInterface does not run CheckConnect again.
        /// </summary>
        public static void StartupConnect(ConnectionInfo ci)
        {
            _ConnDataType = ci.ConnectionType;
            LoadConfig("ifaces.xml", _ConnDataType);
        }

        /// <summary>
        /// Загрузка информации об интерфейсах
        /// </summary>
        /// <param name="fileName">имя файла</param>
        /// <param name="connType">тип соединения с СУБД</param>
        private static void LoadConfig(string fileName, string connType)
        {
            // The map is the embedded resource ZvitServerData.Config.<fileName>. When it is absent
            // the method returns and _Info stays as it was.
            Stream strm
    = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
        "ZvitServerData.Config." + fileName
    );
            if (strm == null)
            {
                return;
            }
            XmlDocument xmlDoc = null;
            try
            {
                xmlDoc = XmlUtils.Load(strm);
            }
            finally
            {
                // Closing in finally releases the stream even when parsing throws.
                strm.Close();
            }
            // Matches every module element directly under an items element anywhere in the
            // document.
            XmlNodeList nl_moduls = xmlDoc.SelectNodes("//items/module");
            if (nl_moduls == null)
            {
                return;
            }

            // Sets the suffix appended to module names: ORA becomes Ora, PG in any letter case
            // becomes Pg, and other types such as FB or MS are used as given.
            if (connType == "ORA")
            {
                connType = "Ora";
            }
            else if (string.Compare(connType, "PG", true) == 0)
            {
                connType = "Pg";
            }

            string modAtt; // атрибут name элемента items/module
            string itemAtt1; // атрибут name элемента items/module/item
            string itemAtt2; // атрибут type элемента items/module/item
            foreach (XmlNode node_module in nl_moduls)
            {
                XmlNode node_att = node_module.Attributes.GetNamedItem("name");
                modAtt = node_att == null ? "" : node_att.Value;
                // Modules without a name attribute are skipped.
                if (modAtt == string.Empty) continue;
                modAtt += connType;
                foreach (XmlNode node_item in node_module.ChildNodes)
                {
                    // Child nodes other than item elements are ignored, as are items lacking a
                    // name or type attribute.
                    if (node_item.Name != "item") continue;
                    node_att = node_item.Attributes.GetNamedItem("name");
                    if (node_att == null) continue;
                    itemAtt1 = node_att.Value;
                    node_att = node_item.Attributes.GetNamedItem("type");
                    if (node_att == null) continue;
                    itemAtt2 = node_att.Value;
                    if (modAtt == "" || itemAtt2 == "") continue;
                    // Example: module ZvitServerData, connection type ORA and an item with name
                    // IFoo and type Bar give _Info["IFoo"] = (ZvitServerDataOra,
                    // ZvitServerDataOra.Bar).
                    _Info[itemAtt1] = new DataIFaceInfo(modAtt, modAtt + "." + itemAtt2);
                }
            }
        }

        /// <summary>
        /// Получить объект, реализующий интерфейс
        /// </summary>
        /// <param name="Param">тип интерфейса</param>
        /// <returns></returns>
        public static object GetZInterface(Type Param)
        {
            DataIFaceInfo info;
            // The key is the simple type name, so interfaces with the same name in different
            // namespaces share one entry.
            if (_Info.TryGetValue(Param.Name, out info) == false)
            {
                var test = MELVILIAEnvironment.GetObject<IStartupConnect>();
                // In single-database mode a missing entry yields null.
                if (test == null || !test.IsMultiDB)
                {
                    return null;
                }
                // In multi-database mode the lookup is retried once after MoveConnectionInfo
                // returns true. Null is returned if it returns false or the entry is still
                // missing.
                if (MELVILIAEnvironment.GetObject<ISrvDispatch>().MoveConnectionInfo() == false || _Info.TryGetValue(Param.Name, out info) == false)
                {
                    return null;
                }
            }

            Assembly asm = null;
            // LibName is an assembly display name, resolved by the normal assembly loading rules.
            asm = AppDomain.CurrentDomain.Load(info.LibName);
            if (asm == null)
            {
                return null;
            }
            // Double-checked locking runs CheckConnect only for the first assembly loaded. If
            // CheckConnect throws, the flag stays false and the next call tries again.
            if (!_ConnectionDone)
            {
                lock (typeof(DataFactory))
                {
                    if (!_ConnectionDone)
                    {
                        CheckConnect(asm);
                        _ConnectionDone = true;
                    }
                }
            }
            // Creates the type by its full name through a public parameterless constructor, and
            // Unwrap turns the returned ObjectHandle into the object.
            return Activator.CreateInstance(asm.FullName, info.TypeName).Unwrap();
        }

        /// <summary>
        /// Получить объект, реализующий интерфейс (generic версия)
        /// </summary>
        public static T GetZInterface<T>()
        {
            // A null result passes through the cast when T is a class or interface.
            return (T)GetZInterface(typeof(T));
        }

        /// <summary>
        /// Проверка соединения с БД
        /// </summary>
        /// <param name="targetAs">сборка, содержащая описания соединения</param>
        public static void CheckConnect(Assembly targetAs)
        {
            // The part of the full assembly name before the first comma, i.e. the simple name such
            // as ZvitServerDataOra. It also prefixes the DBConnect type created below.
            var prefName = targetAs.FullName.Split(',')[0];

            var conStrList = new List<ConnectionStringItem>();

            var imc = MELVILIAEnvironment.GetObject<IStartupConnect>();
            // Multi-database mode requires Connect to have been called. It uses only the current
            // connection, as a single item named default.
            if (imc != null && imc.IsMultiDB)
            {
                if (!imc.Connected)
                {
                    throw new Exception("Пропущен вызов IStartupConnect.Connect!");
                }
                conStrList.Add(new ConnectionStringItem { Value = imc.CurrentConnect.ConnectionString });
            }
            else
            {
                // Otherwise each items/ConnectionString element of the global config becomes one
                // item. Each element needs a non-empty value, while the name is optional and
                // defaults to default. With no such elements an empty list is passed on.
                var nlConStrings = ZvitConfig.GetGblConfig().SelectNodes("//items/ConnectionString");
                foreach (XmlNode node in nlConStrings)
                {
                    XmlNode att = node.Attributes.GetNamedItem("value");
                    if (att == null || string.IsNullOrEmpty(att.Value))
                    {
                        throw new Exception("global.xml должен содержать элемент <ConnectionString value=\"...\" />");
                    }
                    var itm = new ConnectionStringItem { Value = att.Value };
                    att = node.Attributes.GetNamedItem("name");
                    if (att != null) itm.Name = att.Value;
                    conStrList.Add(itm);
                }
            }

            // The connection class must be named <simple assembly name>.DBConnect and implement
            // IDBConnect.
            var dbConnect = Activator.CreateInstance(targetAs.FullName, prefName + ".DBConnect").Unwrap() as IDBConnect;
            // Avoiding read connections is requested only on the client side and only when
            // IStartupConnect asks for it.
            if (imc != null && imc.AvoidReadConnections && MELVILIAEnvironment.IsClient)
            {
                dbConnect.SetAvoidReadConnections();
            }
            try
            {
                // A NotSupportedException here is logged as an outdated Firebird database that
                // needs conversion. It is then rethrown as a new NotSupportedException without the
                // original details.
                dbConnect.SetConnectionString(conStrList);
            }
            catch (NotSupportedException)
            {
                Logger.LogError("ZvitServerData.DataFactory.CheckConnect", "Використовується застаріла версія СУБД FireBird. Необхідно виконати конвертацію бази даних.");
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// "Сырой" метод получения соединения для Firebird
        /// </summary>
        /// <param name="connectionString">строка соединения</param>
        public static DbConnection GetFBConnection(string connectionString)
        {
            // Null or empty strings are rejected before any assembly is loaded.
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new ArgumentNullException("Connection string cannot be null");
            }

            Assembly asm = AppDomain.CurrentDomain.Load("FirebirdSql.Data.FirebirdClient");
            if (asm != null)
            {
                // The Firebird provider assembly is loaded by name and its builder is created by
                // reflection. The builder parses the given string so its keys can be read and
                // changed.
                var scb = Activator.CreateInstance(
                    asm.GetType("FirebirdSql.Data.FirebirdClient.FbConnectionStringBuilder"),
                    new object[] { connectionString }) as DbConnectionStringBuilder;

                // Reports whether the server type is embedded and passes the database path.
                // CfgFBClient returns the client library to use; it replaces the client library
                // key, and the rebuilt string creates the connection.
                ZvitPathEnv.CfgFBClient(
                    Convert.ToString(scb["server type"])?.ToLower() == "embedded",
                    Convert.ToString(scb["database"]),
                    out string clientLibrary);
                scb["client library"] = clientLibrary;
                connectionString = scb.ConnectionString;

                // Returns an unopened FbConnection, or null when the type is not found.
                Type typ = asm.GetType("FirebirdSql.Data.FirebirdClient.FbConnection");
                if (typ != null)
                {
                    return Activator.CreateInstance(
                        typ,
                        new object[] { connectionString }) as DbConnection;
                }
            }
            return null;
        }

        /// <summary>
        /// "Сырой" метод получения соединения для Postgres
        /// </summary>
        /// <param name="connectionString">строка соединения</param>
        public static DbConnection GetPgConnection(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new ArgumentNullException("Connection string cannot be null");
            }

            // Delegates to the Postgres data assembly, whose DBConnect type must expose
            // GetPgConnection.
            Assembly asm = AppDomain.CurrentDomain.Load("ZvitServerDataPg");
            if (asm == null)
            {
                return null;
            }

            Type typ = asm.GetType("ZvitServerDataPg.DBConnect");
            if (typ == null)
            {
                return null;
            }

            // GetMethod by name alone throws AmbiguousMatchException if the method is overloaded.
            // Invoking with no target requires a static method taking the connection string as its
            // only argument, and a result that is not a DbConnection becomes null.
            MethodInfo mi = typ.GetMethod("GetPgConnection");
            if (mi != null)
            {
                return mi.Invoke(
                    null,
                    BindingFlags.Default,
                    null,
                    new object[] { connectionString },
                    null) as DbConnection;
            }

            return null;
        }

        /// <summary>
        /// "Сырой" метод получения соединения для Oracle
        /// </summary>
        /// <param name="connectionString">строка соединения</param>
        public static DbConnection GetOraConnection(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new ArgumentNullException("Connection string cannot be null");
            }

            // Same lookup as GetPgConnection, against the Oracle data assembly and its static
            // GetOraConnection.
            Assembly asm = AppDomain.CurrentDomain.Load("ZvitServerDataOra");
            if (asm == null)
            {
                return null;
            }

            Type typ = asm.GetType("ZvitServerDataOra.DBConnect");
            if (typ == null)
            {
                return null;
            }

            MethodInfo mi = typ.GetMethod("GetOraConnection");
            if (mi != null)
            {
                return mi.Invoke(
                    null,
                    BindingFlags.Default,
                    null,
                    new object[] { connectionString },
                    null) as DbConnection;
            }

            return null;
        }

        /// <summary>
        /// Информация о реализации интерфейса
        /// </summary>
        private class DataIFaceInfo
        {
            /// <summary>
            /// LibName is the assembly display name for AppDomain.Load, and TypeName is the full
            /// name of the type created inside it.
            /// </summary>
            public string LibName;
            public string TypeName;

            public DataIFaceInfo()
            {
            }

            public DataIFaceInfo(string lib, string typ)
            {
                LibName = lib;
                TypeName = typ;
            }
        }
    }
}
