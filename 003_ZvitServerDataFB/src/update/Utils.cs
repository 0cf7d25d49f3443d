/*
 * Static helpers for the updater. They hold constants for file names, patch-header tags, operation
 * codes and the type and member names reached by reflection, and they read the global
 * configuration and patch headers. Configuration values come from the document
 * ZvitConfig.GetGblConfig returns for a folder, looked up under an items element; backup settings
 * are checked first in the folder that APPDATA names. Patch headers are read from
 * UPDATE.CONFIG.XML in an unpacked folder or, when it has none, from each first-level subfolder.
 * Other helpers read registry and service settings, call into shipped DLLs by reflection, and find
 * or start processes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.ServiceProcess;
using System.Text;
using System.Xml;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using EvreTix.Planner;

namespace update
{
  static class Utils
  {
    #region const
    /// <summary>
    /// Tag names inside UPDATE.CONFIG.XML; GetPatchTagValue finds them anywhere under the config
    /// element, and the version readers and GetComment here use SRCVERSION, DSTVERSION and COMMENT.
    /// </summary>
    public const string PATCH_TAG                 = "PATCH";
    public const string PATCH_HEAD_TAG            = "PATCHHEAD";
    public const string PATCH_BODY_TAG            = "PATCHBODY";
    public const string PATCH_SRC_VER_TAG         = "SRCVERSION";
    public const string PATCH_DST_VER_TAG         = "DSTVERSION";
    public const string PATCH_FRM_TYPE_TAG        = "FORMATTYPE";
    public const string PATCH_CRT_DATE_TAG        = "CRTDATE";
    public const string PATCH_COMMENT_TAG         = "COMMENT";
    public const string PATCH_APPDATA_DIR         = "APPDATA\\";
    public const string PATCH_DB_DIR              = "DB\\";
    public const string PATCH_CRT_DIR             = "CRT\\";
    public const string PATCH_ROOTCERT_DIR        = "ROOTCERT\\";
    
    public const string OP_UNPACK                 = "UC";
    public const string OP_UPGRADE                = "UG";
    public const string OP_UPGRADEUPDATE          = "UU";
    public const string OP_UNPACKLIST             = "UL";
    public const string OP_LOADWEBLIST             = "UW";
    public const string OP_REVERT                 = "UR";
    public const string OP_REVERTUPDATE           = "UA";
    public const string OP_FINAL                  = "UF";

    public const string UPD_EXE                   = "update.exe";
    public const string UPD_DLL                   = "updategui.dll";
    public const string UPD_EXE_TMP               = "update_tmp.exe";
    public const string UPD_DLL_TMP               = "updategui_tmp.dll";
    public const string UPDHISTFOLDER             = "TEMP\\TmpUpdHist";
    public const string OLDUPDHISTFOLDER          = "TmpUpdHist";
    public const string UPDHIST_XML               = "UpdHist.XML";
    public const string UPD_CONFIG_XML            = "UPDATE.CONFIG.XML";
    public const string ZIP_DLL                   = "zip.dll";
    public const string PO_DLL                    = "ZVITPUBLISHEDOBJECTS.DLL";
    public const string ZI_DLL                    = "ZVITINTERFACE.DLL";
    public const string MELVILIA_CONFIG_DLL            = "MELVILIA.Config.dll";

    /// <summary>
    /// Type and static method that LoadIfacesConfig resolves in MELVILIA.Config.dll and invokes by
    /// name.
    /// </summary>
    public const string RUNCLS_MELVILIA               = "MELVILIA.Config.CurrentConfig";
    public const string LOADCONFIG_MELVILIA           = "LoadConfig";
    
    public const string CLS_PXY_DESC              = "ZvitInterface.UserProxyDesc, ZvitInterface";
    public const string RUNCLS_NM                 = "ZvitPublishedObjects.Server.UpdaterUtils";
    public const string RUNSCRIPT_NM              = "RunScript";
    public const string LOADDATA_NM               = "LoadData";
    public const string CLEARSHEMACASH_NM         = "ClearShemaCash";
    public const string PREPARETRANSACTION_NM     = "PrepareTransaction";
    public const string LOADWEBPATCHESLIST_NM     = "PatchesList";
    public const string LOADMINWEBPATCHESLIST_NM     = "PatchesListForInstall";
    /// <summary>
    /// UniCryptWrapper and its Init and Terminate methods are resolved in ZVITINTERFACE.DLL by
    /// InitUnicrypt and TermUnicrypt; a rename on either side makes those calls do nothing, because
    /// a missing type or method is skipped.
    /// </summary>
    public const string UNICRYPT_NM               = "ZvitInterface.UniCrypt.UniCryptWrapper";
    public const string UNICRYPT_INIT_NM          = "Init";
    public const string UNICRYPT_TERM_NM          = "Terminate";
    /// <summary>
    /// Resolved in ZVITPUBLISHEDOBJECTS.DLL by RemovePathSigns, which matches the method by its
    /// exact parameter list.
    /// </summary>
    public const string PATHSIGNSHELPER_NM        = "ZvitPublishedObjects.Server.PrgUpdates.PathSignsHelper";
    public const string PATHSIGNSHELPER_REMOVEPATHSIGNS_NM = "RemovePathSigns";
    public const string GETUSERPROXY_NM           = "GetUserProxy";
    public const string SETUSERPROXY_NM           = "SetUserProxy";
    public const string ISSPLITLOGIN              = "IsSplitLogin";
    public const string LOGUPDATEEVENT_NM         = "LogUpdateEvent";
    public const string LOGNEWPRGVERTODB_NM       = "LogNewPrgVerToDB";
    
    /// <summary>
    /// Element names under items, read by NeedSaveBackup and BackupDir from the APPDATA
    /// configuration first and then from the main one.
    /// </summary>
    public const string GBL_SAVEBACKUP_NM         = "SAVEBACKUP";
    public const string GBL_BACKUPDIR_NM          = "BACKUPDIR";
    
    
    
    public const string INSERTUPDHISTORY_NM       = "InsertUPDHISTORYEvent";
    public const string GETPRGVERSION_NM          = "GetDBVersion";
    public const string GETDBVERSION_NM           = "GetVersionDB";
    public const string PURGERECYCLEBIN_NM        = "PurgeRecycleBin";
    public const string CLEARALLPOOLS_NM          = "ClearAllPools";
    public const string UPDATELOGCONVERT_NM       = "UpdateLogConvert";
    /// <summary>
    /// Holds the same string as PREPARETRANSACTION_NM, so both constants name one method.
    /// </summary>
    public const string TRANBEGIN_NM              = "PrepareTransaction";
    public const string TRANCOMMIT_NM             = "CommitSession";
    public const string TRANROLLBACK_NM           = "RollbackSession";
    public const string CHECK_DB_CONNECTION       = "CheckDBConnection";

    public const string TMPL                      = "TMPL";
    /// <summary>
    /// Four folder names packed into one comma-separated string; AddSqlDir returns suffixes such as
    /// "_FB" that match the endings in this list.
    /// </summary>
    public const string SQL_FOLDERS               = "SQL_FB,SQL_ORA,DATASQL_FB,DATASQL_ORA";
    public const string SQL_DIR                   = "SQL";
    public const string DATA_SQL_DIR              = "DATASQL";
    public const string DATA_DIR                  = "DATA";
    public const string CFG_DIR                   = "CONFIG";
    public const string GBL_CFG_FNAME             = "global.xml";
    public const string APP_SERVER_CONFIG_FNAME   = "MELVILIA.AppServer.exe.config";

    public const string PR_FOLDERUPD              = "Update";
    public const string PR_FILENAME               = "LOG\\UpdateLog.txt";
    public const string PR_AUTO                   = "AUTO";
    public const string PR_NULL                   = "";
    public const string PR_LOG                    = "LOG";
    public const string PR_PLANER_LOG             = "LOG\\Planner.log";
    // параметры апдейта
    public const string UP_BLOCK_BEGIN            = "START: ";
    public const string UP_BLOCK_END              = "FINISH: ";
    public const string UP_ERROR                  = "ERROR =>";
    public const string UP_MESSAGE                = "MESSAGE =>";
    public const string UP_COMPLETE               = "COMPLETE =>";
    // параметры модификаторов
    public const string MODIFYLISTFILE_NM = "modify.txt";
    public const string MODIFYLISTFILE_LOG_NM = "ZvitCalcLog.txt";
    public const string LINKLISTFILE_NM = "link.xml";
    public const string UNPACKFILELIST_NM         = "UnpackFileList.txt";
    #endregion

    // У простых UO и UOP цепочки (без DXL) пропадали опции PLANNER и CONSOL. Планировщик работает в NET режиме и начало ...
    //    ... его команд в меню определяется параметрами PACKAGE.MODE и PACKAGE.GROUP - они должны быть = SOFT. Это можно исправить вручную:
    // 1. включить соответствующие опции в ADMPLAYER->Найстроить оболочку. 2. В пакетах конфигурируем опции PLANNER, AGENT, CONSOLE. 3. При самообновлении платформы
    // будут обновляться только MAINMENU.XML и STATIONFILES.XML.
    // Костыль: присоединяем в пакет MAINMENU.XML (из ZvitDXL), STATIONFILES.XML (из ZvitDXL), SUBSYSMODS.XML (генеральный, в ZvitDXL его нет, форматы цепочек различаются)
    internal static readonly List<string> PackedConfig = new List<string>(new string[] { "MAINMENU.XML", "MAINMENU.RU.XML", "MAINMENU_M.XML"
                                                                                              , "MAINMENU1C.XML", "STATIONFILES.XML", "SUBSYSMODS.XML" });
    #region utils
    /// <summary>
    /// Appends one line, creating the file if needed. Any exception, such as a missing folder or a
    /// locked file, is swallowed, so a logging failure never stops the caller.
    /// </summary>
    public static void AddLog(string sNote, string filePath)
    {
      try
      {
        using (StreamWriter sw = new StreamWriter(filePath, true))
        {
          sw.WriteLine(sNote);
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Reads the upper-cased value attribute of ConnectionType and prefixes an underscore: a value
    /// of fb gives "_FB". Returns null when the element or attribute is missing or empty.
    /// </summary>
    public static string AddSqlDir(string zvitDir)
    {
      string val = GetConfigParamAttributes(zvitDir, "ConnectionType");
      return string.IsNullOrEmpty(val) ? null : "_" + val;
    }
    /// <summary> придумал функцию, что бы при появлении, нужного CONFIG в пути APPDATA
    /// он оттуда подхватывался, а если его нет - то в общем CONFIG-е 
    /// так как в перспективе не очевидно где будет находится CONFIG в дальнейшем
    /// функция опирается на опорный тег APPDATA присутствующий в обоих
    /// однако скорее всего её надо будет чуть модифицировать в случае смены формата :((( </summary>
    public static string AppDataDir(string path)
    {
      string val = GetConfigParamValue(path, "APPDATA");
      return (string.IsNullOrEmpty(val) ? path : val);
    }

    /// <summary>
    /// May return null; every caller here checks for that before using the document.
    /// </summary>
    private static XmlDocument GetConfigDoc(string dir)
    {
      return MELVILIA.Config.ZvitConfig.GetGblConfig(dir);
    }

    /// <summary>
    /// The XPath "//items/" + tagName returns the first element with that name that is a child of
    /// any items element, or null.
    /// </summary>
    private static XmlNode GetConfigNode(string dir, string tagName)
    {
      XmlDocument xDoc = GetConfigDoc(dir);
      return xDoc == null ? null : xDoc.SelectSingleNode("//items/" + tagName);
    }

    /// <summary>
    /// The lower flag keeps the original case when true; the default false upper-cases the value.
    /// Returns null when the element or its value attribute is missing, and also on any exception,
    /// which is swallowed.
    /// </summary>
    public static string GetConfigParamAttributes(string dir, string tagName, Boolean lower = false)
    {
      string value = null;
      try
      {
        XmlNode node = GetConfigNode(dir, tagName);
        if (node == null)
          return value;
        XmlNode valueAtrib = node.Attributes.GetNamedItem("value");
        if (valueAtrib == null)
          return value;
        if (lower)
          value = valueAtrib.Value;
        else
          value = valueAtrib.Value.ToUpper();
      }
      catch { }
      return value;
    }

    /// <summary>
    /// Reads the text of the element's first child node. It returns null when the element or its
    /// child is missing or an exception occurs, and an empty string when the first child has no
    /// Value (for example a nested element). Case handling is the same as GetConfigParamAttributes.
    /// </summary>
    public static string GetConfigParamValue(string dir, string tagName, bool lower = false)
    {
      string value = null;
      try
      {
        XmlNode node = GetConfigNode(dir, tagName);
        if ((node != null) && (node.FirstChild != null))
        {
          if (lower)
            value = node.FirstChild.Value ?? String.Empty;
          else
            value = (node.FirstChild.Value ?? String.Empty).ToUpper();
        }
      }
      catch { }
      return value;
    }

    /// <summary>
    /// Pads to at least 2, 2 and 3 digits: (3, 5, 12) gives "03.05.012", and GetDirVersion can
    /// parse that back. Larger numbers are not truncated, so 123 stays "123".
    /// </summary>
    public static string VersionToString(int ver, int rel, int bld)
    {
      return string.Format("{0:D2}.{1:D2}.{2:D3}", ver, rel, bld);
    }

    /// <summary>
    /// RemoveEmptyEntries drops empty parts, so "1..2.3" still gives 1.2.3. Any other part count
    /// returns null. A non-numeric part makes Convert.ToInt32 throw, and a null string throws on
    /// Split.
    /// </summary>
    public static Version ParceVersion(string verStr)
    {
      Version ver = null;
      string[] values = verStr.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
      if (values.Length == 3)
        ver = new Version(Convert.ToInt32(values[0]), Convert.ToInt32(values[1]), Convert.ToInt32(values[2]));
      return ver;
    }

    /// <summary>
    /// Reads VERSION in the "vv.rr.bbb" form. A non-numeric part returns false. The result is true
    /// only when the major part is non-zero: "00.05.001" returns false with rel=5 and bld=1 set,
    /// and a value without exactly three parts leaves all three at 0.
    /// </summary>
    public static bool GetDirVersion(string dir, out int ver, out int rel, out int bld)
    {
      ver = rel = bld = 0;
      try
      {
        string valVer = GetConfigParamValue(dir, "VERSION");
        if (!string.IsNullOrEmpty(valVer))
        {
          string[] parts = valVer.Split(new char[] { '.' });
          if (parts.Length == 3)
          {
            ver = Convert.ToInt32(parts[0]);
            rel = Convert.ToInt32(parts[1]);
            bld = Convert.ToInt32(parts[2]);
          }
        }
      }
      catch
      {
        return false;
      }
      return ver != 0;
    }

    /// <summary>
    /// Keeps the value's original case, unlike GetConfigParamValue's default.
    /// </summary>
    public static string GetConfigParam(string dir, string tagName)
    {
      return GetConfigParamValue(dir, tagName, true);
    }

    /// <summary>
    /// An existing SAVEBACKUP element in the APPDATA configuration wins even if it is empty, so the
    /// main configuration is read only when that element is absent. The text is not upper-cased,
    /// and Boolean.TryParse accepts "true" or "True". Anything missing or unparseable gives false.
    /// </summary>
    public static bool NeedSaveBackup(string dir)
    {
        XmlNode node = GetConfigNode(AppDataDir(dir), GBL_SAVEBACKUP_NM);
        if (node == null)
          node = GetConfigNode(dir, GBL_SAVEBACKUP_NM);
        string val = node == null || node.FirstChild == null ? null : node.FirstChild.Value;
        Boolean res;
        if (!string.IsNullOrEmpty(val) && Boolean.TryParse(val, out res)) // параметр SAVEBACKUP
          return res;
        return false;
    }

    /// <summary>
    /// GetConfigParam keeps the original case, so only the exact text 1C matches; "1c" returns
    /// false.
    /// </summary>
    public static bool Is1C(string dir)
    {
      string val = GetConfigParam(dir, "INTEROPMODE");
      if (!string.IsNullOrEmpty(val) && (val == "1C"))
      {
        return true;
      }
      return false;
    }
    /// <summary>
    /// Uses the same lookup order as NeedSaveBackup and returns the raw text of the first BACKUPDIR
    /// found, or null.
    /// </summary>
    public static string BackupDir(string dir)
    {
        XmlNode node = GetConfigNode(AppDataDir(dir), GBL_BACKUPDIR_NM);
        if (node == null)
          node = GetConfigNode(dir, GBL_BACKUPDIR_NM);
        if ((node != null) && (node.FirstChild != null))
          return node.FirstChild.Value;
      return null;
    }
    /// <summary>
    /// Stores the version through VersionToString, so (3, 5, 12) is saved as "03.05.012".
    /// </summary>
    public static void WriteDirVersion(string dir, int ver, int rel, int bld)
    {
      MELVILIA.Config.ZvitConfig.SetGblValue(dir, "VERSION", VersionToString(ver, rel, bld));
    }

    /// <summary>
    /// Loads UPDATE.CONFIG.XML from the folder and takes the first element with this name at any
    /// depth under config. It returns false, with TagValue left empty, when the file is missing,
    /// the XML cannot be loaded, the tag is absent or the tag has no text child.
    /// </summary>
    public static bool GetPatchTagValue(string UnpackedDir, out string TagValue, string XmlTagName)
    {
      string ConfigFile = Path.Combine(UnpackedDir, UPD_CONFIG_XML);
      TagValue = string.Empty;
      bool valueGot = false;
      if (!File.Exists(ConfigFile))
        return valueGot;
      try
      {
        XmlDocument XmlHeader = new XmlDocument();
        XmlHeader.Load(ConfigFile);
        XmlNode nd = XmlHeader.SelectSingleNode("//config//" + XmlTagName);
        if (nd == null)
        {
          valueGot = false;
        }
        else if (nd.FirstChild != null && nd.FirstChild.Value != null)
        {
          TagValue = nd.FirstChild.Value;
          valueGot = true;
        }
      }
      catch
      {
        valueGot = false;
      }
      return valueGot;
    }
    /// <summary>
    /// With a header in unpackedDir only that folder is used. Otherwise every first-level subfolder
    /// must have one, and the lowest SRCVERSION wins: subfolders with 03.05.010 and 03.04.020 give
    /// 3, 4, 20. A folder without the tag, or a version not in three parts, returns false, and the
    /// outputs may already hold an earlier folder's values. A non-numeric part throws.
    /// </summary>
    public static bool GetStartVersion(string unpackedDir, out int startVer, out int startRel, out int startBld)
    {
      startVer = 0;
      startRel = 0;
      startBld = 0;
      string Version;
      List<string> dirList = new List<string>();
      // Проверяем текущий каталог, если файл конфигурации не нашли - проверяем список поддиректорий первого
      // уровня вычисляя минимум (Необходимо для совместимости с архаичным формированием пакетов)
      if (!File.Exists(Path.Combine(unpackedDir, UPD_CONFIG_XML)))
      {
        dirList.AddRange(Directory.GetDirectories(unpackedDir, "*", SearchOption.TopDirectoryOnly));
      }
      else
      {
        dirList.Add(unpackedDir);
      }
      if (dirList.Count == 0)
        return false;
      if (!GetPatchTagValue(dirList[0], out Version, PATCH_SRC_VER_TAG))
      {
        return false;
      }
      string[] vParts;
      vParts = Version.Split(new char[] { '.' });
      if (vParts.Length != 3)
      {
        return false;
      }
      startVer = Convert.ToInt32(vParts[0]);
      startRel = Convert.ToInt32(vParts[1]);
      startBld = Convert.ToInt32(vParts[2]);
      // The loop visits dirList[0] again, which cannot change the minimum already taken from it.
      foreach (string dir in dirList)
      {
        if (!GetPatchTagValue(dir, out Version, PATCH_SRC_VER_TAG))
        {
          return false;
        }
        vParts = Version.Split(new char[] { '.' });
        if (vParts.Length != 3)
        {
          return false;
        }
        int ch_startVer = Convert.ToInt32(vParts[0]);
        int ch_startRel = Convert.ToInt32(vParts[1]);
        int ch_startBld = Convert.ToInt32(vParts[2]);
        Version currVer = new Version(startVer, startRel, startBld);
        if (new Version(ch_startVer, ch_startRel, ch_startBld) < currVer)
        {
          startVer = ch_startVer;
          startRel = ch_startRel;
          startBld = ch_startBld;
        }
      }
      return true;
    }

    /// <summary>
    /// Mirrors GetStartVersion but keeps the highest DSTVERSION: subfolders with 03.05.010 and
    /// 03.06.001 give 3, 6, 1. The failure cases are the same.
    /// </summary>
    public static bool GetEndVersion(string unpackedDir, out int endVer, out int endRel, out int endBld)
    {
      endVer = 0;
      endRel = 0;
      endBld = 0;
      string Version;
      List<string> dirList = new List<string>();
      // Проверяем текущий каталог, если файл конфигурации не нашли - проверяем список поддиректорий первого
      // уровня вычисляя максимум (Необходимо для совместимости с архаичным формированием пакетов)
      if (!File.Exists(Path.Combine(unpackedDir, UPD_CONFIG_XML)))
      {
        dirList.AddRange(Directory.GetDirectories(unpackedDir, "*", SearchOption.TopDirectoryOnly));
      }
      else
      {
        dirList.Add(unpackedDir);
      }
      if (dirList.Count == 0)
        return false;
      if (!GetPatchTagValue(dirList[0], out Version, PATCH_DST_VER_TAG))
      {
        return false;
      }
      string[] vParts;
      vParts = Version.Split(new char[] { '.' });
      if (vParts.Length != 3)
      {
        return false;
      }
      endVer = Convert.ToInt32(vParts[0]);
      endRel = Convert.ToInt32(vParts[1]);
      endBld = Convert.ToInt32(vParts[2]);
      foreach (string dir in dirList)
      {
        if (!GetPatchTagValue(dir, out Version, PATCH_DST_VER_TAG))
        {
          return false;
        }
        vParts = Version.Split(new char[] { '.' });
        if (vParts.Length != 3)
        {
          return false;
        }
        int changedEndVer = Convert.ToInt32(vParts[0]);
        int changedEndRel = Convert.ToInt32(vParts[1]);
        int changedEndBld = Convert.ToInt32(vParts[2]);
        Version currVer = new Version(endVer, endRel, endBld);
        if (new Version(changedEndVer, changedEndRel, changedEndBld) > currVer)
        {
          endVer = changedEndVer;
          endRel = changedEndRel;
          endBld = changedEndBld;
        }
      }
      return true;
    }

    /// <summary>
    /// Searches HKLM software\RenroDor, its Wow6432Node copy and, in a 32-bit process, the 64-bit
    /// registry view. In each BUSINESSDOC* subkey it compares PATH with zvitDir, ignoring case and
    /// one trailing backslash. It returns true only for a matching key whose SERVICENAME is
    /// non-empty and not "-1". zvitDir must not be empty, because its last character is read.
    /// </summary>
    internal static bool IsNetVersion(string zvitDir)
    {
      bool finded = false;
      string serviceName = string.Empty;
      List<RegistryKey> bdRoots = new List<RegistryKey>();
      bdRoots.Add(Registry.LocalMachine.OpenSubKey("software\\RenroDor", false));
      bdRoots.Add(Registry.LocalMachine.OpenSubKey("software\\Wow6432Node\\RenroDor", false));
      if (IntPtr.Size == 4) // 32 битный процесс
        bdRoots.Add((Microsoft.Win32.Registry.LocalMachine.OpenSubKey("software\\RenroDor", false, RegWow64Options.KEY_WOW64_64KEY)));
      foreach (RegistryKey bdRoot in bdRoots)
      {
        if (bdRoot != null)
        {
          string zvDir = zvitDir;
          if (zvitDir[zvitDir.Length - 1] == '\\') // в сброке ZVITINST есть хвостовой слэш
            zvDir = zvDir.Substring(0, zvDir.Length - 1);
          foreach (string bDoc in bdRoot.GetSubKeyNames())
          {
            // Если в реестре несколько ключей BusinessDoc (платформа и цепочки), проверяем все из них
            if (bDoc.ToUpper().StartsWith("BUSINESSDOC"))
            {
              RegistryKey bdDoc = bdRoot.OpenSubKey(bDoc, false);
              if (bdDoc != null)
              {
                // The service name is reset for each subkey, and the break comes only after all of
                // a key's values have been read. So the SERVICENAME checked at the end belongs to
                // the same key whose PATH matched, whichever value comes first.
                serviceName = string.Empty;
                foreach (string paramName in bdDoc.GetValueNames())
                {
                  if (paramName.ToUpper().Trim() == "PATH")
                  {
                    string path = bdDoc.GetValue(paramName).ToString();
                    if (!string.IsNullOrEmpty(path))
                    {
                      if (path[path.Length - 1] == '\\')  // самообновление из демки - хвостовая \ может быть
                        path = path.Substring(0, path.Length - 1);
                      if (string.Compare(zvDir, path, true) == 0)
                      {
                        finded = true;
                      }
                    }
                  }
                  else if (paramName.ToUpper().Trim() == "SERVICENAME")
                  {
                    serviceName = bdDoc.GetValue(paramName).ToString();
                  }
                }
                bdDoc.Close();
              }
              if (finded)
                break;
            }
          }
          if (finded)
            break;
        }
      }
      // The roots are closed only after the search, because the loops above break out of them
      // early.
      foreach (RegistryKey bdRoot in bdRoots)
      {
        if (bdRoot != null)
          bdRoot.Close();
      }
      if (!finded)
        return false;
      return (!string.IsNullOrEmpty(serviceName) && (serviceName != "-1"));
    }

    /// <summary>
    /// Uses the same folder choice as GetStartVersion but does not fail on missing tags. For each
    /// folder the COMMENT is added first, as RTF or as plain text if the RTF is rejected, then the
    /// DSTVERSION line in bold green; both go to RtfConvert.position.begin. A folder with neither
    /// tag adds nothing.
    /// </summary>
    public static void GetComment(string unpackedDir, out string comment)
    {
      comment = string.Empty;
      RtfConvert cmt = new RtfConvert();
      List<string> dirList = new List<string>();
      // Проверяем текущий каталог, если файл конфигурации не нашли - проверяем список поддиректорий первого
      // уровня (Необходимо для совместимости с архаичным формированием пакетов)
      if (!File.Exists(Path.Combine(unpackedDir, UPD_CONFIG_XML)))
      {
        dirList.AddRange(Directory.GetDirectories(unpackedDir, "*", SearchOption.TopDirectoryOnly));
      }
      else
      {
        dirList.Add(unpackedDir);
      }
      foreach (string dir in dirList)
      {
        string Comment;
        if (GetPatchTagValue(dir, out Comment, PATCH_COMMENT_TAG))
        {
          try
          {
            cmt.AddRTF(Comment, RtfConvert.position.begin);
          }
          catch
          {
            cmt.AddText(Comment, RtfConvert.position.begin);
          }
        }
        string Version;
        if (GetPatchTagValue(dir, out Version, PATCH_DST_VER_TAG))
          cmt.AddText(Version + "\r\n ", RtfConvert.position.begin, new System.Drawing.Font("", 10, System.Drawing.FontStyle.Bold), System.Drawing.Color.Green);
      }
      comment = cmt.Rtf;
    }

    /// <summary>
    /// Keeps processes whose main module sits in dir, compared without case and trailing
    /// backslashes. Any process whose MainModule or path cannot be read is skipped silently.
    /// </summary>
    public static List<Process> GetProcListByNameAndExecuteDir(string procName, string dir)
    {
      List<Process> procList = new List<Process>();
      Process[] procArr = Process.GetProcessesByName(procName);
      if (procArr != null)
      {
        foreach (Process proc in procArr)
        {
          try
          {
            string procDir = Path.GetDirectoryName(proc.MainModule.FileName);
            if (dir.TrimEnd('\\').ToUpper() == procDir.TrimEnd('\\').ToUpper())
            {
              procList.Add(proc);
            }
          }
          catch { }
        }
      }
      return procList;
    }

    /// <summary>
    /// "items/MODE" is relative to the document node, so only a root items element is searched. It
    /// returns the trimmed SERVICENAME only when MODE is "net" in any case; it returns an empty
    /// string otherwise or on any exception.
    /// </summary>
    internal static string GetServiceName(string dir)
    {
      try
      {
        XmlDocument doc = GetConfigDoc(dir);
        if (doc != null)
        {
          XmlNode node = doc.SelectSingleNode("items/MODE");
          if (node != null)
          {
            if ((node.FirstChild != null) && (string.Compare(node.FirstChild.Value, "net", true) == 0))
            {
              node = doc.SelectSingleNode("items/SERVICENAME");
              if ((node != null) && (node.FirstChild != null))
                return (node.FirstChild.Value ?? string.Empty).Trim();
            }
          }
        }
      }
      catch { }
      return string.Empty;
    }

    /// <summary>
    /// Returns false when the current culture's sign symbols are not exactly "-" and "+".
    /// </summary>
    internal static bool CheckRegionParameters()
    {
      if ((NumberFormatInfo.CurrentInfo.NegativeSign != "-") || (NumberFormatInfo.CurrentInfo.PositiveSign != "+"))
        return false;
      return true;
    }
    internal static string GetCommonDllFolder()
    {
      return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "zvit");
    }
    internal static string Common1CDll
    {
      get { return "ZVITAPI.DLL"; }
    }
    /// <summary>
    /// A message box is shown only in an interactive session, where it blocks until dismissed; the
    /// message is logged at Error level in every case.
    /// </summary>
    internal static void SafeShowMessage(string message)
    {
      if (Environment.UserInteractive)
        MessageBox.Show(message);
      MELVILIA.Config.Logger.Write(MELVILIA.Config.LogLevel.Error, message);
    }
    /// <summary>
    /// LoadFile reads MELVILIA.Config.dll from zvitDir only to obtain its assembly name, and the
    /// type is taken from the assembly that Assembly.Load resolves for that name. The static
    /// LoadConfig is then invoked with "ifaces.config". Every failure, including a missing file, is
    /// swallowed.
    /// </summary>
    internal static void LoadIfacesConfig(string zvitDir)
    {
      try
      {

        Assembly asmCUD = Assembly.Load(Assembly.LoadFile(Path.Combine(zvitDir, MELVILIA_CONFIG_DLL)).GetName());
        Type typeCUD = asmCUD.GetType(RUNCLS_MELVILIA);

        if (typeCUD != null)
        {
          typeCUD.InvokeMember(LOADCONFIG_MELVILIA, System.Reflection.BindingFlags.InvokeMethod, null, null, new object[] { "ifaces.config" });
        }
      }
      catch { }
    }
    /// <summary>
    /// Calls the static Init(string, string, bool) with null, null, false. Unlike LoadIfacesConfig
    /// nothing is caught, so a load failure or an exception from Init reaches the caller.
    /// TermUnicrypt calls the matching Terminate.
    /// </summary>
    internal static void InitUnicrypt(string zvitDir)
    {
      // загружаем только из внутренней папки программы, т.к. используется новая DLL
      Assembly asmCUD = Assembly.Load(Assembly.LoadFile(Path.Combine(zvitDir, ZI_DLL)).GetName());
      Type typeCUD = asmCUD.GetType(UNICRYPT_NM);
      if (typeCUD != null)
      {
        System.Reflection.MethodInfo MethClose = typeCUD.GetMethod(UNICRYPT_INIT_NM, new Type[] { typeof(string), typeof(string), typeof(bool) });
        if (MethClose != null)
        {
          MethClose.Invoke(null, new object[] { null, null, false });
        }
      }
    }
    /// <summary>
    /// Calls the static Terminate(bool) with false, resolved the same way as in InitUnicrypt; a
    /// missing type or method is skipped without error.
    /// </summary>
    internal static void TermUnicrypt(string zvitDir)
    {
      // загружаем только из внутренней папки программы, т.к. используется новая DLL
      Assembly asmCUD = Assembly.Load(Assembly.LoadFile(Path.Combine(zvitDir, ZI_DLL)).GetName());
      Type typeCUD = asmCUD.GetType(UNICRYPT_NM);
      if (typeCUD != null)
      {
        System.Reflection.MethodInfo MethClose = typeCUD.GetMethod(UNICRYPT_TERM_NM, new Type[] { typeof(bool) });
        if (MethClose != null)
        {
          MethClose.Invoke(null, new object[] { false });
        }
      }
    }
    /// <summary>
    /// Удаляет подписи путей из переданного буфера. Подписи удаляются из переданного буфера, из буфера создается новый экземпляр и возвращается
    /// </summary>
    /// <param name="zvitDir">Папка - владелец библиотеки ZVITPUBLISHEDOBJECTS.DLL</param>
    /// <param name="data">Буфер, содержащий подписи</param>
    /// <param name="outBuf">"Чистый" буфер после удаления подписей</param>
    public static void RemovePathSigns(string zvitDir, byte[] data, out byte[] outBuf)
    {
      StringBuilder desc;
      RemovePathSigns(zvitDir, data, out outBuf, out desc);
    }
    /// <summary>
    /// Удаляет подписи путей из переданного буфера и возвращает список удаленных подписей. Подписи удаляются из переданного буфера, из буфера создается новый экземпляр и возвращается
    /// </summary>
    /// <param name="zvitDir">Папка - владелец библиотеки ZVITPUBLISHEDOBJECTS.DLL</param>
    /// <param name="data">Буфер, содержащий подписи</param>
    /// <param name="outBuf">"Чистый" буфер после удаления подписей</param>
    /// <param name="signsDesc">Список удаленных подписей</param>
    public static void RemovePathSigns(string zvitDir, byte[] data, out byte[] outBuf, out StringBuilder signsDesc)
    {
      Assembly asmCUD = Assembly.LoadFile(Path.Combine(zvitDir, PO_DLL));
      outBuf = null;
      signsDesc = null;
      Type typeCUD = Assembly.Load(asmCUD.GetName()).GetType(PATHSIGNSHELPER_NM);
      if (typeCUD != null)
      {
        MethodInfo MethClose = typeCUD.GetMethod(PATHSIGNSHELPER_REMOVEPATHSIGNS_NM, new Type[] { typeof(byte[]), typeof(byte[]).MakeByRefType(), typeof(StringBuilder).MakeByRefType() });
        if (MethClose != null)
        {
          try
          {
            object[] pars = new object[] { data, null, null };
            MethClose.Invoke(null, pars);
            outBuf = (byte[])pars[1];
            signsDesc = (StringBuilder)pars[2];
          }
          catch (TargetInvocationException tie)
          {
            if (tie.InnerException != null)
              throw tie.InnerException;
            else
              throw tie;
          }
        }
      }
    }
    /// <summary>
    /// Treats the bytes as a ZIP archive and reads the COMMENT.RTF entry, matched without case,
    /// into an array of the entry's size. It returns null when the entry is absent; bytes that are
    /// not a valid archive make ZipFile throw.
    /// </summary>
    public static byte[] UnpackComment(byte[] cmt)
    {
      byte[] res = null;
      using (MemoryStream ms = new System.IO.MemoryStream(cmt))
      {
        using (ZipFile zipFile = new ZipFile(ms))
        {
          int cmtIndex = zipFile.FindEntry("COMMENT.RTF", true);
          if (cmtIndex >= 0)
          {
            using (Stream cmtStream = zipFile.GetInputStream(cmtIndex))
            {
              res = new byte[zipFile[cmtIndex].Size];
              cmtStream.Read(res, 0, res.Length);
            }
          }
        }
      }
      return res;
    }
    // обертка для процесса, что бы позволить UAC при необходимости, дефолтная setuperror неправильно отрабатывает
    public static void StartProcess(string fileName, string arguments)
    {
      StartProcessWithDirCheck(fileName, arguments, null);
    }

    /// <summary>
    /// When dirWriteTo is given, write access is probed by creating and deleting a file with a
    /// random GUID name there. Any failure switches to the shell "runas" verb so the process is
    /// started with an elevation request; with no folder, or a writable one, it starts normally.
    /// </summary>
    public static Process StartProcessWithDirCheck(string fileName, string arguments, string dirWriteTo)
    {
      bool UseEscal = false;
      if (!string.IsNullOrEmpty(dirWriteTo))
      {
        string testF = Path.Combine(dirWriteTo, Guid.NewGuid().ToString("N") + ".test");
        try
        {
          if (File.Exists(testF))
            File.Delete(testF);
          File.Create(testF).Close();
          File.Delete(testF);
        }
        catch
        {
          UseEscal = true;
        }
      }
      ProcessStartInfo info = new ProcessStartInfo(fileName, arguments);
      if (UseEscal)
      {
        info.UseShellExecute = true;
        info.Verb = "runas";
      }
      return Process.Start(info);
    }
    #endregion
  }
}
