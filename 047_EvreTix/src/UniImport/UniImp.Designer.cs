namespace EvreTix.UniImport {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen,
    // либо перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UniImp {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UniImp() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvreTix.UniImport.UniImp", typeof(UniImp).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddLoadFileStruct {
            get {
                return ResourceManager.GetString("AddLoadFileStruct", resourceCulture);
            }
        }
        
        internal static string AddPK {
            get {
                return ResourceManager.GetString("AddPK", resourceCulture);
            }
        }
        
        internal static string CheckResult {
            get {
                return ResourceManager.GetString("CheckResult", resourceCulture);
            }
        }
        
        internal static string DBFFilter {
            get {
                return ResourceManager.GetString("DBFFilter", resourceCulture);
            }
        }
        
        internal static string DelTemplate {
            get {
                return ResourceManager.GetString("DelTemplate", resourceCulture);
            }
        }
        
        internal static string EmptyFormCode {
            get {
                return ResourceManager.GetString("EmptyFormCode", resourceCulture);
            }
        }
        
        internal static string EnterFileName {
            get {
                return ResourceManager.GetString("EnterFileName", resourceCulture);
            }
        }
        
        internal static string EnterTemplate {
            get {
                return ResourceManager.GetString("EnterTemplate", resourceCulture);
            }
        }
        
        internal static string ErrorFormatDBF {
            get {
                return ResourceManager.GetString("ErrorFormatDBF", resourceCulture);
            }
        }
        
        internal static string ExcelFilter {
            get {
                return ResourceManager.GetString("ExcelFilter", resourceCulture);
            }
        }
        
        internal static string Field {
            get {
                return ResourceManager.GetString("Field", resourceCulture);
            }
        }
        
        internal static string FieldDoc {
            get {
                return ResourceManager.GetString("FieldDoc", resourceCulture);
            }
        }
        
        internal static string FieldDocCaption {
            get {
                return ResourceManager.GetString("FieldDocCaption", resourceCulture);
            }
        }
        
        internal static string FieldDocType {
            get {
                return ResourceManager.GetString("FieldDocType", resourceCulture);
            }
        }
        
        internal static string FieldImp {
            get {
                return ResourceManager.GetString("FieldImp", resourceCulture);
            }
        }
        
        internal static string FieldImpType {
            get {
                return ResourceManager.GetString("FieldImpType", resourceCulture);
            }
        }
        
        internal static string FieldName {
            get {
                return ResourceManager.GetString("FieldName", resourceCulture);
            }
        }
        
        internal static string FieldType {
            get {
                return ResourceManager.GetString("FieldType", resourceCulture);
            }
        }
        
        internal static string FileNM {
            get {
                return ResourceManager.GetString("FileNM", resourceCulture);
            }
        }
        
        internal static string FillEDRPOU {
            get {
                return ResourceManager.GetString("FillEDRPOU", resourceCulture);
            }
        }
        
        internal static string FillPERDATE {
            get {
                return ResourceManager.GetString("FillPERDATE", resourceCulture);
            }
        }
        
        internal static string FillPERTYPE {
            get {
                return ResourceManager.GetString("FillPERTYPE", resourceCulture);
            }
        }
        
        internal static string ImpError {
            get {
                return ResourceManager.GetString("ImpError", resourceCulture);
            }
        }
        
        internal static string ImpMsg {
            get {
                return ResourceManager.GetString("ImpMsg", resourceCulture);
            }
        }
        
        internal static string ImpOk {
            get {
                return ResourceManager.GetString("ImpOk", resourceCulture);
            }
        }
        
        internal static string ImpPrtcl {
            get {
                return ResourceManager.GetString("ImpPrtcl", resourceCulture);
            }
        }
        
        internal static string IncorrectFields {
            get {
                return ResourceManager.GetString("IncorrectFields", resourceCulture);
            }
        }
        
        internal static string IncorrectTemplate {
            get {
                return ResourceManager.GetString("IncorrectTemplate", resourceCulture);
            }
        }
        
        internal static string lblDocDateText {
            get {
                return ResourceManager.GetString("lblDocDateText", resourceCulture);
            }
        }
        
        internal static string lblPerDateText {
            get {
                return ResourceManager.GetString("lblPerDateText", resourceCulture);
            }
        }
        
        internal static string LoadFileStruct {
            get {
                return ResourceManager.GetString("LoadFileStruct", resourceCulture);
            }
        }
        
        internal static string MainTableName {
            get {
                return ResourceManager.GetString("MainTableName", resourceCulture);
            }
        }
        
        internal static string NoEdrpou {
            get {
                return ResourceManager.GetString("NoEdrpou", resourceCulture);
            }
        }
        
        internal static string NoExistsTmplDoc {
            get {
                return ResourceManager.GetString("NoExistsTmplDoc", resourceCulture);
            }
        }
        
        internal static string NoFileExists {
            get {
                return ResourceManager.GetString("NoFileExists", resourceCulture);
            }
        }
        
        internal static string NoFileFree {
            get {
                return ResourceManager.GetString("NoFileFree", resourceCulture);
            }
        }
        
        internal static string NoPerDate {
            get {
                return ResourceManager.GetString("NoPerDate", resourceCulture);
            }
        }
        
        internal static string NoPerType {
            get {
                return ResourceManager.GetString("NoPerType", resourceCulture);
            }
        }
        
        internal static string NoPK {
            get {
                return ResourceManager.GetString("NoPK", resourceCulture);
            }
        }
        
        internal static string NoTmplImpTbl {
            get {
                return ResourceManager.GetString("NoTmplImpTbl", resourceCulture);
            }
        }
        
        internal static string OldExcelImport {
            get {
                return ResourceManager.GetString("OldExcelImport", resourceCulture);
            }
        }
        
        internal static string SelFormCodeToImp {
            get {
                return ResourceManager.GetString("SelFormCodeToImp", resourceCulture);
            }
        }
        
        internal static string TabTableName {
            get {
                return ResourceManager.GetString("TabTableName", resourceCulture);
            }
        }
        
        internal static string TplExpSuccess {
            get {
                return ResourceManager.GetString("TplExpSuccess", resourceCulture);
            }
        }
        
        internal static string TplExptFileOpenError {
            get {
                return ResourceManager.GetString("TplExptFileOpenError", resourceCulture);
            }
        }
        
        internal static string TplImpDoneStatus {
            get {
                return ResourceManager.GetString("TplImpDoneStatus", resourceCulture);
            }
        }
        
        internal static string TplImpSuccess {
            get {
                return ResourceManager.GetString("TplImpSuccess", resourceCulture);
            }
        }
        
        internal static string TplVersionsMissmatch {
            get {
                return ResourceManager.GetString("TplVersionsMissmatch", resourceCulture);
            }
        }
        
        internal static string WaitingImport {
            get {
                return ResourceManager.GetString("WaitingImport", resourceCulture);
            }
        }
    }
}
