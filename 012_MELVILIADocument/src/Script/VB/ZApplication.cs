/*
 * Gives scripts one object for application-level services: creating, opening and querying
 * documents, lookups, dialogs, file helpers and timing. Most methods take the organisation and
 * user ids from the attached document's attributes, fall back to the script object, and then pass
 * the request to a shared IZApplicationVB implementation that is resolved on first use. A method
 * that gets a VisualDocument back returns that document's script ZDocumentObj, or null when
 * nothing was produced. Other methods reach dialogs and host functions through reflection on
 * assemblies found by name, and return a neutral default when the lookup fails. Each instance
 * holds its own lookup cache, stopwatch and lap counter, and needs a document or a script object
 * before any method that reads ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using MELVILIA.Report.Control;
using MELVILIA.Report;
using MELVILIA.Config;

namespace MELVILIA.Document.Script.VB
{
    /// <summary>
    /// Each instance is bound to one document or script context. The cache, stopwatch and lap
    /// counter below belong to the instance, while the backend implementation is static and shared
    /// by every instance.
    /// </summary>
    [Serializable]
    public class ZApplication
    {

        #region private fields
        /// <summary>
        /// Supplies the organisation and user ids when no document is attached. GetCurrEdrpou,
        /// GetCurrDept, MoveToTrash, MoveToTrashByCode and SelectFirm read it directly, so they
        /// need it even when a document is set.
        /// </summary>
        private IVDScript _scriptObj;
        /// <summary>
        /// When set, its "id_org", "id_user", "doc_code" and "appbasedir" attributes and its
        /// Attributes collection take precedence over the script object.
        /// </summary>
        private MELVILIA.Document.Document _Doc;
        ///<summary>
        /// бібліотека зі стандартними методами програми
        ///</summary>
        static private IZApplicationVB _AppImpl;      
       		
        /// <summary>
        /// Starts as true and is what get_MessageEnable reports.
        /// </summary>
        private bool isMessageEnable = true;
        /// <summary>
        /// Counts WatchNext laps since the last WatchStart and supplies the "#n" prefix of each lap
        /// line.
        /// </summary>
        long countWatchNext = 0;
        /// <summary>
        /// Caches GetSprValue results for the lifetime of the instance, keyed by the four arguments
        /// joined with "|". Entries are never removed.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> SprValues
            = new System.Collections.Generic.Dictionary<string, string>();
        /// <summary>
        /// cекундомір для вимірювання часу виконання методів шаблону.
        /// </summary>
        private Stopwatch stopWatch=new Stopwatch();
        #endregion private fields

        #region constructors
        public ZApplication()
            : this(null, null)// настоящее (актуальное) значение устанавливается сразу после создания этого экземпляра.
        { }

        /// <summary>
        /// Stores both references without checks. Either may be null, but every method that
        /// resolves ids fails with a NullReferenceException when both are null.
        /// </summary>
        public ZApplication(Document doc, IVDScript scObj)
        {
            _Doc = doc;
            _scriptObj = scObj;
        }
        #endregion constructors

        #region properties

        /// <summary>
        /// Resolved from the environment on first access and then shared by all instances. A null
        /// result is not stored, so the next access asks again. Callers below use the result
        /// without a null check.
        /// </summary>
        static internal IZApplicationVB AppImpl
        {
            get
            {
                if (_AppImpl == null)
                {
                    _AppImpl = MELVILIA.Config.MELVILIAEnvironment.GetObject<IZApplicationVB>();
                }
                return _AppImpl;
            }
        }
        public IVDScript ScriptObj
        {
            get { return _scriptObj; }
            set { _scriptObj = value; }
        }

        internal MELVILIA.Document.Document Doc
        {
            get { return _Doc; }
            set { _Doc = value; }
        }

        internal static bool AllowScriptDebug
        {
            get
            {
                // With no implementation, the setting is a boxed false whose text "False" parses
                // to false, so script debugging is off.
                object setting = AppImpl != null ? AppImpl.GetConfigParam("SCRIPTDEBUG") : false;
                bool flag = false;
                // Only text that reads true or false in any case, with optional surrounding
                // whitespace, parses. A null setting, "1", "yes" or any other text gives false.
                if (setting != null && bool.TryParse(setting.ToString(), out flag))
                {
                    return flag;
                }
                return false;
            }
        }
        #endregion properties

        #region methods
        public bool get_MessageEnable()
        {
            return isMessageEnable;
        }

        public void put_MessageEnable()
        {
            isMessageEnable = true;
        }

        /// <summary>
        /// Returns a fixed name. The two version getters below always return 0.
        /// </summary>
        public string get_Name()
        {
            return "Application";
        }

        public int get_VersionLo()
        {
            return 0;
        }

        public int get_VersionHi()
        {
            return 0;
        }

        /// <summary>
        /// Parses script text as a number under the invariant culture and accepts either comma or
        /// dot as the decimal separator. Null, empty and unparsable text all give 0.
        /// </summary>
        public double ConvStrToDbl(string str_val)
        {
            double val = 0;
            if (!string.IsNullOrEmpty(str_val))
            {
                // After the replacement, "12,5" becomes "12.5" and parses to 12.5. Text that uses
                // both separators, such as "1,234.5", becomes "1.234.5", fails to parse and yields
                // 0.
                str_val = str_val.Replace(',', '.');
                // The TryParse result is ignored. On failure TryParse sets val to 0, which is what
                // gets returned.
                double.TryParse(str_val, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out val);
            }
            return val;
        }

        public void Hide()
        {
        }

        public void Show()
        {
        }

        public ZTemplate OpenTemplate(string LocateString)
        {
            throw new Exception("ZApplication.cs, OpenTemplate()");
        }

        public ZDocument OpenDocument(string LocateString)
        {
            throw new Exception("ZApplication.cs, OpenDocument()");
        }

        /// <summary>
        /// Asks the backend for a document matching LocateString, for the current organisation and
        /// user.
        /// </summary>
        public ZDocument CreateDocument(string LocateString)
        {
            long id_org = 0;
            int id_user = 0;
            // A missing attribute converts to 0 rather than throwing, because Convert returns 0
            // for null. Non-numeric attribute text throws FormatException.
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            if (_Doc != null)
            {
                id_user = Convert.ToInt32(_Doc.GetAttribute("id_user"));
            }
            else
            {
                id_user = _scriptObj.IDUser;
            }
            // The caller gets the new document's script wrapper, not the VisualDocument itself.
            // When the backend returns null, the method returns null.
            VisualDocument vdoc = AppImpl.CreateDocumentByCondStr(LocateString, id_org, id_user);
            if (vdoc != null)
                return vdoc.Script.ZDocumentObj;
            else
                return null;
        }

        /// <summary>
        /// Resolves ids in the same way as CreateDocument and passes CharCode to the backend
        /// unchanged.
        /// </summary>
        public ZDocument CreateGovQryByCharCode(string CharCode)
        {
            long id_org = 0;
            int id_user = 0;
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            if (_Doc != null)
            {
                id_user = Convert.ToInt32(_Doc.GetAttribute("id_user"));
            }
            else
            {
                id_user = _scriptObj.IDUser;
            }
            VisualDocument vdoc = AppImpl.CreateGovQryByCharCode(CharCode, id_org, id_user);
            if (vdoc != null)
                return vdoc.Script.ZDocumentObj;
            else
                return null;
        }

        public ZDocument CreateEmptyDocument()
        {
            throw new Exception("ZApplication.cs, CreateEmptyDocument()");
        }

        public ZDocument OpenDocumentByParam(string TmplName, int PeriodTyp, DateTime PeriodDate, DateTime CrtDocDate)
        {
            throw new Exception("ZApplication.cs, OpenDocumentByParam()");
        }

        public ZDocument CreateDocumentByParam(string TmplName,
            int PeriodTyp, DateTime CrtDocDate, string PartName)
        {
            long id_org = 0;
            int id_user = 0;
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            if (_Doc != null)
            {
                id_user = Convert.ToInt32(_Doc.GetAttribute("id_user"));
            }
            else
            {
                id_user = _scriptObj.IDUser;
            }
            // CrtDocDate is first mapped to a period date by ZPeriodInfo.GetLastPeriod with
            // PeriodTyp. A null or empty PartName means part 0, "2" means 2, and non-numeric text
            // such as "A" throws FormatException before the backend is called.
            VisualDocument vdoc = AppImpl.CreateDocumentByParam(TmplName, PeriodTyp,
                ZPeriodInfo.GetLastPeriod(CrtDocDate, PeriodTyp), string.IsNullOrEmpty(PartName) ? 0 : Convert.ToInt32(PartName), id_org, id_user, null, null);
            if (vdoc != null)
                return vdoc.Script.ZDocumentObj;
            else
                return null;
        }

        public ZDocument OpenDocumentByCode(double Code)
        {
            return this.OpenDocumentByCode(Code, true);
        }

        public ZDocument OpenDocumentByCode(double Code, bool BasDisable)
        {
            if (BasDisable == false)
            {
                BasDisable = true;
            }

            // The cast truncates toward zero, so a script code of 123.9 opens document 123.
            VisualDocument vdoc = AppImpl.OpenDocumentByCode((long)Code, (BasDisable));

            if (vdoc != null)
                return vdoc.Script.ZDocumentObj;
            else
                return null;
        }

        /// <summary>
        /// Uses no refresh by default.
        /// </summary>
        public ZDataset DocumentsDataSet(string CondString)
        {
            return this.DocumentsDataSet(CondString, false);
        }

        /// <summary>
        /// The backend gets the condition together with the current document's attributes, or an
        /// empty DocAttributes when no document is attached.
        /// </summary>
        public ZDataset DocumentsDataSet(string CondString, bool Refreshe)
        {
            long id_org = 0;
            DocAttributes attr = new DocAttributes();
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
                attr = _Doc.Attributes;
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            return AppImpl.DocumentsDataSet(CondString, Refreshe, id_org, attr);
        }

        public double GetDocumentCDByPeriod(string TmplName, int PeriodTyp)
        {
            // Uses today's date (time stripped) and a modifier of 0.
            return this.GetDocumentCDByPeriod(TmplName, PeriodTyp, System.DateTime.Now.Date, 0);
        }

        public double GetDocumentCDByPeriod(string TmplName, int PeriodTyp, DateTime PeriodDate)
        {
            return this.GetDocumentCDByPeriod(TmplName, PeriodTyp, PeriodDate, 0);
        }

        public double GetDocumentCDByPeriod(string TmplName, int PeriodTyp, DateTime PeriodDate, int PeriodModifier)
        {
            // The date is shifted by ZPeriodInfo.ModifiedPeriod first. The modifier itself is
            // still passed on to the backend along with the shifted date.
            DateTime modifiedDate = ZPeriodInfo.ModifiedPeriod(PeriodDate, PeriodTyp, PeriodModifier);
            long id_org = 0;
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            return AppImpl.GetDocumentCDByPeriod(TmplName, PeriodTyp, modifiedDate, PeriodModifier, id_org, (_Doc == null ? new DocAttributes() : _Doc.Attributes));
        }

        /// <summary>
        /// This method and the next two pass only the resolved organisation id to the backend and
        /// return its dataset as it is.
        /// </summary>
        public ZDataset PhisPers()
        {
            long id = 0;
            if (_Doc != null)
            {
                id = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id = _scriptObj.IDOrg;
            }
            return AppImpl.PhisPers(id);
        }

        public ZDataset ShareHolders()
        {
            long id = 0;
            if (_Doc != null)
            {
                id = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id = _scriptObj.IDOrg;
            }
            return AppImpl.ShareHolders(id);
        }

        public ZDataset OtherPhys()
        {
            long id = 0;
            if (_Doc != null)
            {
                id = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id = _scriptObj.IDOrg;
            }
            return AppImpl.OtherPhys(id);
        }

        public DateTime GetLsDateBegin(int iTnParam)
        {
            throw new Exception("ZApplication.cs, GetLsDateBegin()");
        }

        public double GetSumVo(int iTn, int iMonth, int iYear, int iType, int iCode)
        {
            throw new Exception("ZApplication.cs, GetSumVo()");
        }

        public double GetSumMinZp(DateTime dtDate)
        {
            throw new Exception("ZApplication.cs, GetSumMinZp()");
        }

        public double GetSumPMin(DateTime dtDate)
        {
            throw new Exception("ZApplication.cs, GetSumPMin()");
        }

        public double GetChargePens(DateTime dtDate)
        {
            throw new Exception("ZApplication.cs, GetChargePens()");
        }

        public double GetChargeSocIns(DateTime dtDate)
        {
            throw new Exception("ZApplication.cs, GetChargeSocIns()");
        }

        public double GetChargeEmploy(DateTime dtDate)
        {
            throw new Exception("ZApplication.cs, GetChargeEmploy()");
        }

        public double GetChargeFatality(DateTime dtDate)
        {
            throw new Exception("ZApplication.cs, GetChargeFatality()");
        }

        public DateTime GetLastDay(int iMonthParam, int iYearParam)
        {
            throw new Exception("ZApplication.cs, GetLastDay()");
        }

        public double GetSumVoAll(int iTnParam, int iVoParam, int iMonthParam, int iYearParam)
        {
            throw new Exception("ZApplication.cs, GetSumVoAll()");
        }

        public int GetInvalid(int iTnParam)
        {
            throw new Exception("ZApplication.cs, GetInvalid()");
        }

        public DateTime GetFirstDay(int iMonthParam, int iYearParam)
        {
            throw new Exception("ZApplication.cs, GetFirstDay()");
        }

        public int GetHolidays(DateTime dtDateBeginParam, DateTime dtDateEndParam)
        {
            throw new Exception("ZApplication.cs, GetHolidays()");
        }

        public int GetCalDays(DateTime dtDateBeginParam, DateTime dtDateEndParam)
        {
            throw new Exception("ZApplication.cs, GetCalDays()");
        }

        public int GetWorkDays(DateTime dtDateBeginParam, DateTime dtDateEndParam)
        {
            throw new Exception("ZApplication.cs, GetWorkDays()");
        }

        public double GetSumVoPeriod(int iTnParam, int iVoParam, DateTime dtDateBeginParam, DateTime dtDateEndParam, int iRsumCalcParam)
        {
            throw new Exception("ZApplication.cs, GetSumVoPeriod()");
        }

        public int IsFirstWorkDay(int iTnParam)
        {
            throw new System.Exception("ZApplication.cs, IsFirstWorkDay()");
        }

        public double GetVo(int iTnParam, int iMonthParam, int iYearParam, int iZrpSplataParam, int iRsumCalcParam)
        {
            throw new Exception("ZApplication.cs, GetVo()");
        }

        public int GetCountVo(int iTnParam, int iYearParam, int iZrpSplataParam)
        {
            throw new Exception("ZApplication.cs, GetCountVo()");
        }

        public int GetWorkDaysTn(int iTnParam, DateTime dtDateBeginParam, DateTime dtDateEndParam)
        {
            throw new Exception("ZApplication.cs, GetWorkDaysTn()");
        }

        public ZDataset OpenQuery(string TextQuery, int NumRecordSet)
        {
            // The query text and record-set number go to the backend untouched. No organisation or
            // user id is added.
            return AppImpl.OpenQuery(TextQuery, NumRecordSet);
        }

        public int GetFullMonth(DateTime dtDateBeginParam, DateTime dtDateEndParam)
        {
            throw new Exception("ZApplication.cs, GetFullMonth()");
        }

        public void UpdateQuery(string TextQuery)
        {
            throw new Exception("ZApplication.cs, UpdateQuery()");
        }

        public int GetLsPrivilage(int iTnParam, int iMonthParam, int iYearParam)
        {
            throw new Exception("ZApplication.cs, GetLsPrivilage()");
        }

        public ZDataset GetSumVoMonth(int iTnParam, int iMonthParam, int iYearParam)
        {
            throw new Exception("ZApplication.cs, GetSumVoMonth()");
        }

        /// <summary>
        /// Adds only the organisation id to the unchanged code and period arguments.
        /// </summary>
        public ZDataset DocDataSetParam(string CharCode, int PerType, DateTime PerDate)
        {
            long id_org = 0;
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            return AppImpl.DocDataSetParam(CharCode, PerType, PerDate, id_org);
        }

        /// <summary>
        /// Lists the documents that match CondString and asks the backend for FieldName across
        /// them. The current document is passed as well, but only when it appears in that list.
        /// </summary>
        public object GetDocsFldVal(string CondString, string FieldName)
        {
            long id_org = 0;
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            // Without a document, docCode is 0. The scan below can then only match a row whose
            // CODE is 0, and even then vdoc stays null because _Doc is null.
            long docCode = _Doc != null ? Convert.ToInt64(_Doc.GetAttribute("doc_code")) : 0;
            VisualDocument vdoc = null;

            ZDataset docsList = AppImpl.DocumentsDataSet(CondString, false, id_org,
                (_Doc == null ? new DocAttributes() : _Doc.Attributes));
            // The scan stops at the first row whose CODE equals the current document's code.
            // Otherwise it runs to Eof and leaves vdoc null.
            while (docsList.get_Eof() == false)
            {
                long cd = Convert.ToInt64(docsList.get_FldVal("CODE"));
                if (docCode == cd)
                {
                    // The "as" cast gives null when the attached Document is not a VisualDocument,
                    // so the backend then sees no current document.
                    vdoc = _Doc as VisualDocument;
                    break;
                }
                docsList.Next();
            }
            // The scan left the cursor on the matched row or at Eof. Rewinding lets the backend
            // read the list from its first row.
            docsList.First();
            object res = AppImpl.GetDocsFldVal(docsList, vdoc,
                FieldName, id_org, null);
            return res;
        }

        public void HalcOpen(string FileFullPath)
        {
            throw new Exception("ZApplication.cs, HalcOpen()");
        }

        public void HalcNewRow()
        {
            throw new Exception("ZApplication.cs, HalcNewRow()");
        }

        public void HalcClose()
        {
            throw new Exception("ZApplication.cs, HalcClose()");
        }

        public void put_HalcFldVal(string FieldName, object rhs)
        {
            throw new Exception("ZApplication.cs, put_HalcFldVal()");
        }

        public void HalcCreateDbf(string FileFullPath, string FieldParamArray)
        {
            throw new Exception("ZApplication.cs, HalcCreateDbf()");
        }

        public ZDataset DocsParamDataSet(string CondString)
        {
            throw new Exception("ZApplication.cs, DocsParamDataSet()");
        }

        /// <summary>
        /// Prefers the document's non-empty "appbasedir" attribute. Otherwise it returns the
        /// application domain's base directory, which usually ends with a path separator.
        /// </summary>
        public string get_CurrentDirectory()
        {
            if (_Doc != null)
            {
                string appBaseDir = _Doc.GetAttribute("appbasedir");
                if (string.IsNullOrEmpty(appBaseDir) == false)
                {
                    return appBaseDir;
                }
            }
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Reads one reference value through the backend and caches it, so repeating the same four
        /// arguments costs one backend call per instance.
        /// </summary>
        public object GetSprValue(string TableName, string KeyName, string KeyValue, string ValueName)
		{
            string value = string.Empty;
            string key = TableName + "|" + KeyName + "|" + KeyValue + "|" + ValueName;
            if (SprValues.TryGetValue(key, out value) == false)
            {
                object dbValue = AppImpl.GetSprValue(TableName, KeyName, KeyValue, ValueName);
                // A null database value is stored as an empty string. A missing value is cached
                // like any other and not queried again.
                value = dbValue == null ? string.Empty : dbValue.ToString();
                SprValues.Add(key, value);
            }
            // The result is always a string, boxed as object.
            return value;
        }
        public string DateToStr(DateTime date)
        {
            // The escaped dots stay literal dots in every culture. Day 5 of month 3 gives "05.03."
            // followed by the four-digit year.
            return date.ToString(@"dd\.MM\.yyyy");
        }

        /// <summary>
        /// Builds a type name from the fixed namespace prefix plus objectName and asks the
        /// environment's provider for an implementation.
        /// </summary>
        public object GetZvitObject(string objectName)
        {
            object obj = null;
            try
            {
                // Name matching ignores case and throws when the type is missing. Because the name
                // has no assembly part, Type.GetType searches only the calling assembly and
                // mscorlib.
                Type objType = Type.GetType("MELVILIA.Document.Script.VB.VBObjects." +
                    objectName, true, true);
                if (objType != null)
                {
                    // Only interface types go to the provider. A concrete class name leaves obj
                    // null and ends in the exception below.
                    if (objType.IsInterface)
                    {
                        obj = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(objType);
                    }
                }
            }
            catch
            {
            }
            // Every failure ends in this one exception: a missing type, a non-interface type, a
            // provider error or a null from the provider. The original exception is discarded by
            // the empty catch.
            if (obj == null)
            {
                throw new Exception("Помилка створення обьекта " + objectName);
            }
            return obj;
        }

        /// <summary>
        /// Resolves ids as the other creation methods do and passes nothing else to the backend.
        /// </summary>
        public ZDocument CreateNNRequest()
        {
            long id_org = 0;
            int id_user = 0;
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            if (_Doc != null)
            {
                id_user = Convert.ToInt32(_Doc.GetAttribute("id_user"));
            }
            else
            {
                id_user = _scriptObj.IDUser;
            }
            MELVILIA.Document.VisualDocument vdoc = AppImpl.CreateNNRequest(id_org, id_user);
            if (vdoc != null)
                return vdoc.Script.ZDocumentObj;
            else
                return null;
        }

        /// <summary>
        /// Loads a helper assembly from this assembly's own folder, creates a callback object by
        /// type name and calls its send method with cardCode. The result is converted to int.
        /// </summary>
        public int SendNNRequest(long cardCode)
        {
            int res = 0;
            try
            {
                // The path is built from this assembly's location, not from the working directory.
                string zvitDir = Path.GetDirectoryName(this.GetType().Assembly.Location);
                zvitDir = Path.Combine(zvitDir, "ZvitClient1C.dll");

                AppDomain currentDomain = AppDomain.CurrentDomain;
                Assembly Asm = Assembly.LoadFrom(zvitDir);
                object callback = Asm.CreateInstance("ZvitClient1C.Zvit1CCallback");
                // If the type is not found, callback is null and the call throws. Any failure,
                // including a missing file, type or method, is caught below, shown as full
                // exception text in a message box, and returns 0.
                res = Convert.ToInt32(callback.GetType().GetMethod("SendNNRequestByCardCode").Invoke(callback, new object[] { cardCode }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                res = 0;
            }

            return res;
        }

        public ZDataset FillNNStatusDS(System.Data.DataSet filterDs)
        {
            return AppImpl.FillNNStatusDS(filterDs);
        }

        public ZDataset BuildNNStatusDS()
        {
            return AppImpl.BuildNNStatusDS();
        }

        public int MsgDialog(string prompt)
        {
            // Defaults to buttons 0, an OK button only.
            return MsgDialog(prompt, 0);
        }

        public int MsgDialog(string prompt, int buttons)
        {
            // Passes no title, which selects the four-argument dialog call below.
            return MsgDialog(prompt, buttons, null);
        }

        /// <summary>
        /// Shows a message box through a dialog type found by reflection. It decodes a VB
        /// MsgBox-style flags value and returns the VB-style button code.
        /// </summary>
        public int MsgDialog(string prompt, int buttons, string title)
        {
            DialogResult res = DialogResult.Cancel;
            // Non-interactive processes get no dialog. (int)DialogResult.Cancel is 2, the same
            // code the mapping at the end gives for Cancel.
            if (Environment.UserInteractive == false)
            {
                return (int)res;
            }
            Assembly[] assembls = AppDomain.CurrentDomain.GetAssemblies();
            string assemblyName = ("ZvitClientInterface").ToUpper();
            Assembly ZvitClientInterfaceAssembly = null;
            // Takes the first loaded assembly whose manifest module name contains the wanted name,
            // ignoring case. If none is found, no dialog is shown and the result is 2.
            foreach (Assembly item in assembls)
            {
                if (!string.IsNullOrEmpty(item.ManifestModule.Name)
                    && item.ManifestModule.Name.ToUpper().Contains(assemblyName))
                {
                    ZvitClientInterfaceAssembly = item;
                    break;
                }
            }
            if (ZvitClientInterfaceAssembly != null)
            {
                Type msgDialog = ZvitClientInterfaceAssembly.GetType("ZvitClientInterface.MsgBox");

                if (msgDialog != null)
                {
                    // The low three bits choose the buttons in the VB MsgBox layout. For example,
                    // 36 (0x24) & 7 = 4 gives Yes/No. Values 6 and 7 fall back to OK.
                    int buts = buttons & 0x0007;
                    MessageBoxButtons mbButtons;
                    switch (buts)
                    {
                        case 0:
                            {
                                mbButtons = MessageBoxButtons.OK;
                                break;
                            }
                        case 1:
                            {
                                mbButtons = MessageBoxButtons.OKCancel;
                                break;
                            }
                        case 2:
                            {
                                mbButtons = MessageBoxButtons.AbortRetryIgnore;
                                break;
                            }
                        case 3:
                            {
                                mbButtons = MessageBoxButtons.YesNoCancel;
                                break;
                            }
                        case 4:
                            {
                                mbButtons = MessageBoxButtons.YesNo;
                                break;
                            }
                        case 5:
                            {
                                mbButtons = MessageBoxButtons.RetryCancel;
                                break;
                            }
                        default:
                            {
                                mbButtons = MessageBoxButtons.OK;
                                break;
                            }
                    }
                    // Bits 4–7 choose the icon: 16 error, 32 question, 48 warning, 64 information.
                    // For 36, 36 & 0xF0 = 32 gives the question icon, and any other combination
                    // gives no icon.
                    buts = buttons & 0x00F0;
                    MessageBoxIcon mbIcon;
                    switch (buts)
                    {
                        case 16:
                            {
                                mbIcon = MessageBoxIcon.Error;
                                break;
                            }
                        case 32:
                            {
                                mbIcon = MessageBoxIcon.Question;
                                break;
                            }
                        case 48:
                            {
                                mbIcon = MessageBoxIcon.Warning;
                                break;
                            }
                        case 64:
                            {
                                mbIcon = MessageBoxIcon.Information;
                                break;
                            }
                        default:
                            {
                                mbIcon = MessageBoxIcon.None;
                                break;
                            }
                    }
                    // Bits 8–10 choose the default button: 256 selects the second and 512 the
                    // third. For 36 the value is 0, so the first button is the default, while 292
                    // (256 + 36) makes the second one the default.
                    buts = buttons & 0x0700;
                    MessageBoxDefaultButton mbDefButton;
                    switch (buts)
                    {
                        case 256:
                            {
                                mbDefButton = MessageBoxDefaultButton.Button2;
                                break;
                            }
                        case 512:
                            {
                                mbDefButton = MessageBoxDefaultButton.Button3;
                                break;
                            }
                        default:
                            {
                                mbDefButton = MessageBoxDefaultButton.Button1;
                                break;
                            }
                    }
                    // The array length decides which Show overload the reflection binder picks.
                    // Four items are prompt, buttons, icon and default button, and five items put
                    // the title second. An empty title is treated like null.
                    object[] parms;
                    if (string.IsNullOrEmpty(title))
                        parms = new object[4];
                    else
                        parms = new object[5];

                    parms[0] = prompt;
                    if (string.IsNullOrEmpty(title))
                    {
                        parms[1] = mbButtons;
                        parms[2] = mbIcon;
                        parms[3] = mbDefButton;
                    }
                    else
                    {
                        parms[1] = title;
                        parms[2] = mbButtons;
                        parms[3] = mbIcon;
                        parms[4] = mbDefButton;
                    }

                    try
                    {
                        // Show is called as a static method. If it throws, the base exception is
                        // logged and res stays Cancel.
                        res = (DialogResult)msgDialog.InvokeMember("Show",
                            BindingFlags.InvokeMethod, null, null, parms);
                    }
                    catch(Exception ex)
                    {
                        Logger.LogException(ex.GetBaseException());
                    }
                }
            }
            // Translates the dialog result to VB codes 1–7, so a Yes click returns 6. None and any
            // other value return 2, the Cancel code.
            switch (res)
            {
                case DialogResult.OK:
                    return 1;
                case DialogResult.Cancel:
                    return 2;
                case DialogResult.Abort:
                    return 3;
                case DialogResult.Retry:
                    return 4;
                case DialogResult.Ignore:
                    return 5;
                case DialogResult.Yes:
                    return 6;
                case DialogResult.No:
                    return 7;
                default:
                    return 2;
            }
            
        }

        /// <summary>
        /// Finds the dialog type in the same way as MsgDialog and calls its static Show with
        /// prompt, type and elements. Returns an empty string when the assembly or type is missing.
        /// Exceptions thrown by Show are not caught here.
        /// </summary>
        public string Checkbox(string prompt, int type, string elements)
        {
            string res = string.Empty;
            Assembly[] assembls = AppDomain.CurrentDomain.GetAssemblies();
            string assemblyName = ("ZvitClientInterface").ToUpper();
            Assembly ZvitClientInterfaceAssembly = null;
            foreach (Assembly item in assembls)
            {
                if (!string.IsNullOrEmpty(item.ManifestModule.Name)
                    && item.ManifestModule.Name.ToUpper().Contains(assemblyName))
                {
                    ZvitClientInterfaceAssembly = item;
                    break;
                }
            }
            if (ZvitClientInterfaceAssembly != null)
            {
                Type frmType = ZvitClientInterfaceAssembly.GetType("ZvitClientInterface.CheckBoxDialog");
                if (frmType != null)
                {
                    object[] parms = new object[] { prompt, type, elements };
                    res = (string)frmType.InvokeMember("Show",
                            BindingFlags.InvokeMethod, null, null, parms);
                }
            }
            return res;
        }

        /// <summary>
        /// Lets the user pick from the documents matching CondString. Returns an empty dataset over
        /// an unnamed table when the selection form cannot be found.
        /// </summary>
        public ZDataset SelectDocs(string CondString, string prompt)
        {
            ZDataset res = new ZDataset(new ZPDataSet(new System.Data.DataTable()));
            Assembly[] assembls = AppDomain.CurrentDomain.GetAssemblies();
            string assemblyName = ("ZvitClientInterface").ToUpper();
            Assembly ZvitClientInterfaceAssembly = null;
            foreach (Assembly item in assembls)
            {
                if (!string.IsNullOrEmpty(item.ManifestModule.Name) 
                        && item.ManifestModule.Name.ToUpper().Contains(assemblyName))
                {
                    ZvitClientInterfaceAssembly = item;
                    break;
                }
            }
            if (ZvitClientInterfaceAssembly != null)
            {
                Type frmType = ZvitClientInterfaceAssembly.GetType("ZvitClientInterface.FormSelectDocs");
                if (frmType != null)
                {
                    // The document list is built only after the form type is found, so no backend
                    // query runs when the dialog is unavailable.
                    ZDataset ds = this.DocumentsDataSet(CondString);
                    object[] parms = new object[] { ds, prompt };
                    res = (ZDataset)frmType.InvokeMember("Show",
                            BindingFlags.InvokeMethod, null, null, parms);
                }
            }
            return res;
        }

        /// <summary>
        /// Stopwatch.Start does not reset the time. After a WatchStop, elapsed time keeps adding to
        /// the stopped value, and only the lap counter is reset here.
        /// </summary>
        public void WatchStart()
        {
            stopWatch.Start();
            countWatchNext = 0;
        }

        /// <summary>
        /// Returns one lap line and starts a fresh stopwatch, so each lap is measured from the
        /// previous WatchNext or WatchStart. A 1.5 second first lap gives "#1 00:00:01.5000000"
        /// followed by a newline.
        /// </summary>
        public string WatchNext()
        {
            string res = string.Empty;
            stopWatch.Stop();
            countWatchNext += 1;
            res = string.Format("#{0} {1}\n", countWatchNext, stopWatch.Elapsed.ToString());
            stopWatch = Stopwatch.StartNew();
            return res;
        }

        /// <summary>
        /// Returns the time since the last WatchNext or WatchStart without resetting it.
        /// </summary>
        public string WatchStop()
        {
            stopWatch.Stop();
            return stopWatch.Elapsed.ToString();
        }

        /// <summary>
        /// Passes both arguments to the backend. SelectFirm treats any result below 1 as not found.
        /// </summary>
        public long SeekOrg(string edrpou, string dept)
        {
            return AppImpl.SeekOrg(edrpou, dept);
        }

        /// <summary>
        /// Opens or creates a document identified by an external id. This runs only when the host
        /// check CanRunModuleCOM allows it, and the result is returned as a script wrapper.
        /// </summary>
        public ZDocument OpenOrCreateByExDocID(string TmplName,
            int PeriodType, DateTime CrtDocDate, string PartName, string ExDocID, bool reWrite)
        {
            // Returns null without calling the backend when the check is false, including when the
            // check itself cannot be invoked.
            if (!CanRunModuleCOM())
            {
                return null;
            }
            long id_org = 0;
            int id_user = 0;
            // For these two template names the creation date is passed unchanged. Every other
            // template gets the date mapped through ZPeriodInfo.GetLastPeriod.
            bool IsJ1300101 = (TmplName == "J1300101" || TmplName == "F1300101");
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            if (_Doc != null)
            {
                id_user = Convert.ToInt32(_Doc.GetAttribute("id_user"));
            }
            else
            {
                id_user = _scriptObj.IDUser;
            }
            // PartName is converted as in CreateDocumentByParam: empty gives 0 and non-numeric
            // text throws. ExDocID and reWrite are forwarded unchanged.
            VisualDocument vdoc = AppImpl.OpenOrCreateByExDocID(TmplName,
                PeriodType, IsJ1300101 ? CrtDocDate : ZPeriodInfo.GetLastPeriod(CrtDocDate, PeriodType),
                string.IsNullOrEmpty(PartName) ? 0 : Convert.ToInt32(PartName), id_org, id_user, ExDocID, reWrite);
            if (vdoc != null)
                return vdoc.Script.ZDocumentObj;
            else
                return null;
        }
        /// <summary>
        /// This method and the next return the backend's status value for an external id or for a
        /// card code, without adding any ids.
        /// </summary>
        public int GetSendSTTByExDocID(string ExDocID)
        {
            return AppImpl.GetSendSTTByExDocID(ExDocID);
        }

        public int GetSendSTTByCode(long cardCode)
        {
            return AppImpl.GetSendSTTByCode(cardCode);
        }

        /// <summary>
        /// Asks the backend for both firm values of the script object's organisation and returns
        /// the first one. GetCurrDept makes the same call and returns the second, so reading both
        /// costs two backend calls.
        /// </summary>
        public string GetCurrEdrpou()
        {
            string edrpou;
            string dept;
            long idOrg = _scriptObj.IDOrg;
            AppImpl.GetCurrentFirm(idOrg, out edrpou, out dept);
            return edrpou;
        }

        public string GetCurrDept()
        {
            string edrpou;
            string dept;
            long idOrg = _scriptObj.IDOrg;
            AppImpl.GetCurrentFirm(idOrg, out edrpou, out dept);
            return dept;
        }

        /// <summary>
        /// Any failure to load, find or invoke the member comes back as null and counts as false.
        /// </summary>
        public static bool CanRunModuleCOM()
        {
            object res = InvokeMethod("EvreTix.dll", "EvreTix.IntegratonSystems.UCIntegrationSystems",
                    "CanRunModuleCOM", BindingFlags.InvokeMethod);
            return res == null ? false : Convert.ToBoolean(res);
        }

        /// <summary>
        /// When the repair call is unavailable or returns null, the input text comes back
        /// unchanged.
        /// </summary>
        public static string HTMLrepair(string text)
        {
            object res = InvokeMethod("EvreTix.dll", "EvreTix.Ifrs.FormEditHTML",
                    "HTMLrepair", BindingFlags.InvokeMethod, text);
            return res == null ? text : Convert.ToString(res);
        }

        /// <summary>
        /// The result is ignored, and failures are silent because InvokeMethod returns null on any
        /// error.
        /// </summary>
        public static void LogCOMStatistics(string methodName)
        {
            InvokeMethod("EvreTix.dll", "EvreTix.PublicServices.OtherServices",
                    "AddComStatistics", BindingFlags.InvokeMethod, methodName);
        }

        public static string GetVerDocking()
        {
            object obj = InvokeMethod("EvreTix.dll", "EvreTix.PublicServices.OtherServices", "GetVerDocking", BindingFlags.InvokeMethod);
            // Both null and DBNull give an empty string.
            return obj == null || obj == DBNull.Value ? string.Empty : obj.ToString();
        }

        /// <summary>
        /// Calls a static member of a type in a named assembly. Because the target is null, only
        /// static members can be reached. Returns the member's result, or null on any failure, so
        /// callers cannot tell a failure from a null result.
        /// </summary>
        public static object InvokeMethod(string dllName, string typeName,
            string propName, BindingFlags flg, params object[] args)
        {
            object res = null;
            // The assembly path is resolved against the folder of the executing assembly.
            string zvitDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            AppDomain currentDomain = AppDomain.CurrentDomain;
            zvitDir = Path.Combine(zvitDir, dllName);
            Assembly asm = null;
            // One executable name, compared in lower case, is served by the entry assembly instead
            // of a load.
            if (dllName.ToLower() == "ezvit.exe")
            {
                asm = System.Reflection.Assembly.GetEntryAssembly();
            }
            else
            {
                try
                {
                    // AppDomain.Load(string) expects an assembly display name. When it throws for
                    // this path, the catch falls back to an already loaded assembly whose file
                    // name matches dllName, ignoring case.
                    asm = currentDomain.Load(zvitDir);
                }
                catch
                {
                    foreach (Assembly item in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        if (Path.GetFileName(item.Location).ToUpper() == dllName.ToUpper())
                        {
                            asm = item;
                            break;
                        }
                    }
                }
                // When the assembly was neither loaded nor found among the loaded ones, the method
                // returns null without invoking anything.
                if (asm == null)
                {
                    return res;
                }
            }
            try
            {
                Type type = asm.GetType(typeName);
                if (type != null)
                {
                    // flg decides whether the member is called as a method or read as a property,
                    // and args are handed to the default binder to pick the overload. Exceptions
                    // thrown by the member are swallowed by the catch below.
                    res = type.InvokeMember(propName, flg, null, null, args);
                }
            }
            catch
            {
            }
            return res;
        }

        /// <summary>
        /// The user id comes only from the script object. The next method does the same for a card
        /// code.
        /// </summary>
        public void MoveToTrash(string ExDocID)
        {
            AppImpl.MoveToTrash(this._scriptObj.IDUser, ExDocID);
        }

        public void MoveToTrashByCode(long cardCode)
        {
            AppImpl.MoveToTrashByCode(this._scriptObj.IDUser, cardCode);
        }

        /// <summary>
        /// This method and the next return the backend's trash flag for a card code or an external
        /// id.
        /// </summary>
        public bool GetInTrashStatusByCode(long cardCode)
        {
            return AppImpl.GetInTrashStatusByCode(cardCode);
        }

        public bool GetInTrashStatus(string ExDocID)
        {
            return AppImpl.GetInTrashStatus(ExDocID);
        }

        /// <summary>
        /// Returns the file-name part of a path, with every character outside a fixed set replaced
        /// by a space. Returns an empty string when the path cannot be processed.
        /// </summary>
        public string ZExtractFileName(string FullFileName)
        {
            string res = string.Empty;
            try
            {
                res = Path.GetFileName(FullFileName);
                // Kept are Latin and Cyrillic letters, including the Ukrainian extras, digits,
                // dots and hyphens. "C:\d\звіт (1).xml" becomes "звіт  1 .xml" because the space
                // and both parentheses turn into spaces.
                res = Regex.Replace(res, @"[^-a-zA-ZА-ЯҐЄІЇа-яґєії0-9\.]", " ");
            }
            catch
            {
            }
            return res;
        }

        /// <summary>
        /// Reads the whole file into memory. A missing file, a denied read or any other error gives
        /// an empty string.
        /// </summary>
        public string FileToBase64(string FullFileName)
        {
            string res = string.Empty;
            try
            {
                res = Convert.ToBase64String(File.ReadAllBytes(FullFileName));
            }
            catch
            {
            }
            return res;
        }

        /// <summary>
        /// Returns -1 on any failure, such as a missing file, while 0 means the file exists and is
        /// empty.
        /// </summary>
        public long GetFileSize(string FullFileName)
        {
            long res = -1;
            try
            {
                FileInfo fInfo = new FileInfo(FullFileName);
                res = fInfo.Length;
            }
            catch
            {
            }
            return res;
        }

        /// <summary>
        /// Lets the user choose one existing file and returns its full path. Returns an empty
        /// string when the user cancels or the dialog throws, for example on a malformed filter
        /// string.
        /// </summary>
        public string GetOpenFilename(string FileFilter, int FilterIndex, string Title)
        {
            string res = string.Empty;
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Title = Title;
                    ofd.Filter = FileFilter;
                    ofd.FilterIndex = FilterIndex;
                    // Restores the process's current directory after the dialog closes, so
                    // relative paths used elsewhere keep working.
                    ofd.RestoreDirectory = true;
                    ofd.Multiselect = false;
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        res = ofd.FileName;
                    }
                }
            }
            catch
            {
            }
            return res;
        }

        /// <summary>
        /// Decodes base64 content and lets the user choose where to save it, offering fileName and
        /// a filter matching its extension. The method does nothing when either argument is null or
        /// empty.
        /// </summary>
        public void GetSaveFilenameFromBase64(string fileName, string Content)
        {
            try
            {
                if (string.IsNullOrEmpty(Content) || string.IsNullOrEmpty(fileName))
                {
                    return;
                }
                // Decoding happens before the dialog opens. Invalid base64 throws FormatException,
                // which is caught, so the user sees no dialog.
                byte[] contBytes = Convert.FromBase64String(Content);
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.FileName = fileName;
                    // Path.GetExtension keeps the dot and the original case, so ".PDF" or ".Docx"
                    // fall through to the All Files filter.
                    switch (Path.GetExtension(fileName))
                    {
                        case ".docx":
                            dlg.Filter = "Word File (.docx ,.doc)|*.docx;*.doc";
                            break;
                        case ".doc":
                            dlg.Filter = "Word File (.docx ,.doc)|*.docx;*.doc";
                            break;
                        case ".xls":
                            dlg.Filter = "Spreadsheet (.xls ,.xlsx)|  *.xls ;*.xlsx";
                            break;
                        case ".xlsx":
                            dlg.Filter = "Spreadsheet (.xls ,.xlsx)|  *.xls ;*.xlsx";
                            break;
                        case ".pdf":
                            dlg.Filter = "PDF (.pdf)|*.pdf";
                            break;
                        default:
                            dlg.Filter = "All Files|*.*";
                            break;
                    }
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // File.WriteAllBytes replaces an existing file. SaveFileDialog asks before
                        // overwriting by default.
                        File.WriteAllBytes(dlg.FileName, contBytes);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A call made only for its side effect: if the type or member cannot be reached, nothing
        /// happens.
        /// </summary>
        public void RefreshRstDoc()
        {
            InvokeMethod("ZvitPlusGUI.dll", "ZvitPlusGUI.UCGalsaRixByPer5", "RefreshRstDoc", BindingFlags.InvokeMethod);
        }

        public int CheckOpenRnnDoc()
        {
            object res = InvokeMethod("EevreTix.dll", "ezvit.FormZvitMain", "CheckOpenRnnDoc", BindingFlags.InvokeMethod);
            // Returns 0 when the call is unavailable or returns null.
            return res == null ? 0 : Convert.ToInt32(res);
        }

        /// <summary>
        /// This method and the next return the backend's document status for an external id or for
        /// a card code.
        /// </summary>
        public int GetDocStatus(string ExDocID)
        {
            return AppImpl.GetDocStatus(ExDocID);
        }
        public int GetDocStatusByCode(long cardCode)
        {
            return AppImpl.GetDocStatusByCode(cardCode);
        }

        public long GetPrgVersion()
        {
            // Passes the backend's program version through unchanged.
            return AppImpl.GetPrgVersion();
        }

        /// <summary>
        /// Creates a document for a template and external id, after resolving ids and mapping
        /// CrtDocDate through ZPeriodInfo.GetLastPeriod.
        /// </summary>
        public ZDocument CreateNewRnn(string TmplName, string ExDocID, int PeriodTyp, DateTime CrtDocDate)
        {
            long id_org = 0;
            int id_user = 0;
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            if (_Doc != null)
            {
                id_user = Convert.ToInt32(_Doc.GetAttribute("id_user"));
            }
            else
            {
                id_user = _scriptObj.IDUser;
            }
            VisualDocument vdoc = AppImpl.CreateNewRnn(TmplName, ExDocID, PeriodTyp,
                ZPeriodInfo.GetLastPeriod(CrtDocDate, PeriodTyp), id_org, id_user);
            if (vdoc != null)
                return vdoc.Script.ZDocumentObj;
            else
                return null;
        }
        /// <summary>
        /// Passes the resolved organisation id first, followed by the period and RstType arguments
        /// unchanged.
        /// </summary>
        public int GetRnnPortion(int PeriodTyp, DateTime PerDate, int RstType)
        {
            long id_org = 0;
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            return AppImpl.GetRnnPortion(id_org, PeriodTyp, PerDate, RstType);
        }
        public void RunModule(string SubSystem)
        {
            // Forwards SubSystem to a static host member. Returns nothing and reports no failure.
            InvokeMethod("EevreTix.dll", "ezvit.FormZvitMain", "RunModule", BindingFlags.InvokeMethod, SubSystem);
        }
        /// <summary>
        /// Finds the organisation by its two keys and switches the host to it when it is not
        /// already current.
        /// </summary>
        public bool SelectFirm(string Edrpou, string Dept)
        {
            long idOrg = SeekOrg(Edrpou, Dept);
            // A not-found result, any value below 1, returns false without switching.
            if (idOrg < 1)
            {
                return false;
            }
            // The organisation is already current, so no switch call is made.
            if(idOrg == _scriptObj.IDOrg)
            {
                return true;
            }
            InvokeMethod("EevreTix.dll", "ezvit.FormZvitMain", "ChangeFirm", BindingFlags.InvokeMethod, idOrg);
            // Returns true whether or not the switch call succeeded, because the InvokeMethod
            // result is ignored.
            return true;
        }
        /// <summary>
        /// Creates or opens a request document for the given type and external id, for the current
        /// organisation and user.
        /// </summary>
        public ZDocument CreateOrOpenCertReq(int reqType, bool isVALREREL, string ExDocID)
        {
            long id_org = 0;
            int id_user = 0;
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            if (_Doc != null)
            {
                id_user = Convert.ToInt32(_Doc.GetAttribute("id_user"));
            }
            else
            {
                id_user = _scriptObj.IDUser;
            }
            VisualDocument vdoc = AppImpl.CreateOrOpenCertReq(reqType, isVALREREL, ExDocID, id_org, id_user);
            if (vdoc != null)
            {
                // The host's request list is refreshed only after a document was actually
                // returned.
                InvokeMethod("EvreTix.dll", "EvreTix.Adm.Cert.UCAsignCertReq", "RefreshCertReq", BindingFlags.InvokeMethod);
                return vdoc.Script.ZDocumentObj;
            }
            else
                return null;
        }
        public void RefreshCertReq(string ExDocID)
        {
            // An empty id is ignored. Otherwise the backend is updated first and the host's list
            // is refreshed afterwards.
            if (string.IsNullOrEmpty(ExDocID))
            {
                return;
            }
            AppImpl.RefreshCertReq(ExDocID);
            InvokeMethod("EvreTix.dll", "EvreTix.Adm.Cert.UCAsignCertReq", "RefreshCertReq", BindingFlags.InvokeMethod);
        }
        public string GetCertifID(long certCode)
        {
            // Convert.ToString turns a null result into an empty string, so an unavailable helper
            // yields "".
            return Convert.ToString(InvokeMethod("ZvitInterface.dll", "ZvitInterface.Cert.CertHelper", "GetCertSerial", BindingFlags.InvokeMethod, certCode));
        }

        public void ShowDocument(string ExDocID)
        {
            // An empty id is ignored. ShowDocumentByCode below has no such guard.
            if (String.IsNullOrEmpty(ExDocID))
            {
                return;
            }

            InvokeMethod("EvreTix.dll", "EvreTix.Doc.DocManager", "ShowDocument", BindingFlags.InvokeMethod, ExDocID);
        }

        public void ShowDocumentByCode(long cardCode)
        {
            InvokeMethod("EvreTix.dll", "EvreTix.Doc.DocManager", "ShowDocumentByCode", BindingFlags.InvokeMethod, cardCode);
        }

        public DateTime GetDocCrtDate(string ExDocID)
        {
            // Passes the external id to the backend and returns its creation date unchanged.
            return AppImpl.GetDocCrtDate(ExDocID);
        }

        public ZDataset GetEmptyDataSet()
        {
            // The table is named "MAIN", while the fallback dataset in SelectDocs uses an unnamed
            // table.
            return new ZDataset(new ZPDataSet(new DataTable("MAIN")));
        }

        /// <summary>
        /// Opens a document by external id for the current organisation and user, returning its
        /// script wrapper or null.
        /// </summary>
        public ZDocument OpenDocumentByExDocID(string ExDocID)
        {
            long id_org = 0;
            int id_user = 0;
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            if (_Doc != null)
            {
                id_user = Convert.ToInt32(_Doc.GetAttribute("id_user"));
            }
            else
            {
                id_user = _scriptObj.IDUser;
            }
            VisualDocument vdoc = AppImpl.OpenDocumentByExDocID(id_org, id_user, ExDocID);
            if (vdoc != null)
                return vdoc.Script.ZDocumentObj;
            else
                return null;
        }

        /// <summary>
        /// Compares two numeric values with an absolute tolerance and returns 1, -1 or 0.
        /// </summary>
        public int cmp(object lop, object rop)
        {
            // A null argument converts to 0. A string is parsed with the current culture, and
            // non-numeric text throws FormatException.
            double l = Convert.ToDouble(lop);
            double r = Convert.ToDouble(rop);
            double equal = l - r;
            // The tolerance is absolute, not relative. 0.1 + 0.2 against 0.3 differs by about
            // 5.6e-17 and gives 0, but near 1e6 a one-bit difference of about 1.2e-10 already
            // gives ±1.
            if (equal > 1e-13)
            {
                return 1;
            }
            if (equal < -1e-13)
            {
                return -1;
            }
            return 0;
        }

        public bool ReceiveCorrespondence()
        {
            object obj = InvokeMethod("ZvitClientInterface.dll",
                "ZvitClientInterface.Utils", "COM_ReceiveCorrespondence", BindingFlags.InvokeMethod);
            // Returns false when the call is unavailable or returns null.
            return obj == null ? false : Convert.ToBoolean(obj);
        }

        /// <summary>
        /// Passes both resolved ids, organisation first, with the period to the backend. GetForms
        /// below does the same and adds the part and group filters.
        /// </summary>
        public ZDataset GetFormPartsAndGroups(int perType, DateTime perDate)
        {
            long id_org = 0;
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            int id_user = 0;
            if (_Doc != null)
            {
                id_user = Convert.ToInt32(_Doc.GetAttribute("id_user"));
            }
            else
            {
                id_user = _scriptObj.IDUser;
            }
            return AppImpl.GetFormPartsAndGroups(id_org, id_user, perType, perDate);
        }

        public ZDataset GetForms(int perType, DateTime perDate, int part, int group)
        {
            long id_org = 0;
            if (_Doc != null)
            {
                id_org = Convert.ToInt64(_Doc.GetAttribute("id_org"));
            }
            else
            {
                id_org = _scriptObj.IDOrg;
            }
            int id_user = 0;
            if (_Doc != null)
            {
                id_user = Convert.ToInt32(_Doc.GetAttribute("id_user"));
            }
            else
            {
                id_user = _scriptObj.IDUser;
            }
            return AppImpl.GetForms(id_org, id_user, perType, perDate, part, group);
        }

        public string Grivna(double val)
        {
            // Defaults to no names and two decimal digits.
            return Grivna(val, false);
        }

        public string Grivna(double val, bool addNames)
        {
            return Grivna(val, addNames, 2);
        }

        public string Grivna(double val, bool addNames, int digits)
        {
            // Exactly zero gives an empty string rather than a formatted zero.
            if (val == 0.0)
            {
                return string.Empty;
            }
            // Rounding goes through decimal so that values written in decimal round as written:
            // 2.345 becomes 2.345m and rounds to 2.35. This line sits outside the try, so a value
            // beyond decimal's range throws OverflowException, and digits outside 0–28 throw
            // ArgumentOutOfRangeException.
            val = (double)Math.Round(Convert.ToDecimal(val), digits, MidpointRounding.AwayFromZero);
            string res = string.Empty;
            try
            {
                // Any failure of the text conversion gives an empty string.
                res = MELVILIA.Report.Control.UkrCurrency.Str(val, addNames, digits, "ua");
            }
            catch
            {
            }
            return res;
        }

        /// <summary>
        /// Writes script error text to the log. Any failure while logging is swallowed, so a
        /// failing logger never interrupts the calling script.
        /// </summary>
        public void ErrorLog(string errorText)
        {
            try
            {
                Logger.LogError("ZApplication.ErrorLog", errorText);
            }
            catch { }
        }
        #endregion methods
    }
}
