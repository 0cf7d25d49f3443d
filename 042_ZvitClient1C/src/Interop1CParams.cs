/*
 * Keeps track of which COM add-in class objects (called factories here) can be reached, which
 * firms each one serves (keyed by EDRPOU), and creates instances of them on request. LoadParams
 * reads command-line flags into static state. It then either pins a single startup factory or
 * finds factories by enumerating top-level windows and asking each one through WM_COPYDATA and
 * shared memory. CheckFactories reconciles the ids it finds with the cached _Factories map.
 * CheckOrgConnect chooses a factory for each EDRPOU and remembers it in _PrefFactory, asking the
 * user when several qualify. FactoryID and Get1CAddinObject depend on that state, so both yield
 * Guid.Empty or null until LoadParams has run.
 */
using MELVILIA.Common;
using MELVILIA.Config;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ZvitClient1C;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;

namespace ZvitClient1C
{
    /// <summary>
    /// All state is held in static fields shared by every caller, and nothing here synchronizes
    /// access to them.
    /// </summary>
    public static class Interop1CParams
    {
        /// <summary>
        /// One firm served by one factory. A factory that serves several firms contributes one
        /// instance per firm, all sharing the same ID.
        /// </summary>
        internal class FactoryInfo : IComparable<FactoryInfo>, IComparable
        {
            public string DBName { get; set; }
            public Guid ID { get; set; }
            public string EDRPOU { get; set; }
            public string Name { get; set; }

            #region IComparable<FactoryInfo> Members

            /// <summary>
            /// Entries with an empty EDRPOU sort first. If this side is empty the result is -1, if
            /// the other side is empty it is +1, and if both are empty they cancel to 0. Non-empty
            /// values compare by EDRPOU and then by ID, so two factories serving the same firm
            /// still get a stable order.
            /// </summary>
            public int CompareTo(FactoryInfo other)
            {
                bool emptyThis = string.IsNullOrEmpty(this.EDRPOU);
                bool emptyOther = string.IsNullOrEmpty(other.EDRPOU);
                if (emptyThis || emptyOther)
                {
                    int res = 0;
                    if (emptyThis)
                        res--;
                    if (emptyOther)
                        res++;

                    return res;
                }

                int result = this.EDRPOU.CompareTo(other.EDRPOU);
                if (result == 0)
                    result = this.ID.CompareTo(other.ID);
                return result;
            }

            #endregion IComparable<FactoryInfo> Members

            #region IComparable Members

            public int CompareTo(object obj)
            {
                // The argument is converted with an `as` cast, so an object of any other type
                // reaches the typed overload as null.
                return this.CompareTo(obj as FactoryInfo);
            }

            #endregion IComparable Members
        }

        /// <summary>
        /// Maps a factory class id to the firms that factory reported, so one key can carry several
        /// EDRPOUs.
        /// </summary>
        internal class FactoryInfoMap : System.Collections.Generic.Dictionary<Guid, FactoryInfoList>
        {
        }

        internal class FactoryInfoList : System.Collections.Generic.List<FactoryInfo>
        {
        }

        #region Private members

        /// <summary>
        /// Factory id from the -1c argument; it also becomes ERPHelper.StartupGuid each time
        /// CheckFactories runs.
        /// </summary>
        private static Guid _LastID = Guid.Empty;
        private static string _ReqORG = string.Empty;
        private static string _ReqORGName = string.Empty;
        private static string _ReqDept = string.Empty;
        private static string _ReqUser = string.Empty;
        private static string _ReqUserPswd = string.Empty;
        //Јдентиф≥катор додатку ≤—“ѕ–ќ
        private static Guid _IsproGuid = Guid.Empty;
        /// <summary>
        /// Cache of the known factories. LoadParams, CheckFactories, SetStartupFactory and
        /// RemoveFactory replace or change it.
        /// </summary>
        private static FactoryInfoMap _Factories = new FactoryInfoMap();
        /// <summary>
        /// The factory chosen for each EDRPOU. Several EDRPOUs may point to the same factory, which
        /// is why RemoveFactory scans every value.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, Guid> _PrefFactory = new System.Collections.Generic.Dictionary<string, Guid>();
        /// <summary>
        /// Gate for Get1CAddinObject. It is set by LoadParams from Globals.InteropMode or from the
        /// -1c flag.
        /// </summary>
        private static bool _RunInInteropMode = false;
        #endregion Private members

        #region Properties

