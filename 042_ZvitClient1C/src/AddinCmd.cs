using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using MELVILIA;
using MELVILIA.Common;

namespace ZvitClient1C
{
    /// <summary>
    /// Talks to 1C add-in windows by sending WM_COPYDATA that carries only the name of a fresh
    /// shared memory block; the command and its reply travel through that block.
    /// </summary>
    public class AddinCmd
    {
        /// <summary>
        /// Command codes are sent in COPYDATASTRUCT.dwData and must match the codes the add-in
        /// handles.
        /// </summary>
        private static readonly IntPtr CDF_GETCONINFO = new IntPtr(1);
        private static readonly IntPtr CDF_LOADADDIN = new IntPtr(2);
        private static readonly IntPtr CDF_UNLOADADDIN = new IntPtr(3);
        private static readonly IntPtr CDF_GETCONGUID = new IntPtr(4);

        /// <summary>
        /// Windows are matched by class-name prefix; MivenoAddin selects which of these two prefixes
        /// is searched.
        /// </summary>
        private const string ZVIT1C_WND_CLASS_NAME = "W2487A415-4D9E-4034-97B0-A4E40E0DC486";
        private const string MIVENO1C_WND_CLASS_NAME = "FFD319C3-EAED-4F43-B5E6-4BD3E1F05A1B";

        /// <summary>
        /// Also decides whether UnloadAddin closes the direct-mode add-in object.
        /// </summary>
        public static bool MivenoAddin { get; set; }

        public static List<string> Get1CDataBases()
        {
            List<string> res = new List<string>();
            foreach (IntPtr addin in GetAll1CAddins()) 
            {
                res.Add(Get1CDataBase(addin));
            }
            return res;
        }

        public static Dictionary<Guid, string> Get1CConnInfo()
        {
            Dictionary<Guid, string> res = new Dictionary<Guid, string>();
            foreach (IntPtr addin in GetAll1CAddins())
            {
                // If two add-in windows report the same GUID, the later one overwrites the entry.
                res[Get1CDBGUID(addin)] = Get1CDataBase(addin);
            }
            return res;
        }
        /// <summary>
        /// Выгрузка из памяти 1С всех надстроек "Zvit для 1С"
        /// </summary>
        public static void UnloadAddin()
        {
            // Every block is 1024 bytes; the first 4 bytes always hold that size.
            uint sharedMemSize = 1024;
            List<IntPtr> addin1CList;
            string smName;
            string pathToAddin = Path.GetDirectoryName(typeof(AddinCmd).Assembly.Location);

            addin1CList = GetAll1CAddins();
            
            //Выгружаем все надстройки
            using (SharedMemory sm = NewSharedMemory(sharedMemSize, out smName))
            {
                Stream m = sm.Lock();
                try
                {
                    m.Write(BitConverter.GetBytes(sharedMemSize), 0, 4);
                }
                finally
                {
                    sm.Unlock();
                }

                foreach (IntPtr addin in addin1CList)
                {
                    // The path is rewritten at offset 4 before each send, so every add-in gets the
                    // layout: size, then the length-prefixed path.
                    m = sm.Lock();
                    try
                    {
                        //Записываем полный путь к расположению main.dll
                        m.Position = 4;
                        SmWriteStringLen(pathToAddin, m);
                    }
                    finally
                    {
                        sm.Unlock();
                    }

                    // SendMessage returns only after the add-in has handled the message, so the
                    // block is unlocked while it runs and is only touched again afterwards.
                    SendCopyData(addin, smName, CDF_UNLOADADDIN);
                }
            }
            // In direct interop mode the add-in object is also closed through late binding.
            if (!MivenoAddin
                && ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.ipmDirect)
            {
                object _addin = Interop1CParams.Get1CAddinObject();
                if (_addin != null)
                {
                    _addin.GetType().InvokeMember("CloseAddin", System.Reflection.BindingFlags.InvokeMethod, null,
                                                          _addin, null);
                }
            }

        }

