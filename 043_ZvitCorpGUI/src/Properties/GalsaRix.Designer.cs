namespace ZvitCorpGUI.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GalsaRix {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GalsaRix() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZvitCorpGUI.Properties.GalsaRix", typeof(GalsaRix).Assembly);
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
        
        internal static string AllParts {
            get {
                return ResourceManager.GetString("AllParts", resourceCulture);
            }
        }
        
        internal static string SelectMoreRows {
            get {
                return ResourceManager.GetString("SelectMoreRows", resourceCulture);
            }
        }
        
        internal static string DelQuery {
            get {
                return ResourceManager.GetString("DelQuery", resourceCulture);
            }
        }
        
        internal static string DocStt1 {
            get {
                return ResourceManager.GetString("DocStt1", resourceCulture);
            }
        }
        
        internal static string DocStt2 {
            get {
                return ResourceManager.GetString("DocStt2", resourceCulture);
            }
        }
        
        internal static string DocStt3 {
            get {
                return ResourceManager.GetString("DocStt3", resourceCulture);
            }
        }
        
        internal static string DocStt4 {
            get {
                return ResourceManager.GetString("DocStt4", resourceCulture);
            }
        }
        
        internal static string DocStt5 {
            get {
                return ResourceManager.GetString("DocStt5", resourceCulture);
            }
        }
        
        internal static string DocStt6 {
            get {
                return ResourceManager.GetString("DocStt6", resourceCulture);
            }
        }
        
        internal static string FinalDelQuery {
            get {
                return ResourceManager.GetString("FinalDelQuery", resourceCulture);
            }
        }
        
        internal static string Kvt1 {
            get {
                return ResourceManager.GetString("Kvt1", resourceCulture);
            }
        }
        
        internal static string Kvt2 {
            get {
                return ResourceManager.GetString("Kvt2", resourceCulture);
            }
        }
        
        internal static string Kvt3 {
            get {
                return ResourceManager.GetString("Kvt3", resourceCulture);
            }
        }
        
        internal static string LoadDocStr {
            get {
                return ResourceManager.GetString("LoadDocStr", resourceCulture);
            }
        }
        
        internal static string NeedSignAll {
            get {
                return ResourceManager.GetString("NeedSignAll", resourceCulture);
            }
        }
        
        internal static string NeedSignBuh {
            get {
                return ResourceManager.GetString("NeedSignBuh", resourceCulture);
            }
        }
        
        internal static string NeedSignDir {
            get {
                return ResourceManager.GetString("NeedSignDir", resourceCulture);
            }
        }
        
        internal static string NeedSignStamp {
            get {
                return ResourceManager.GetString("NeedSignStamp", resourceCulture);
            }
        }
        
        internal static string NoCLSZvit {
            get {
                return ResourceManager.GetString("NoCLSZvit", resourceCulture);
            }
        }
        
        internal static string NotCreatedStt {
            get {
                return ResourceManager.GetString("NotCreatedStt", resourceCulture);
            }
        }
        
        internal static string PrepStt {
            get {
                return ResourceManager.GetString("PrepStt", resourceCulture);
            }
        }
        
        internal static string ProcStt {
            get {
                return ResourceManager.GetString("ProcStt", resourceCulture);
            }
        }
        
        internal static string SentStt {
            get {
                return ResourceManager.GetString("SentStt", resourceCulture);
            }
        }
        
        internal static string SignBuh {
            get {
                return ResourceManager.GetString("SignBuh", resourceCulture);
            }
        }
        
        internal static string SignDir {
            get {
                return ResourceManager.GetString("SignDir", resourceCulture);
            }
        }
        
        internal static string SignEmp {
            get {
                return ResourceManager.GetString("SignEmp", resourceCulture);
            }
        }
        
        internal static string SignStamp {
            get {
                return ResourceManager.GetString("SignStamp", resourceCulture);
            }
        }
        
        internal static string SignStt {
            get {
                return ResourceManager.GetString("SignStt", resourceCulture);
            }
        }
        
        internal static string TabCaption {
            get {
                return ResourceManager.GetString("TabCaption", resourceCulture);
            }
        }
        
        internal static string WaitExportDoc {
            get {
                return ResourceManager.GetString("WaitExportDoc", resourceCulture);
            }
        }
    }
}