        /// <summary>
        /// Picks the factory for the current firm. With no current EDRPOU it falls back to the id
        /// passed on the command line. Otherwise CheckOrgConnect runs first, which may rescan
        /// windows or show a selection form, and the remembered preference is then returned.
        /// </summary>
        public static Guid FactoryID
        {
            get
            {
                Guid result = Guid.Empty;

                if (string.IsNullOrEmpty(Globals.CurrentFirmEDRPOU))
                {
                    result = _LastID;
                }
                else if (!CheckOrgConnect(Globals.CurrentFirmEDRPOU))
                {
                    result = Guid.Empty;
                }
                else if (_PrefFactory.ContainsKey(Globals.CurrentFirmEDRPOU))
                {
                    result = _PrefFactory[Globals.CurrentFirmEDRPOU];
                }
                else
                {
                    result = Guid.Empty;
                }

                return result;
            }
        }

        public static bool Available
        {
            get
            {
                // Any interop mode other than None counts as available without asking an add-in.
                bool result = (Globals.InteropMode != PrgInteropMode.None);

                if (!result)
                    try
                    {
                        Object addIn = Get1CAddinObject();
                        if (addIn != null)
                        {
                            try
                            {
                                // A late-bound call to IsIsProInterop on the add-in. A missing
                                // add-in or a failed call leaves the result false, because the
                                // outer catch discards the exception.
                                result = Convert.ToBoolean(addIn.GetType().InvokeMember("IsIsProInterop", BindingFlags.InvokeMethod, null, addIn, null));
                            }
                            finally
                            {
                                Marshal.ReleaseComObject(addIn);
                            }
                        }
                    }
                    catch { }
                return result;
            }
        }

        /// <summary>
        /// The same IsIsProInterop query as Available, but without the shortcut on
        /// Globals.InteropMode, so it is true only when an add-in instance answers true.
        /// </summary>
        public static bool IsIsPro
        {
            get
            {
                bool result = false;
                try
                {
                    Object addIn = Get1CAddinObject();
                    if (addIn != null)
                    {
                        try
                        {
                            result = Convert.ToBoolean(addIn.GetType().InvokeMember("IsIsProInterop", BindingFlags.InvokeMethod, null, addIn, null));
                        }
                        finally
                        {
                            Marshal.ReleaseComObject(addIn);
                        }
                    }
                }
                catch
                { }
                return result;
            }
        }
        #endregion Properties

        #region Public Methods
        /// <summary>
        /// —ообщает 1— о том, что приложение работает в режиме внешней компоненты.
        /// </summary>
        public static void RegisterAddin()
        {
            Zvit1C.RegisterZvit(Get1CAddinObject());
        }

