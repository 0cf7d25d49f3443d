namespace EvreTix.Adm {
    /// <summary>
    ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LicInfo {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LicInfo() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvreTix.Adm.LicInfo", typeof(LicInfo).Assembly);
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
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить код выполнения?.
        /// </summary>
        internal static string CodeSaved {
            get {
                return ResourceManager.GetString("CodeSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Demo mode.
        /// </summary>
        internal static string DemoMode {
            get {
                return ResourceManager.GetString("DemoMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Защита не повреждена.
        /// </summary>
        internal static string KeyStateOK {
            get {
                return ResourceManager.GetString("KeyStateOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обнаружены признаки нелегального использования системы! Защита повреждена!.
        /// </summary>
        internal static string KeyStateWrong {
            get {
                return ResourceManager.GetString("KeyStateWrong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Закрыть все окна?.
        /// </summary>
        internal static string LickCloseAllTabls {
            get {
                return ResourceManager.GetString("LickCloseAllTabls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новая информация о лицензии не сохранена! 
        ///Для использования новой информации необходимо перезапустить систему.
        ///Перезапустить систему?.
        /// </summary>
        internal static string LicNoSave {
            get {
                return ResourceManager.GetString("LicNoSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данные о лицензии повреждены. 
        ///Продолжение не гарантируется.
        ///Дополнительную информацию можно получить в службе поддержки.
        /// </summary>
        internal static string LicNotOk {
            get {
                return ResourceManager.GetString("LicNotOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данные о лицензии в порядке. 
        ///Продолжение возможно.
        ///.
        /// </summary>
        internal static string LicOk {
            get {
                return ResourceManager.GetString("LicOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Лицензия сохранена! 
        ///Для использования новой информации необходимо перезапустить систему.
        ///Перезапустить систему?.
        /// </summary>
        internal static string LicSaved {
            get {
                return ResourceManager.GetString("LicSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внимание!
        ///Перед вводом нового кода выполнения необходимо закрыть все окна(таблицы).
        ///Это можно сделать командой:
        ///Окно-&gt;Закрыть все окна.
        ///В настоящее время открыто {0} таблиц(ы).
        ///Закрыть?.
        /// </summary>
        internal static string WangChangeLic {
            get {
                return ResourceManager.GetString("WangChangeLic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Рабочий режим.
        /// </summary>
        internal static string WorkMode {
            get {
                return ResourceManager.GetString("WorkMode", resourceCulture);
            }
        }
    }
}