        /// <summary>
        /// Загрузка основной части надстройки по заданной базе
        /// </summary>
        /// <param name="dataBase"></param>
        /// <returns></returns>
        public static bool LoadAddin(string dataBase)
        {
            uint sharedMemSize = 1024;
            IntPtr addin = IntPtr.Zero;
            List<IntPtr> addin1CList;
            string smName;
            string pathToAddin = Path.GetDirectoryName(typeof(AddinCmd).Assembly.Location);

            addin1CList = GetAll1CAddins();
            
            //Находим надстройку с заданной базой
            foreach (IntPtr oneAddin in addin1CList)
            {
                // Names are compared case-insensitively, and the first matching window wins.
                if (string.Compare(Get1CDataBase(oneAddin), dataBase, true) == 0)
                {
                    addin = oneAddin;
                    break;
                }
            }
            // False when no running add-in reports this database.
            if (addin == IntPtr.Zero) return false;
            
            //Загружаем основную часть в нужную надстройку
            using (SharedMemory sm = NewSharedMemory(sharedMemSize, out smName))
            {
                Stream m = sm.Lock();
                try
                {
                    m.Write(BitConverter.GetBytes(sharedMemSize), 0, 4);
                    SmWriteStringLen(pathToAddin, m);
                }
                finally
                {
                    sm.Unlock();
                }
                SendCopyData(addin, smName, CDF_LOADADDIN);
            }
            return  true;
        }

        /// <summary>
        /// Получение списка всех окон надстроек
        /// </summary>
        /// <returns>Список окон надстроек</returns>
        private static List<IntPtr> GetAll1CAddins()
        {
            List<IntPtr> addinHwnds = new List<IntPtr>();
            // The list is passed to the callback through lParam as an IUnknown pointer; Release
            // balances GetIUnknownForObject once EnumWindows has returned.
            IntPtr lParam = Marshal.GetIUnknownForObject(addinHwnds);

            WinApi.EnumWindows(EnumWindowsProc, lParam);
            Marshal.Release(lParam);

            return addinHwnds;
        }

        public static Guid Get1CDBGUID(IntPtr addin)
        {
            uint sharedMemSize = 1024;
            Guid Res = Guid.Empty;
            string smName;
            using (SharedMemory sm = NewSharedMemory(sharedMemSize, out smName))
            {
                Stream m = sm.Lock();
                try
                {
                    m.Write(BitConverter.GetBytes(sharedMemSize), 0, 4);
                }
                finally
                {
                    sm.Unlock();
                }

                SendCopyData(addin, smName, CDF_GETCONGUID);

                m = sm.Lock();
                try
                {
                    byte[] t = new byte[4];
                    // Skips the 4-byte size field; the reply follows it as a length-prefixed
                    // string.
                    m.Read(t, 0, 4);
                    // A reply that is not a GUID string makes the Guid constructor throw.
                    Res = new Guid(SmReadStringLen(m));
                }
                finally
                {
                    sm.Unlock();
                }
            }
            return Res;
        }

        /// <summary>
        /// Возвращает имя файла информационной базы, к которой подключена надстройка заданного окна,
        /// пустая строка если в данный момент нет подключенной базы. 
        /// </summary>
        /// <param name="addin">окно надстройки</param>
        /// <returns></returns>
        public static string Get1CDataBase(IntPtr addin)
        {
            uint sharedMemSize = 1024;
            string Res = String.Empty;
            string smName;
            using (SharedMemory sm = NewSharedMemory(sharedMemSize, out smName))
            {
                Stream m = sm.Lock();
                try
                {
                    m.Write(BitConverter.GetBytes(sharedMemSize), 0, 4);
                }
                finally
                {
                    sm.Unlock();
                }

                SendCopyData(addin, smName, CDF_GETCONINFO);

                m = sm.Lock();
                try
                {
                    byte[] t = new byte[4];
                    m.Read(t, 0, 4);
                    // Null when the reply length field is negative or larger than the block.
                    Res = SmReadStringLen(m);
                }
                finally
                {
                    sm.Unlock();
                }
            }
            return Res;

        }

        /// <summary>
        /// Ф-я обратного вызова для перебора всех окон в системе. Если окно принадлежит надстройке добавляем его в список
        /// </summary>
        /// <param name="hWnd">окно</param>
        /// <param name="lParam">параметр,  используется как указатель на IList для сохранения окон</param>
        /// <returns>в терминологии WinAPI - true - продолжить перебор, false - прервать перебор</returns>
        private static bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam)
        {
            // 255 characters is enough to hold either class-name prefix.
            StringBuilder className = new StringBuilder(255);

            if (WinApi.GetClassName(hWnd, className, className.Capacity) != 0)
            {
                if (className.ToString().StartsWith(MivenoAddin ? MIVENO1C_WND_CLASS_NAME : ZVIT1C_WND_CLASS_NAME))
                {
                    System.Collections.IList list = Marshal.GetObjectForIUnknown(lParam) as System.Collections.IList;
                    list.Add(hWnd);
                }
            }

            // Always continues, so every top-level window is checked.
            return true;
        }

