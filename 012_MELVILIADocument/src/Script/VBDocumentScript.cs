/*
 * Keeps a document's VB and UBS script text and runs named subs from them through a
 * VBScriptExecutor, with host objects (App, Doc, Template, rsMain, GlbVar) and per-call globals
 * registered on it first. Setting Doc rebinds the Z* wrapper objects and creates a fresh executor,
 * so Doc has to be assigned before any run. Each event method re-registers objects and globals
 * before every RunSub, and is gated by isScriptAllow and the DisabledScripts bit flags. After the
 * complex subs, field-level scripts run through ZEnvImpl. During that step isScriptAllow is
 * switched off and then restored in a finally block.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Script.VB;
using MELVILIA.Report.Document;
using MELVILIA.Report.Control;
using MELVILIA.Report.Info;
using ElreNor;

namespace MELVILIA.Document.Script
{   
    /// <summary>
    /// Реализация документ-скрипта для заполнения на VB
    /// </summary>
    [Serializable()]
    public class VBDocumentScript : DocumentScript
    {
        /// <summary>
        /// The VB script holds the event subs (CREATE, OPEN, CHECK, SAVE, MODIFY, TABLE, AFTER_SPR,
        /// BEFORE_SPR). An empty string is skipped by CreateFunctionList, so it contributes no
        /// methods.
        /// </summary>
        private string prVBScript = "";
        /// <summary>
        /// The UBS script is run only by the default branch of RunFunction(string) and by
        /// RunUBSFunction. It is also scanned by CreateFunctionList after the VB script.
        /// </summary>
        private string prUBSScript = "";

        /// <summary>
        /// Holds the XML of the chosen dictionary entry. AfterPropertyChange loads it into prDict
        /// and exposes it as CurrSprDS, and checks it for an "&lt;ExtData&gt;" marker.
        /// </summary>
        internal string DictionaryValue;
        /// <summary>
        /// This is a one-shot flag. AfterPropertyChange takes the after-dictionary path only when
        /// it is true, and resets it to false at once so the path runs once per set.
        /// </summary>
        internal bool isExecAfterSpr;

        public string VBScript
        {
            get
            {
                return prVBScript;
            }
            set
            {
                prVBScript = value;
            }
        }
        public string UBSScript
        {
            get
            {
                return prUBSScript;
            }
            set
            {
                prUBSScript = value;
            }
        }

        /// <summary>
        /// This stays null until Doc is assigned, because only InitEngine creates it. Any Run or
        /// lock method called earlier dereferences null.
        /// </summary>
        private VBScriptExecutor prScriptExecutor;

        /// <summary>
        /// These wrappers are created once per instance and reused across every run. InitEngine
        /// rewires them to the current Doc but never replaces them, so state kept on them (InitPos,
        /// global values) outlives executor changes.
        /// </summary>
        private readonly MELVILIA.Document.Script.VB.ZApplication prZApplication = new MELVILIA.Document.Script.VB.ZApplication();
        private readonly MELVILIA.Document.Script.VB.ZDocument prZDoc = new MELVILIA.Document.Script.VB.ZDocument();
        private readonly MELVILIA.Document.Script.VB.ZTemplate prZTempl = new MELVILIA.Document.Script.VB.ZTemplate();
        private readonly MELVILIA.Document.Script.VB.ZDataset prZDataSet = new MELVILIA.Document.Script.VB.ZDataset();
        /// <summary>
        /// prDict is not part of AddObjectsToScript. Callers add it under the name CurrSprDS after
        /// that call, only on dictionary paths.
        /// </summary>
        private readonly MELVILIA.Document.Script.VB.ZDataSetSpr prDict = new MELVILIA.Document.Script.VB.ZDataSetSpr();
        private readonly MELVILIA.Document.Script.VB.ZGlobalVariable prGlbVar = new MELVILIA.Document.Script.VB.ZGlobalVariable();
                
        /// <summary>
        /// This starts with ClearObjectList, so any extra object (CurrSprDS, edited-field globals,
        /// org datasets) has to be added after this call. Each such caller invokes this first and
        /// then adds its extras, because adding them earlier would be wiped.
        /// </summary>
        private void AddObjectsToScript()
        {
            prScriptExecutor.ClearObjectList();
            prScriptExecutor.AddObject("App", true, prZApplication);
            prScriptExecutor.AddObject("Doc", true, prZDoc);
            prScriptExecutor.AddObject("Template", true, prZTempl);
            prScriptExecutor.AddObject("rsMain", false,prZDataSet);
            prScriptExecutor.AddObject("GlbVar", false, prGlbVar);
        }

        /// <summary>
        /// This passes the current Doc and the three message lists into prZDoc, parents prZDoc to
        /// the application wrapper, and links the dataset wrapper to both. It then replaces the
        /// executor. Objects registered on the previous executor are therefore gone, and
        /// AddObjectsToScript re-registers the standard set.
        /// </summary>
        protected void InitEngine()
        {
            prZDoc.Doc = Doc;
            prZDoc.ErrorFormatted = _ErrorFormatted;
            prZDoc.WarnFormatted = _WarningFormatted;
            prZDoc.InfoFormatted = _InfoFormatted;
            prZDoc.put_Parent(prZApplication);
            prZDataSet.Doc = Doc;
            prZDataSet.ZDoc = prZDoc;

            prZApplication.Doc = Doc;

            this.prScriptExecutor = new VBScriptExecutor();            
            this.AddObjectsToScript();

        }

        /// <summary>
        /// These organisation datasets load lazily on the first InitGlobalVar where AppImpl exists.
        /// Nothing here resets them, so they stay cached for the life of this instance, including
        /// across Doc reassignment.
        /// </summary>
        private MELVILIA.Document.Script.VB.ZDataset orgDS = null;
        private MELVILIA.Document.Script.VB.ZDataset parentOrgDS = null;
        private MELVILIA.Document.Script.VB.ZDataset orgAdrDS = null;

        /// <summary>
        /// This registers per-run globals on the executor. The edited field and table number are
        /// registered only when both are given; for example ("SUMMA", 2) gives DocEditedFieldName
        /// "SUMMA" and DocEditedTableNumber 2. It then adds IsJur and the org datasets. Callers
        /// invoke it after AddObjectsToScript so these survive the clear.
        /// </summary>
        protected void InitGlobalVar(string doc_edited_field_name, int? doc_edited_table_num)
        {
            ///Only for current property
            if ((!string.IsNullOrEmpty(doc_edited_field_name)) && (doc_edited_table_num != null))
            {
                this.prScriptExecutor.AddObject("DocEditedFieldName", new MELVILIA.Document.Script.VB.ZValue(doc_edited_field_name));
                this.prScriptExecutor.AddObject("DocEditedTableNumber", new MELVILIA.Document.Script.VB.ZValue(doc_edited_table_num.Value));
            }

            // The empty catch means a failure here silently ends registration. For example, a
            // non-numeric id_org makes Convert.ToInt64 throw FormatException, and every dataset
            // after that point stays unregistered.
            try
            {
                if (this.Doc != null)
                {
                    string isJur = this.Doc.GetAttribute("IsJur");
                    bool isJurB;
                    var appImpl = MELVILIA.Document.Script.VB.ZApplication.AppImpl;
                    // IsJur is exposed only when the attribute parses as a boolean ("true" or
                    // "false", case-insensitive). Any other value leaves the name unregistered for
                    // the script.
                    if (bool.TryParse(isJur, out isJurB))
                    {
                        this.prScriptExecutor.AddObject("IsJur", new MELVILIA.Document.Script.VB.ZValue(isJurB));
                    }
                    if (this.orgDS == null && appImpl != null)
                    {
                        this.orgDS = MELVILIA.Document.Script.VB.ZApplication.AppImpl.OrgDataSet(Convert.ToInt64(this.Doc.GetAttribute("id_org")));
                    }
                    if (this.orgDS != null)
                    {
                        this.prScriptExecutor.AddObject("OrgDS", false, this.orgDS);
                    }
                    if (this.parentOrgDS == null && appImpl != null)
                    {
                        this.parentOrgDS = MELVILIA.Document.Script.VB.ZApplication.AppImpl.ParentOrgDataSet(Convert.ToInt64(this.Doc.GetAttribute("id_org")));
                    }
                    if (this.parentOrgDS != null)
                    {
                        this.prScriptExecutor.AddObject("ParentOrgDS", false, this.parentOrgDS);
                    }
                    if (this.orgAdrDS == null && appImpl != null)
                    {
                        this.orgAdrDS = MELVILIA.Document.Script.VB.ZApplication.AppImpl.OrgAdrDataSet(Convert.ToInt64(this.Doc.GetAttribute("id_org")));
                    }
                    if (this.orgAdrDS != null)
                    {
                        this.prScriptExecutor.AddObject("OrgAdrDS", false, this.orgAdrDS);
                    }
                }
            }
            catch
            {
            }

        }

        #region Interface Implementation
        /// <summary>
        /// Document to work with
        /// </summary>
        public override Document Doc
        {
            set
            {
                base.Doc = value;
                // Every assignment, even of the same document, rebuilds the executor through
                // InitEngine and drops its registered objects and run lock.
                this.InitEngine();
            }
            get
            {
                return base.Doc;
            }
        }

        /// <summary>
        /// Create list of all methods (VBScript or JavaScript) in concrete script
        /// </summary>
        public override void CreateFunctionList()
        {
            // This rebuilds scriptMethodList from both scripts, VB first. Keys are upper-cased
            // names and values are the trailing apostrophe comment, or the name itself when there
            // is none. RunFunction and its overloads only run names found here, so this must be
            // called after the script text changes.
            this.scriptMethodList.Clear();

            List<string> lstScripts = new List<string>();
            lstScripts.Add(this.prVBScript);
            lstScripts.Add(this.prUBSScript);

            // The regex has no IgnoreCase option. Only lines whose keyword is written in upper
            // case as SUB or FUNCTION, after optional leading spaces, are treated as declarations.
            Regex re = new Regex(@"^( *)(SUB|FUNCTION) *([A-Za-z_0-9]*)[ \(]*[^']*(' *(.*))?");

            foreach (var currScript in lstScripts)
            {
                if (!string.IsNullOrEmpty(currScript))
                {
                    StringReader sr = new StringReader(currScript);
                    string curr_string = string.Empty;

                    while ((curr_string = sr.ReadLine()) != null)
                    {
                        if (re.IsMatch(curr_string))
                        {
                            // comment_pos is the last apostrophe on the line. It is used both to
                            // cut the name and to take the description after it.
                            int comment_pos = curr_string.LastIndexOf("'");
                            // This is the last "SUB" before any comment mark, so a name that
                            // contains "sub" moves the start point.
                            int sub_pos = (comment_pos != -1 ? curr_string.Remove(comment_pos) : curr_string).LastIndexOf("SUB", StringComparison.CurrentCultureIgnoreCase);
                            // Trace for the line "SUB MODIFY() ' recalc". sub_pos is 0 and
                            // not_arguments_pos is 10, so Remove(10) gives "SUB MODIFY". Skipping
                            // the three characters of SUB and trimming leaves "MODIFY", and the
                            // description becomes "recalc".
                            int not_arguments_pos = curr_string.LastIndexOf("()");
                            string comments = string.Empty;
                            string script_function_name = string.Empty;
                            if (sub_pos != -1)
                            {
                             
                                if (not_arguments_pos != -1)
                                {
                                    script_function_name = curr_string.Remove(not_arguments_pos).Substring(sub_pos + 3).Trim();
                                }
                                else if (comment_pos != -1)
                                {
                                    script_function_name = curr_string.Remove(comment_pos).Substring(sub_pos + 3).Trim();
                                }
                                else
                                {
                                    script_function_name = curr_string.Substring(sub_pos + 3).Trim();
                                }
                            }
                            if (comment_pos != -1)
                            {
                                comments = curr_string.Substring(comment_pos + 1).Trim();
                            }
                            else
                            {
                                // With no apostrophe on the line, the name doubles as its
                                // description.
                                comments = script_function_name;
                            }

                            string formatted_script_function_name = script_function_name.ToUpper().Trim();
                            // The first occurrence wins. A sub present in both scripts keeps the
                            // VB script's description, and later duplicates are ignored.
                            if (!this.scriptMethodList.ContainsKey(formatted_script_function_name))
                            {
                                this.scriptMethodList.Add(formatted_script_function_name, comments);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Run some function script
        /// </summary>
        /// <param name="function_name"></param>
        /// <returns></returns>
        public override bool RunFunction(string function_name)
        {
            // Names are upper-cased and trimmed to match the keys built by CreateFunctionList.
            // Names not in the list return false without running anything.
            string formatted_fun_name = function_name.ToUpper().Trim();
            bool result = false;
            if (this.scriptMethodList.ContainsKey(formatted_fun_name))
            {
                // With runScriptAnyWay set, the sub runs straight from the VB script, skipping the
                // event-specific handling and the AutoCalcEnabled check. The returned value is
                // false whatever RunSub reports.
                if (this.runScriptAnyWay)
                {
                    VBScriptRunSub(formatted_fun_name);
                    return result;
                }

                switch (formatted_fun_name)
                {

                    // The dictionary subs are not run here. BeforeSpr and AfterPropertyChange run
                    // them with the dictionary objects they need, so this path returns false.
                    case "AFTER_SPR":
                    case "BEFORE_SPR":
                        break;

                    // CREATE, OPEN and CHECK go through the full event methods, so the field
                    // scripts, message clearing and required checks also happen.
                    case "CREATE":
                        result = this.NewDocument();
                        break;
                    case "OPEN":
                        result = this.OpenDocument();
                        break;
                    case "CHECK":
                        result = this.Check();
                        break;
                    case "TABLE":
                    case "MODIFY":
                    case "CONSOLIDATE":
                    case "IMPORT":
                    case "EXPORT":
                        // Если не можем пересчитывать документ, выходим
                        if (Doc != null)
                        {
                            // With auto-calculation off, recalculating subs are refused and false
                            // is returned before the executor is touched.
                            if (!Doc.AutoCalcEnabled) { return false; }
                        }
                        result = VBScriptRunSub(formatted_fun_name);
                        break;
                    default:
                        // Any other listed name is run from the UBS script. RunSub's outcome is
                        // ignored, so this branch always returns false.
                        this.AddObjectsToScript();
                        this.InitGlobalVar(null, null);

                        this.prScriptExecutor.RunSub(prUBSScript, formatted_fun_name, (ZApplication.AllowScriptDebug));
                        break;
                }
            }
            return result;
        }

        private bool VBScriptRunSub(string formatted_fun_name)
        {
            // This re-registers the standard objects and globals, then runs the named sub from the
            // VB script. It returns RunSub's result.
            this.AddObjectsToScript();
            this.InitGlobalVar(null, null);
            return this.prScriptExecutor.RunSub(prVBScript, formatted_fun_name, (ZApplication.AllowScriptDebug));
        }

        /// <summary>
        /// Run some function script with row to log its execution
        /// </summary>
        /// <param name="function_name"></param>
        /// <param name="curr_cell_info"></param>
        public void RunFunction(string function_name, CellInfo curr_cell_info)
        {
            // This is upper-cased but not trimmed before the lookup, unlike RunFunction(string). A
            // name with surrounding spaces is not found and returns here.
            string formatted_fun_name = function_name.ToUpper();
            if (!this.scriptMethodList.ContainsKey(formatted_fun_name))
            {
                return;
            }

            if (formatted_fun_name == "AFTER_SPR")
            {
                // AFTER_SPR is routed through AfterPropertyChange so the chosen dictionary entry
                // and the edited cell's table, field and line are applied. A direct RunFunction
                // would skip it.
                AfterPropertyChange(curr_cell_info.TableName, curr_cell_info.FieldName, curr_cell_info.Line);
            }
            else
            {
                RunFunction(formatted_fun_name);
            }
        }

        /// <summary>
        /// Run some function script with additional script objects
        /// </summary>
        /// <param name="function_name"></param>
        /// <param name="dopObjects"></param>
        public void RunFunction(string function_name, object[] dopObjects)
        {
            // Unlike the other paths, this calls InitEngine, so the run uses a brand-new executor
            // bound to the current Doc.
            this.InitEngine();

            this.AddObjectsToScript();

            if (dopObjects != null)
            {
                foreach (object curr_object in dopObjects)
                {
                    // Extra objects are registered under their runtime class name. Two objects of
                    // the same type therefore share a name, and the later one is the one added
                    // last.
                    this.prScriptExecutor.AddObject(curr_object.GetType().Name, true, curr_object);

                    if (curr_object is MELVILIA.Document.Script.VB.IVDScript)
                    {
                        // The last IVDScript in the array becomes the application's script object.
                        // It stays on the wrapper after the call, so later calls see it too.
                        this.prZApplication.ScriptObj = curr_object as MELVILIA.Document.Script.VB.IVDScript;
                    }
                }
            }
            this.InitGlobalVar(null, null);
            // The sub runs only when a script object is set, whether from this call or left over
            // from an earlier one. function_name is passed as given, without upper-casing or a
            // scriptMethodList check.
            if (this.prZApplication.ScriptObj != null)
            {
                this.prScriptExecutor.RunSub(prVBScript, function_name, ZApplication.AllowScriptDebug);
            }
        }

        /// <summary>
        /// Same sequence as RunFunction(string, object[]), except the sub is taken from the UBS
        /// script.
        /// </summary>
        public void RunUBSFunction(string function_name, object[] dopObjects)
        {
            this.InitEngine();

            this.AddObjectsToScript();

            if (dopObjects != null)
            {
                foreach (object curr_object in dopObjects)
                {
                    this.prScriptExecutor.AddObject(curr_object.GetType().Name, true, curr_object);

                    if (curr_object is MELVILIA.Document.Script.VB.IVDScript)
                    {
                        this.prZApplication.ScriptObj = curr_object as MELVILIA.Document.Script.VB.IVDScript;
                    }
                }
            }
            this.InitGlobalVar(null, null);
            if (this.prZApplication.ScriptObj != null)
            {
                this.prScriptExecutor.RunSub(prUBSScript, function_name, ZApplication.AllowScriptDebug);
            }
        }

        /// <summary>
        /// When we change some document property
        /// Run method TABLE or MODIFY according to property place
        /// And if there is dictionary on property, run BEFORE_SPR and AFTER_SPR
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="property"></param>
        /// <param name="row"></param>

        public override void AfterPropertyChange(string tableName, string property, int row)
        {
            // An empty table name means the main section. Table names are expected in the form
            // "TABn", for example "TAB2".
            if (string.IsNullOrEmpty(tableName))
                tableName = "MAIN";

            try
            {
                // Если запрещено выполнение скриптов - выходим
                if (!isScriptAllow) { return; }

                // Main-section properties are looked up by bare name, and table properties as
                // "TABn.property". An unknown property ends processing with nothing run.
                MELVILIA.Document.MetaInfo.PropertyInfo pInfo = Doc.GetPropertyInfo(tableName == "MAIN" ? property : tableName + "." + property);
                if (pInfo == null) { return; }
                // The edited row is recorded per table on the ZDocument wrapper before any sub
                // runs, so scripts can locate the current line.
                this.prZDoc.InitPos[tableName] = row;

                // The index comes from the text after the first three characters. "TAB2" gives 2
                // and "MAIN" gives 0; any other shape throws, and the general catch below swallows
                // it.
                int tableIndex = tableName == "MAIN" ? 0 : int.Parse(tableName.Substring(3));

                // This branch fires for properties bound to a dictionary field, or typed as a VB
                // dictionary. It does work only right after a dictionary choice, when
                // isExecAfterSpr was set.
                if ((!string.IsNullOrEmpty(pInfo.Dictionary) && !string.IsNullOrEmpty(pInfo.DicFieldName)) ||
                     pInfo.Type == TypeProperty.typeVBDictionary)       //Если изменилось значение поля со словарем либо значения проставляються в после спровочника
                {
                    if (this.isExecAfterSpr)        //После выбора в справочнике
                    {
                        isExecAfterSpr = false;
                        prDict.XMLValueDictionary = DictionaryValue;                                       //Выбраный спр.

                        // A missing Num value counts as empty, so nothing is written back to the
                        // field.
                        object num = this.prDict.get_FldVal("Num") ?? string.Empty;
                        if (!string.IsNullOrEmpty(num.ToString()))
                        {
                            // Num is written into the field only when there is no dictionary field
                            // name or the XML lacks "<ExtData>". The dictionary type must also be
                            // float or unset (0). Table fields are written on the edited row, and
                            // main fields on the document.
                            if ((string.IsNullOrEmpty(pInfo.DicFieldName)) || (!DictionaryValue.Contains("<ExtData>")))
                            {
                                if (pInfo.DicType == TypeProperty.typeFloat || pInfo.DicType == 0)
                                {
                                    if (tableIndex > 0)
                                    {
                                        Doc.GetTable(tableName).GetRow(row).SetValue(pInfo.Name, num);
                                    }
                                    else
                                    {
                                        Doc.SetValue(pInfo.Name, num);
                                    }
                                }
                            }
                        }

                        // The objects are rebuilt and CurrSprDS is added after the clear so
                        // AFTER_SPR can read the chosen entry. Setting DocEditedFieldName on
                        // prGlbVar gives the script the field name through GlbVar as well.
                        this.AddObjectsToScript();
                        this.prScriptExecutor.AddObject("CurrSprDS", prDict);
                        InitGlobalVar(pInfo.Name, tableIndex);

                        this.prGlbVar.DocEditedFieldName = pInfo.Name;

                        if ((this.DisabledScripts & ScriptSubType.AfterSpr) == 0)
                        {
                            this.prScriptExecutor.RunSub(prVBScript, "AFTER_SPR", ZApplication.AllowScriptDebug);
                        }
                    }
                }

                // This check comes after AFTER_SPR, so dictionary write-back and AFTER_SPR still
                // happen while auto-calculation is off. Only the recalculation steps below are
                // skipped.
                if (!Doc.AutoCalcEnabled) { return; }

                // Вот тут мы обнаружили, что у нас выполняется вложенный скрипт
                // который что-то поменял в документе
                // мы не будем выполнять эти два скрипта (Special(TABLE,MODIFY), Simple(fields))
                if (prScriptExecutor.IsRunLock()) { return; }

                // The order is field-level scripts, then TABLE (only for table rows, tableIndex >
                // 0), then MODIFY.
                this.RunFieldsScript(tableName, row, pInfo, prZDoc);

                if (tableIndex > 0)
                {
                    this.AddObjectsToScript();
                    this.InitGlobalVar(pInfo.Name, tableIndex);
                    // CurrSprDS is added again after each clear whenever a dictionary value is
                    // held. The recalculation subs can then also read the last chosen entry.
                    if (!string.IsNullOrEmpty(DictionaryValue))
                    {
                        prDict.XMLValueDictionary = DictionaryValue;
                        this.prScriptExecutor.AddObject("CurrSprDS", prDict);
                    }
                    if ((this.DisabledScripts & ScriptSubType.Table) == 0)
                    {
                        this.prScriptExecutor.RunSub(prVBScript, "TABLE", ZApplication.AllowScriptDebug);
                    }
                }
                this.AddObjectsToScript();
                this.InitGlobalVar(pInfo.Name, tableIndex);

                if (!string.IsNullOrEmpty(DictionaryValue))
                {
                    prDict.XMLValueDictionary = DictionaryValue;
                    this.prScriptExecutor.AddObject("CurrSprDS", prDict);
                }

                if ((this.DisabledScripts & ScriptSubType.Modify) == 0)
                {
                    this.prScriptExecutor.RunSub(prVBScript, "MODIFY", ZApplication.AllowScriptDebug);
                }
            }
            catch (VBScriptException ex)
            {
                // скрипт дал ошибку - сообщим пользователю
                throw ex;
            }
            catch (Exception ex)
            {
                // Any non-script exception, such as a null Doc or a malformed table name, ends
                // processing with nothing reported. Only VBScriptException reaches the caller.
                String error = ex.Message;
            }
        }

        /// <summary>
        /// Run script method CREATE
        /// </summary>
        public override void AfterCreateDocument()
        {
            // Если запрещено выполнение скриптов - выходим
            if (!isScriptAllow) { return; }
        }

        ///<summary>
        ///Execute CREATE method in document script. Возвращает признак наличия ошибок
        ///</summary>
        public override bool NewDocument()
        {
            // This returns RunSub's result for CREATE. It returns false when scripts are
            // disallowed or the CREATE flag is set in DisabledScripts.
            bool result = false;

            // Если запрещено выполнение скриптов - выходим
            if (!isScriptAllow) { return false; }

            AddObjectsToScript();
            this.InitGlobalVar(null, null);

            if ((this.DisabledScripts & ScriptSubType.Create) == 0)
            {
                result = prScriptExecutor.RunSub(prVBScript, "CREATE", ZApplication.AllowScriptDebug);
            }

            // после выполнения CREATE выполним и простые скипты
            Boolean backIsScriptAllow = this.isScriptAllow;
            try
            {
                // Default-value field scripts (setDefField) run with isScriptAllow off. Values
                // they write then cannot start complex subs again through the script-allowed
                // checks. The finally block restores the previous flag even if a field script
                // throws.
                this.isScriptAllow = false; //не допустим повторного выполнения сложных скриптов при выполнении Create
                ZEnvImpl _fldFexec = new ZEnvImpl(this.prZDoc, FieldOperation.setDefField);
                _fldFexec.RunFldScript();
            }
            finally
            {
                this.isScriptAllow = backIsScriptAllow;
            }
            return result;
        }

        /// <summary>
        /// Execute OPEN method in document script. Возвращает признак наличия ошибок
        /// </summary>
        public override bool OpenDocument()
        {
            // This returns RunSub's result for OPEN, or false when scripts are disallowed or OPEN
            // is disabled.
            bool result = false;

            // Если запрещено выполнение скриптов - выходим
            if (!isScriptAllow) { return false; }

            AddObjectsToScript();
            this.InitGlobalVar(null, null);

            // Для корректой работы функции Открыть, нам необходимо перевести значения печатных форм в соответствие с Typeform
            this.isScriptAllow = false;
            // Form-type defaults are applied with scripts blocked, so their writes do not trigger
            // subs. Setting the flag back to true matches its earlier value, since the method
            // returned above if it was false.
            this.SetDefaultFormTypeVal(this.prZDoc.get_Specif());
            this.isScriptAllow = true;

            if ((this.DisabledScripts & ScriptSubType.Open) == 0)
            {
                result= prScriptExecutor.RunSub(prVBScript, "OPEN", ZApplication.AllowScriptDebug);
            }

            return result;
        }

        /// <summary>
        /// Execute SAVE method in document script
        /// </summary>
        public override void SaveDocument()
        {
            // Если запрещено выполнение скриптов - выходим
            if (!isScriptAllow) { return; }
            
            // SAVE runs with freshly registered objects and globals. Its result is not reported to
            // the caller.
            AddObjectsToScript();
            this.InitGlobalVar(null, null);

            if ((this.DisabledScripts & ScriptSubType.Save) == 0)
            {
                this.prScriptExecutor.RunSub(prVBScript, "SAVE", ZApplication.AllowScriptDebug);
            }
        }

        /// <summary>
        /// Execute method related with modifycation or table
        /// </summary>
        public override void CalculateDocument()
        {
            // Если запрещено выполнение скриптов - выходим
            if (!isScriptAllow) { return; }

            // Если автоматическое обновление отключено, выходим
            if (!Doc.AutoCalcEnabled) { return; }

            // Here MODIFY runs before TABLE, the reverse of AfterPropertyChange. The objects are
            // re-registered between the two runs.
            AddObjectsToScript();
            this.InitGlobalVar(null, null);
            if ((this.DisabledScripts & ScriptSubType.Modify) == 0)
            {
                this.prScriptExecutor.RunSub(prVBScript, "MODIFY", ZApplication.AllowScriptDebug);
            }
            
            AddObjectsToScript();
            InitGlobalVar(null, null);

            if ((this.DisabledScripts & ScriptSubType.Table) == 0)
            {
                this.prScriptExecutor.RunSub(prVBScript, "TABLE", ZApplication.AllowScriptDebug);
            }

            // During row add or remove actions, only the two subs run. Incremental recalculation
            // and field calc scripts are skipped.
            if (this.IsAddRemoveAction)
                return;

            // после выполнения TABLE и MODIFY выполним и простые скипты
            Boolean backIsScriptAllow = this.isScriptAllow;
            try
            {
                this.isScriptAllow = false; //не допустим повторного выполнения сложных скриптов при выполнении TABLE или MODIFY
                // RecalcIncFields and the calcField scripts run with isScriptAllow off, so their
                // writes cannot re-enter MODIFY or TABLE. The previous value is restored in
                // finally.
                this.RecalcIncFields();
                ZEnvImpl _fldFexec = new ZEnvImpl(this.prZDoc, FieldOperation.calcField);
                _fldFexec.RunFldScript();
            }
            finally
            {
                this.isScriptAllow = backIsScriptAllow;
            }
        }

        /// <summary>
        /// Execute method BEFORE_SPR in document script
        /// </summary>
        /// <param name="event_arg"></param>
        /// <param name="info"></param>
        /// <param name="table"></param>
        /// <param name="row"></param>
        public override void BeforeSpr(ShowDictionaryEventArgs event_arg, MELVILIA.Document.MetaInfo.PropertyInfo info, string table, int row)
        {
            // Если запрещено выполнение скриптов - выходим
            if (!isScriptAllow) { return; }
            
            // With a null property, nothing is prepared and the event arguments are left as the
            // caller passed them.
            if (info == null) return;

            // InitPos is reset to hold only this table and row, unlike AfterPropertyChange, which
            // updates one entry.
            this.prZDoc.InitPos.Clear();
            this.prZDoc.InitPos.Add(table, row);

            // "TAB3".Replace("TAB", "") gives 3, and "MAIN" gives 0. Any other table name makes
            // Convert.ToInt32 throw.
            int tableIdx = table == "MAIN" ? 0 : Convert.ToInt32(table.Replace("TAB", ""));

            //Если словарь простой то определяем отображаемое значение при помощи VB скрипта
            if(info.Type == TypeProperty.typeVBDictionary || !string.IsNullOrEmpty(info.Dictionary))
            {
                this.AddObjectsToScript();
                this.prScriptExecutor.AddObject("CurrSprDS", prDict);
                InitGlobalVar(info.Name, tableIdx);
                this.prGlbVar.DocEditedFieldName = info.Name;
                // The filter is cleared before BEFORE_SPR so a filter from an earlier dictionary
                // opening does not carry over. Whatever the script sets is then copied to the
                // event.
                this.prDict.put_Filter("");
                if ((this.DisabledScripts & ScriptSubType.BeforeSpr) == 0)
                {
                    this.prScriptExecutor.RunSub(prVBScript, "BEFORE_SPR", ZApplication.AllowScriptDebug);                    
                }
                event_arg.Filter = prDict.get_Filter();

                //перемещаем глобальные переменные в шаблон данных
                for (int idx = 0; idx < event_arg.DicDocData.Count; idx++)
                { 
                   DocDicData tmp = event_arg.DicDocData[idx];
                   object tmpVal = prZDoc.get_GblVal(tmp.FieldName);
                   if (tmpVal != null)
                   {
                      tmp.Value = tmpVal;
                   }
                }
                // The property's static DicFilter is used only when the script left the filter
                // empty. A filter set by the script always takes precedence.
                if (string.IsNullOrEmpty(event_arg.Filter))
                {
                    if (!string.IsNullOrEmpty(info.DicFilter))
                    {
                        event_arg.Filter = info.DicFilter;
                    }
                }

            }
        }

        /// <summary>
        /// The three message lists are cleared before the permission check. When scripts are
        /// disallowed, false is returned with empty lists and no required-field check.
        /// </summary>
        public override bool Check()
        {
            bool result = false;

            _ErrorFormatted.Clear();
            _WarningFormatted.Clear();
            _InfoFormatted.Clear();

            // Если запрещено выполнение скриптов - выходим
            if (!isScriptAllow) { return false; }
            AddObjectsToScript();
            this.InitGlobalVar(null, null);

            if ((this.DisabledScripts & ScriptSubType.Check) == 0)
            {
                // The returned value reflects only the CHECK sub. The global checks, field checks
                // and required-field check below add messages but do not change it.
                result= prScriptExecutor.RunSub(prVBScript, "CHECK", ZApplication.AllowScriptDebug);
            }

            Boolean backIsScriptAllow = this.isScriptAllow;
            try
            {
                this.isScriptAllow = false; //не допустим повторного выполнения сложных скриптов при выполнении Check
                ZEnvImpl _fldFieC = new ZEnvImpl(this.prZDoc, FieldOperation.checkField);

                //Глобальные проверки реквизитов
                if (Doc.GlbCheckItem != null)
                {
                    string myCheckScr = string.Empty;
                    //Скрипт текущей категории
                    foreach (Report.Info.CheckScriptItem scrItem in Doc.GlbCheckItem)
                    {
                        if (scrItem.Active && !(string.IsNullOrEmpty(scrItem.Expr)))
                        {
                           
                            // Each active item becomes one If block. For example, Expr "A > 0"
                            // with ChkType 0 and Msg say "hi" produces the text If A > 0 Then /
                            // Call ErrorMessage("say ""hi""","") / End If, with quotes doubled for
                            // VB. Any ChkType other than 0 calls WarnMessage instead.
                            myCheckScr = myCheckScr + string.Format("If {0} Then \r\n Call {1}(\"{2}\",\"{3}\") \r\n End If", scrItem.Expr, (scrItem.ChkType == 0) ? "ErrorMessage" : "WarnMessage", (scrItem.Msg ?? string.Empty).Replace("\"", "\"\""), "");
                            myCheckScr = myCheckScr + "\r\n";
                        }
                    }//EMD FOR глобальных

                    if (!string.IsNullOrEmpty(myCheckScr))
                    {
                        try
                        {
                            // The generated checks run in a separate executor whose only object is
                            // Env, the checkField environment. No sub name is given, and the
                            // standard objects are not registered.
                            VBScriptExecutor prScriptExecu = new VBScriptExecutor();
                            prScriptExecu.AddObject("Env", _fldFieC);
                            prScriptExecu.RunSub(myCheckScr, null, ZApplication.AllowScriptDebug);
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                    }
                }
                // Field-level check scripts run after the global checks, still with isScriptAllow
                // off.
                _fldFieC.RunFldScript();
          
            }
            finally
            {
                this.isScriptAllow = backIsScriptAllow;
            }
            // The required-field scan runs after isScriptAllow is restored and appends to the same
            // error list the scripts filled.
            this.CheckDocForRequiredProperty(Doc.Class.Properties, "MAIN");
            return result;
        }

        /// <summary>
        /// Execute IMPORT method in document script
        /// </summary>
        public override bool Import()
        {
            // This goes through RunFunction, so IMPORT runs only if it is listed and
            // auto-calculation is on. Otherwise false is returned.
            return RunFunction("IMPORT");
        }

        /// <summary>
        /// Execute EXPORT method in document script
        /// </summary>
        public override bool Export()
        {
            // Same conditions as Import, applied to the EXPORT sub.
            return RunFunction("EXPORT");
        }

        /// <summary>
        /// This walks the class properties recursively. A property with a non-empty PropertyTable
        /// is treated as a table and scanned under its own name, while leaf properties are checked
        /// for a null value.
        /// </summary>
        private void CheckDocForRequiredProperty(PropertyInfo[] pInfoList,string tableName)
        {
      
            foreach (PropertyInfo pInfo in pInfoList)
            {
                if ((pInfo.PropertyTable == null) || (pInfo.PropertyTable.Length == 0))
                {
                    // Only an explicit Required of true is enforced. Null or false is skipped.
                    if (pInfo.Required.HasValue)
                    {
                        if (pInfo.Required.Value)
                        {
                            if (tableName == "MAIN")
                            {
                                if (Doc.GetValue(pInfo) == null)
                                {
                                    // Main-section errors carry row 0. Table errors carry the
                                    // zero-based row index j, one entry per empty row.
                                    _ErrorFormatted.Add(new ErorrInfo(pInfo.Name, "Поле являеться обов'язковим для заповнення", 0));
                                }
                            }
                            else
                            {
                                MELVILIA.Document.Data.IDocumentTable table = Doc.GetTable(tableName);
                                for (int j = 0; j < table.GetRowCount(); j++)
                                {
                                    if (table.GetRow(j).GetValue(pInfo) == null)
                                    {
                                        _ErrorFormatted.Add(new ErorrInfo(pInfo.Name, "Поле являеться обов'язковим для заповнення", j));
                                    }
                                }
                            }
                        }
                    }

                }
                else
                {
                    CheckDocForRequiredProperty(pInfo.PropertyTable,pInfo.Name);
                }
            }
            
        }

        /// <summary>
        /// Global var list for script engine
        /// </summary>
        public override System.Collections.Hashtable GlobalVarList
        {
            set 
            {
                if (prZDoc != null)
                {
                    // The values live on the shared ZDocument wrapper, which InitEngine never
                    // replaces. They survive Doc reassignment and executor rebuilds.
                    prZDoc.PrGblVal = value;
                }
            }
            get
            {
                if (prZDoc != null)
                {
                    return prZDoc.PrGblVal;
                }
                return null;
            }
        }

        public override ZDocument ZDocumentObj
        {
            get
            {
                // This returns the same wrapper instance that AddObjectsToScript exposes to
                // scripts as Doc.
                return this.prZDoc;
            }
        }

        ///<summary>
        ///Перечень сообщений об ошибках
        ///</summary>
        public override List<ErorrInfo> ErrorFormatted
        {
            // These are the same list objects handed to prZDoc in InitEngine. Check clears them at
            // its start.
            get { return _ErrorFormatted; }
        }

        /// <summary>
        ///Перечень сообщений о возникших предупреждениях
        ///</summary>
        public override List<ErorrInfo> WarningFormatted
        {
            get { return _WarningFormatted; }
        }

        ///<summary>
        /// Перечень информационных сообщений
        ///</summary>
        public override List<ErorrInfo> InfoFormatted
        {
            get { return _InfoFormatted; }
        }
        #endregion

        /* Вспомогательные методы */
        public bool IsRunLock()
        {
            // This reads the current executor. After a Doc reassignment it reports the new
            // executor's lock, not one set on the previous executor.
            return prScriptExecutor.IsRunLock();
        }

        public void SetRunLock(bool value)
        {
            // A lock set here lasts only until the next InitEngine, which happens on any Doc
            // assignment or object-array RunFunction call. AfterPropertyChange stops before its
            // recalculation steps while the executor reports a lock.
            prScriptExecutor.SetRunLock(value);
        }

    }    
}