        /// <summary>
        /// Arguments must be parsed before Get1CAddinObject is called below, because that call
        /// depends on _RunInInteropMode and _LastID being set.
        /// </summary>
        public static void LoadParams(string[] args)
        {
            // Interop mode starts from the global setting, and a -1c flag can switch it on later
            // in the loop.
            _RunInInteropMode = Globals.InteropMode == PrgInteropMode.Interop1C;

            // Earlier values are cleared so a second call does not keep stale flags. _IsproGuid
            // and _LastID are not reset.
            _ReqORG = string.Empty;
            _ReqORGName = string.Empty;
            _ReqUser = string.Empty;
            _ReqUserPswd = string.Empty;
            _ReqDept = string.Empty;

            // The organisation's version string is cleared here when the global mode is Interop1C.
            if (_RunInInteropMode)
                MELVILIAEnvironment.GetObject<IOrg>().Set1CVersion(string.Empty);
            // Each flag is matched case-insensitively and consumes the next argument as its value.
            // A flag in last position with no value is ignored, and unknown arguments are skipped.
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i].ToLower() == "-1c")
                {
                    i++;
                    if (i < args.Length)
                    {
                        _RunInInteropMode = true;
                        // A value that is not a valid Guid makes the Guid constructor throw, and
                        // the exception propagates out of LoadParams; the same applies to -ispro.
                        _LastID = new Guid(args[i]);
                    }
                }
                else if (args[i].ToLower() == "-org")
                {
                    i++;
                    if (i < args.Length)
                    {
                        _ReqORG = args[i];
                    }
                }
                else if (args[i].ToLower() == "-orgnm")
                {
                    i++;
                    if (i < args.Length)
                    {
                        _ReqORGName = args[i];
                    }
                }
                else if (args[i].ToLower() == "-user")
                {
                    i++;
                    if (i < args.Length)
                    {
                        _ReqUser = args[i];
                    }
                }
                else if (args[i].ToLower() == "-pass")
                {
                    i++;
                    if (i < args.Length)
                    {
                        _ReqUserPswd = args[i];
                    }
                }
                else if (args[i].ToLower() == "-dept")
                {
                    i++;
                    if (i < args.Length)
                    {
                        _ReqDept = args[i];
                    }
                }
                else if (args[i].ToLower() == "-ispro")
                {
                    i++;
                    if (i < args.Length)
                    {
                        _IsproGuid = new Guid(args[i]);
                    }
                }
            }
            object classObj = Get1CAddinObject();
            if (classObj != null)
            {
                Zvit1C.RegisterZvit(classObj);
            }

            // An explicit -org replaces the whole factory map with one entry for _LastID, so no
            // window scan happens in that case.
            if (!string.IsNullOrEmpty(_ReqORG))
                SetStartupFactory(_LastID, _ReqORG);
            else
                CheckFactories();
            // Fallback outside interop mode: a factory id from Zvit1C.FindMedAddin is instantiated
            // with GetMiveno1CAddinObject, which skips the interop-mode gate, and the instance is
            // released right after registration.
            if ((!_RunInInteropMode) && (classObj == null))
            {
                Guid medAddin = Zvit1C.FindMedAddin();
                if (medAddin != System.Guid.Empty)
                {
                    classObj = GetMiveno1CAddinObject(medAddin);
                    if (classObj == null)
                        return;
                    try
                    {
                        Zvit1C.RegisterZvit(classObj);
                    }
                    finally
                    {
                        Marshal.ReleaseComObject(classObj);
                    }
                }
            }
        }

        public static Object Get1CAddinObject()
        {
            return Get1CAddinObject(FactoryID);
        }

        /// <summary>
        /// Returns a new add-in instance that the caller owns and must release with
        /// Marshal.ReleaseComObject. It returns null when interop mode is off, when the id is
        /// empty, or when any COM step fails.
        /// </summary>
        public static Object Get1CAddinObject(Guid factoryId)
        {
            Object addIn = null;
            if (!_RunInInteropMode)
                return null;
            if (factoryId == Guid.Empty)
                return null;

            try
            {
                object obj;
                try
                {
                    // Only in-process servers are requested, and any nonzero HRESULT is treated as
                    // failure.
                    if (Ole32.CoGetClassObject(factoryId, Ole32.CLSCTX.INPROC_SERVER, IntPtr.Zero, Ole32.IID_IClassFactory, out obj) != 0)
                        return null;
                }
                catch
                {
                    return null;
                }
                Ole32.IClassFactory classFactory = obj as Ole32.IClassFactory;
                IntPtr pAddIn;
                if (0 != classFactory.CreateInstance(null, Ole32.IID_IUnknown, out pAddIn))
                {
                    Marshal.ReleaseComObject(classFactory);
                    return null;
                }
                Marshal.ReleaseComObject(obj);
                Marshal.ReleaseComObject(classFactory);
                // GetUniqueObjectForIUnknown gives a wrapper of its own, so the caller's
                // ReleaseComObject does not tear down wrappers held elsewhere. The wrapper takes
                // its own reference, so the raw pointer from CreateInstance is released on the
                // next line.
                addIn = Marshal.GetUniqueObjectForIUnknown(pAddIn);
                Marshal.Release(pAddIn);
            }
            catch
            {
                if (addIn != null)
                {
                    Marshal.ReleaseComObject(addIn);
                    addIn = null;
                }
            }

            return addIn;
        }

        public static void RefreshFirms()
        {
            CheckFactories();
        }

        /// <summary>
        /// Builds one row per distinct EDRPOU across all factories, and the first factory met
        /// supplies the name.
        /// </summary>
        public static OrgDS.OrgShortListDataTable GetOrgs()
        {
            OrgDS.OrgShortListDataTable result = new OrgDS.OrgShortListDataTable();
            List<string> EDRPOUs = new List<string>();

            foreach (var factoryList in _Factories.Values)
            {
                foreach (var factory in factoryList)
                {
                    if (!EDRPOUs.Contains(factory.EDRPOU))
                    {
                        EDRPOUs.Add(factory.EDRPOU);
                        OrgDS.OrgShortListRow row = result.NewOrgShortListRow();
                        row.EDRPOU = factory.EDRPOU;
                        row.CHILDCOUNT = 0;
                        // Names are cut to fit the columns: 200 characters for NAME and 50 for
                        // SHORTNAME. A 120-character name, for example, is stored whole in NAME
                        // and as its first 50 characters in SHORTNAME.
                        if (factory.Name.Length > 200)
                            row.NAME = factory.Name.Substring(0, 200);
                        else
                            row.NAME = factory.Name;
                        if (factory.Name.Length > 50)
                            row.SHORTNAME = factory.Name.Substring(0, 50);
                        else
                            row.SHORTNAME = factory.Name;
                        result.Rows.Add(row);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true when a working factory is remembered for the EDRPOU, trying each step in
        /// turn until one succeeds. The steps are: the cached choice, a window rescan, the
        /// factories already known, and loading the add-in into a database picked from
        /// AddinCmd.Get1CDataBases. A false result means no factory could be chosen.
        /// </summary>
        public static bool CheckOrgConnect(string edrpou)
        {
            Guid factoryID;

            if (_PrefFactory.ContainsKey(edrpou))
            {
                factoryID = _PrefFactory[edrpou];
                // The cached choice is kept only if an instance can actually be created. Otherwise
                // RemoveFactory drops the factory together with every EDRPOU that pointed to it.
                if (CheckFactory(factoryID))
                    return true;
                RemoveFactory(factoryID);
            }

            CheckFactories();
            if (_PrefFactory.ContainsKey(edrpou))
                return true;

            FactoryInfo[] factories = GetOrgFactories(edrpou);
            if (factories.Length == 0)
            {
                // The user is asked to pick a database only when there are several and the global
                // mode is Interop1C. A single database is used directly, and none means the load
                // step is skipped.
                var dbNames = AddinCmd.Get1CDataBases();
                String dbName;
                if (dbNames.Count > 1 && Globals.InteropMode == PrgInteropMode.Interop1C)
                    dbName = FormSelectObjFactory.Select1CDb(dbNames);
                else if (dbNames.Count == 1)
                    dbName = dbNames[0];
                else
                    dbName = null;
                if (!string.IsNullOrEmpty(dbName))
                {
                    AddinCmd.LoadAddin(dbName);
                    CheckFactories();
                    if (_PrefFactory.ContainsKey(edrpou))
                        return true;
                    factories = GetOrgFactories(edrpou);
                    // After the load, a factory whose DBName matches the loaded database (ignoring
                    // case) wins over the other candidates.
                    if (factories.Length > 1)
                    {
                        FactoryInfo[] result = null;
                        foreach (var fi in factories)
                        {
                            if (string.Compare(dbName, fi.DBName, true) == 0)
                            {
                                result = new FactoryInfo[1];
                                result[0] = fi;
                                break;
                            }
                        }
                        if (result != null)
                            factories = result;
                    }
                }
            }
            // If several candidates remain the user picks one, and a Guid.Empty result from the
            // form counts as no connection.
            if (factories.Length == 1)
                factoryID = factories[0].ID;
            else if (factories.Length > 1)
            {
                factoryID = FormSelectObjFactory.SelectObjFactory(factories);
            }
            else
                factoryID = Guid.Empty;

            if (factoryID != Guid.Empty)
            {
                _PrefFactory.Add(edrpou, factoryID);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Does nothing outside interop mode. In other modes the remote warning is shown only if
        /// factories are known.
        /// </summary>
        public static void WarnNotAvailable()
        {
            if (!_RunInInteropMode)
                return;
            if (Globals.InteropMode == PrgInteropMode.Interop1C)
                MsgBox.Show(Interop1C.No1CConnection, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (_Factories.Count != 0)
                MsgBox.Show(Interop1C.NoRemoteConnection, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Called when a factory goes away. If it is the last known factory, the application is
        /// asked to close first. A false return means the main window refused to exit and the
        /// factory stays registered; an unknown id returns true without changing anything.
        /// </summary>
        public static bool FactoryExit(Guid factoryId)
        {
            if (_Factories.ContainsKey(factoryId))
            {
                if (_Factories.Count == 1)
                {
                    if (Globals.MainWindow != null)
                    {
                        if (!Globals.MainWindow.ExitMain(false))
                            return false;
                    }
                    else
                        Application.Exit();
                }
                RemoveFactory(factoryId);
            }
            return true;
        }
        #endregion Public Methods

        private static void RemoveFactory(Guid id)
        {
            bool removeNext;
            // A dictionary cannot be changed while it is being enumerated, so each pass removes
            // one matching entry, breaks out and starts over. For example, two EDRPOUs mapped to
            // the same id need three passes.
            do
            {
                removeNext = false;
                foreach (var kvp in _PrefFactory) // член ¬≈—№ цикл!!! он приводит к ошибкам при попытке удалить член словар€...
                {
                    if (kvp.Value == id)
                    {
                        _PrefFactory.Remove(kvp.Key);
                        removeNext = true;
                        break;
                    }
                }
            } while (removeNext);
            _Factories.Remove(id);
        }

        /// <summary>
        /// A factory counts as alive only if it is in the cache and a fresh instance can be
        /// created; that instance is released at once.
        /// </summary>
        private static bool CheckFactory(Guid id)
        {
            if (_Factories.ContainsKey(id))
            {
                Object addIn = Get1CAddinObject(id);
                if (addIn != null)
                {
                    Marshal.ReleaseComObject(addIn);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ¬озвращает массив объектов фабрики дл€ организации
        /// </summary>
        /// <param name="edrpou"></param>
        /// <returns></returns>
        private static FactoryInfo[] GetOrgFactories(string edrpou)
        {
            // Uses an exact string comparison. A firm served by several factories yields one entry
            // per factory.
            List<FactoryInfo> result = new List<FactoryInfo>();
            foreach (var factoryList in _Factories.Values)
            {
                foreach (var factory in factoryList)
                {
                    if (factory.EDRPOU == edrpou)
                        result.Add(factory);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Reconciles the cache with the factories that answer right now. For example, if A and B
        /// are cached and the windows report B and C, then B is kept, C's firms are loaded, and A
        /// is removed.
        /// </summary>
        internal static void CheckFactories()
        {
            IntPtr arg;
            IList items = new List<Guid>();
            List<Guid> oldFactories = new List<Guid>();
            // A managed list cannot be passed through the lParam of EnumWindows, so its IUnknown
            // pointer is sent instead. The callback turns that pointer back into the list, and the
            // reference is released once enumeration finishes.
            arg = Marshal.GetIUnknownForObject(items);
            WinApi.EnumWindows(new WinApi.EnumWindowsProc(Enum1CEchoWindowsProc), arg);
            items = Marshal.GetObjectForIUnknown(arg) as IList;
            Marshal.Release(arg);

            foreach (Guid id in _Factories.Keys)
                oldFactories.Add(id);

            foreach (Guid id in items)
            {
                // When the global mode is None and a startup id is set, only that id is accepted.
                // Other ids are skipped, and any of them that were cached stay in oldFactories and
                // are removed below.
                if ((Globals.InteropMode != PrgInteropMode.None) || (_LastID == Guid.Empty) || (_LastID == id))
                {
                    if (_Factories.ContainsKey(id))
                    {
                        oldFactories.Remove(id);
                    }
                    else
                    {
                        var factories = new FactoryInfoList();
                        Zvit1C.LoadFactoryFirms(id, factories);
                        _Factories[id] = factories;
                    }
                }
            }
            foreach (Guid id in oldFactories)
            {
                RemoveFactory(id);
            }
            // The startup id is published on every scan, even when it is empty.
            ERPHelper.StartupGuid = _LastID;
        }

        #region SendConnect to ZvitImet

        /// <summary>
        /// Replaces every known factory with one entry built from the command line, so ReqORGName
        /// must already be parsed when this runs.
        /// </summary>
        internal static void SetStartupFactory(Guid id, string edrpou)
        {
            var factories = new FactoryInfoList();
            FactoryInfo fi = new FactoryInfo();
            fi.ID = id;
            fi.EDRPOU = edrpou;
            fi.Name = ReqORGName;
            fi.DBName = string.Empty;
            factories.Add(fi);
            _Factories.Clear();
            _Factories.Add(id, factories);
        }

        #endregion SendConnect to ZvitImet

        #region EnumWindows

        /// <summary>
        /// ‘ункци€ обработчик дл€ функции перебора окон Windows
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        private static bool Enum1CEchoWindowsProc(IntPtr hWnd, IntPtr lParam)
        {
            // Callback for EnumWindows. It always returns true so that enumeration goes on through
            // every window.
            const uint WmCopyData = 0x004A;
            const uint SharedMemSize = 1024u;

            StringBuilder className = new StringBuilder(100);
            // Only windows whose class name starts with this fixed prefix are asked for their id.
            if (WinApi.GetClassName(hWnd, className, className.Capacity) != 0)
                if (className.ToString().StartsWith("W4D4D506D-1528-438f-90F3-EAF10F7E02BC"))
                {
                    const string SendConnectSemaphore = @"SM1F281B08-33A8-466b-A3EE-273CA10F4EF2";

                    SharedMemory sharedMem;
                    WinApi.COPYDATASTRUCT cds;
                    cds = new WinApi.COPYDATASTRUCT();
                    IntPtr pcds = new IntPtr();
                    // The name is sent as a BSTR, so cbData counts two bytes per character plus a
                    // two-byte terminator.
                    cds.lpData = Marshal.StringToBSTR(SendConnectSemaphore);
                    cds.cbData = SendConnectSemaphore.Length * 2 + 2;
                    cds.dwData = IntPtr.Zero;
                    pcds = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
                    Marshal.StructureToPtr(cds, pcds, false);

                    // The shared block is created under the same name sent in the message, before
                    // SendMessage, so the window can write its reply into it.
                    using (sharedMem = new SharedMemory(SendConnectSemaphore, SharedMemSize))
                    {
                        // SendMessage is synchronous, so the reply is already in shared memory
                        // when it returns.
                        WinApi.SendMessage(hWnd, WmCopyData, IntPtr.Zero, pcds);
                        byte[] size = new byte[4];
                        // The reply begins with a 4-byte Int32 that gives the length in bytes of
                        // the UTF-16 text after it.
                        sharedMem.Read(4, out size);
                        Int32 newSize = (size != null && size.Length >= 4) ? BitConverter.ToInt32(size, 0) : 0;
                        // The bounds keep the read inside the 1024-byte block: at least 2 bytes
                        // for the terminator and at most 1020 after the prefix.
                        if (newSize >= 2 && newSize <= (Int32)SharedMemSize - 4)
                        {
                            size = new byte[newSize];
                            // The prefix is read again together with the text, then decoding
                            // starts at offset 4 and drops the final two terminator bytes. For
                            // example, a length of 74 reads 78 bytes and decodes 72 bytes, which
                            // is 36 characters.
                            sharedMem.Read(newSize + 4, out size);
                            IList lst = Marshal.GetObjectForIUnknown(lParam) as IList;
                            try
                            {
                                // Text that does not parse as a Guid is discarded without adding
                                // anything to the list.
                                lst.Add(new Guid(Encoding.Unicode.GetString(size, 4, newSize - 2)));
                            }
                            catch
                            { }
                        }

                        Marshal.FreeHGlobal(pcds);
                        Marshal.FreeBSTR(cds.lpData);
                    }
                }
            return true;
        }


        #endregion EnumWindows

        /// <summary>
        /// These request values come from LoadParams and are empty strings until it has run.
        /// </summary>
        public static string ReqORG
        {
            get { return _ReqORG; }
        }

        public static string ReqORGName
        {
            get { return _ReqORGName; }
        }

        public static string ReqUser
        {
            get { return _ReqUser; }
        }

        public static string ReqUserPswd
        {
            get { return _ReqUserPswd; }
        }

        public static string ReqDept
        {
            get { return _ReqDept; }
        }

        public static Guid IsproGuid
        {
            get { return _IsproGuid; }
        }

        /// <summary>
        /// Same creation sequence as Get1CAddinObject, but without the interop-mode gate, so
        /// LoadParams can use it in its non-interop fallback. The caller owns the returned
        /// instance.
        /// </summary>
        public static Object GetMiveno1CAddinObject(Guid factoryId)
        {
            Object addIn = null;
            if (factoryId == Guid.Empty)
                return null;

            try
            {
                object obj;
                try
                {
                    if (Ole32.CoGetClassObject(factoryId, Ole32.CLSCTX.INPROC_SERVER, IntPtr.Zero, Ole32.IID_IClassFactory, out obj) != 0)
                        return null;
                }
                catch
                {
                    return null;
                }
                Ole32.IClassFactory classFactory = obj as Ole32.IClassFactory;
                IntPtr pAddIn;
                if (0 != classFactory.CreateInstance(null, Ole32.IID_IUnknown, out pAddIn))
                {
                    Marshal.ReleaseComObject(classFactory);
                    return null;
                }
                Marshal.ReleaseComObject(obj);
                Marshal.ReleaseComObject(classFactory);
                addIn = Marshal.GetUniqueObjectForIUnknown(pAddIn);
                Marshal.Release(pAddIn);
            }
            catch
            {
                if (addIn != null)
                {
                    Marshal.ReleaseComObject(addIn);
                    addIn = null;
                }
            }

            return addIn;
        }
    }
}