        /// <summary>
        /// Инициализация именованной общей памяти для обмена данными с надстройкой
        /// </summary>
        /// <param name="maxSz"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private static SharedMemory NewSharedMemory(uint maxSz, out string name)
        {
            // A new name per call keeps concurrent exchanges from sharing a block: "M" plus 32 hex
            // digits.
            name = "M" + Guid.NewGuid().ToString("N");
            return new SharedMemory(name, maxSz);
        }

        /// <summary>
        /// Отправка надстройке сообщения для выполнения определенного действия (коды: CDFLOADADDIN, CDFUNLOADADDIN и CDFGETCONINFO)
        /// </summary>
        /// <param name="wnd"></param>
        /// <param name="smName"></param>
        /// <param name="cmd"></param>
        private static void SendCopyData(IntPtr wnd, string smName, IntPtr cmd)
        {
            WinApi.COPYDATASTRUCT cd = new WinApi.COPYDATASTRUCT();
            IntPtr pCd = new IntPtr();
            cd.lpData = Marshal.StringToBSTR(smName);
            // Byte count of the UTF-16 text plus its 2-byte terminator; a 33-character name gives
            // 68.
            cd.cbData = smName.Length * 2 + 2;
            cd.dwData = (IntPtr)cmd;
            // The structure is copied to unmanaged memory because lParam must point to it; it is
            // freed only after the synchronous SendMessage returns.
            pCd = Marshal.AllocHGlobal(Marshal.SizeOf(cd));

            Marshal.StructureToPtr(cd, pCd, false);

            WinApi.SendMessage(wnd, (uint)WinApi.Messages.WM_COPYDATA, IntPtr.Zero, pCd);

            Marshal.FreeBSTR(cd.lpData);
            Marshal.FreeHGlobal(pCd);
        }
        /// <summary>
        /// запись строки в разделяемую память
        /// </summary>
        /// <param name="str"></param>
        /// <param name="sm"></param>
        private static void SmWriteStringLen(string str, Stream sm)
        {
            int cnt;

            int avail = (int)(sm.Length - sm.Position);
            // Throws when fewer than 4 bytes remain for the length field.
            if (avail < 4)
                throw new System.Exception("Stream too small!");

            cnt = str.Length;
            if (cnt > avail - 4 - 2)
                cnt = avail - 4 - 2;
            if (cnt < 0)
                throw new System.Exception("Stream too small!");

            // Layout: int32 byte length including the terminator, then UTF-16 text, then two zero
            // bytes. "C:\App" is written as 14, then 12 bytes, then 0 0.
            sm.Write(BitConverter.GetBytes(cnt * 2 + 2), 0, 4);
            byte[] tmp = Encoding.Unicode.GetBytes(str);
            sm.Write(tmp, 0, cnt * 2);
            sm.WriteByte(0); sm.WriteByte(0); //write terminating \0

        }

        
        /// <summary>
        /// чтение строки из разделяемой памяти
        /// </summary>
        /// <param name="sm"></param>
        /// <returns></returns>
        private static string SmReadStringLen(Stream sm)
        {
            if ((sm.Length - sm.Position) < 4) return null;
            byte[] lenstr = new byte[4];
            sm.Read(lenstr, 0, 4);
            // The length field includes the 2-byte terminator; 14 means 12 text bytes, 6
            // characters.
            int cnt = BitConverter.ToInt32(lenstr, 0) - 2;
            if (cnt > (sm.Length - sm.Position)) return null;
            if (cnt < 0) return null;
            lenstr = new byte[cnt];
            sm.Read(lenstr, 0, cnt);
            // Consumes the terminator so the stream ends up after the string.
            sm.ReadByte();//read terminating \0
            sm.ReadByte();//read terminating \0
            return Encoding.Unicode.GetString(lenstr);

        }


    }
}
