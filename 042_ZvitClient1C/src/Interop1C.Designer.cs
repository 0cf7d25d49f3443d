namespace ZvitClient1C {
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
    internal class Interop1C {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Interop1C() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZvitClient1C.Interop1C", typeof(Interop1C).Assembly);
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
        ///   Ищет локализованную строку, похожую на Завантаження закінчено....
        /// </summary>
        internal static string LoadFinished {
            get {
                return ResourceManager.GetString("LoadFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Відправка {0} документів....
        /// </summary>
        internal static string MsgSendCount {
            get {
                return ResourceManager.GetString("MsgSendCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Немає підключення до 1С. Запустіть 1С, додайте у обробку нову карточку і спробуйте знову..
        /// </summary>
        internal static string No1CConnection {
            get {
                return ResourceManager.GetString("No1CConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Немає підключення до 1С. Запустіть 1С і спробуйте знову..
        /// </summary>
        internal static string No1CConnectionMed {
            get {
                return ResourceManager.GetString("No1CConnectionMed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Відсутнє віддалене підключення.
        /// </summary>
        internal static string NoRemoteConnection {
            get {
                return ResourceManager.GetString("NoRemoteConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Очікуємо повідомлення з даними щодо карточок підприємств....
        /// </summary>
        internal static string WaitLoadFirmCard {
            get {
                return ResourceManager.GetString("WaitLoadFirmCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Очікуємо повідомлення з даними щодо документів....
        /// </summary>
        internal static string WaitLoadRep {
            get {
                return ResourceManager.GetString("WaitLoadRep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Очікуємо відправки документів....
        /// </summary>
        internal static string WaitSendRep {
            get {
                return ResourceManager.GetString("WaitSendRep", resourceCulture);
            }
        }
    }
}
