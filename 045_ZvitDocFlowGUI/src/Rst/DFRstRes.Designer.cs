namespace ZvitDocFlowGUI.Rst {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DFRstRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DFRstRes() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, использованного этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZvitDocFlowGUI.Rst.DFRstRes", typeof(DFRstRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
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
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;Всі&apos;.
        /// </summary>
        internal static string CptAll {
            get {
                return ResourceManager.GetString("CptAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;В архів&apos;.
        /// </summary>
        internal static string CptArchive {
            get {
                return ResourceManager.GetString("CptArchive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;Документ&apos;.
        /// </summary>
        internal static string CptDoc {
            get {
                return ResourceManager.GetString("CptDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;Вхідні&apos;.
        /// </summary>
        internal static string CptIncomin {
            get {
                return ResourceManager.GetString("CptIncomin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;Відправник&apos;.
        /// </summary>
        internal static string CptIPN {
            get {
                return ResourceManager.GetString("CptIPN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;Вихідні&apos;.
        /// </summary>
        internal static string CptOutgiong {
            get {
                return ResourceManager.GetString("CptOutgiong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;Отримувач&apos;.
        /// </summary>
        internal static string CptPartner {
            get {
                return ResourceManager.GetString("CptPartner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;
        ///&apos;.
        /// </summary>
        internal static string CptPeriod {
            get {
                return ResourceManager.GetString("CptPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;Маршрут&apos;.
        /// </summary>
        internal static string CptRoute {
            get {
                return ResourceManager.GetString("CptRoute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;Корзина&apos;.
        /// </summary>
        internal static string CtpTrash {
            get {
                return ResourceManager.GetString("CtpTrash", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;Вхідні&apos;.
        /// </summary>
        internal static string Incomings {
            get {
                return ResourceManager.GetString("Incomings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;Моніторинг РСТ&apos;.
        /// </summary>
        internal static string MonCaption {
            get {
                return ResourceManager.GetString("MonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;Вихідні&apos;.
        /// </summary>
        internal static string Outgoings {
            get {
                return ResourceManager.GetString("Outgoings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;РСТ - Параметри&apos;.
        /// </summary>
        internal static string ParamsCaption {
            get {
                return ResourceManager.GetString("ParamsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;РСТ&apos;.
        /// </summary>
        internal static string RstCaption {
            get {
                return ResourceManager.GetString("RstCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &apos;РСТ - Параметри&apos;.
        /// </summary>
        internal static string RstNewCaption {
            get {
                return ResourceManager.GetString("RstNewCaption", resourceCulture);
            }
        }
    }
}
