namespace EvreTix.Mail {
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
    internal class MailRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MailRes() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvreTix.Mail.MailRes", typeof(MailRes).Assembly);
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
        ///   Ищет локализованную строку, похожую на У вас отсутствует сертификат шифрования.
        ///Обратитесь к администратору.
        /// </summary>
        internal static string ErrAdmRegEncipherCertAbsent {
            get {
                return ResourceManager.GetString("ErrAdmRegEncipherCertAbsent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {0} документ(а) доставлен(ы) на сервер {1}.
        ///Новый статус: {2}.
        /// </summary>
        internal static string MPDelivered {
            get {
                return ResourceManager.GetString("MPDelivered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Документ &quot;{0}&quot;.
        ///Внутренний код {1}.
        ///Отчетный период: {2}.
        ///Тип операции: {3}.
        ///Файл сообщения: {4}.
        ///Код операции: {5}.
        ///ID сообщения: {6}.
        ///ЕГРПОУ Получателя: {7}.
        ///Результат операции: {8}.
        /// </summary>
        internal static string MPDoc {
            get {
                return ResourceManager.GetString("MPDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на На документы полномочий получен ответ:
        ///Код: {0}
        ///Описание: {1}.
        /// </summary>
        internal static string MPEDR {
            get {
                return ResourceManager.GetString("MPEDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на На документы по лицензированию получен ответ:
        ///Код: {0}
        ///Описание: {1}.
        /// </summary>
        internal static string MPMod {
            get {
                return ResourceManager.GetString("MPMod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на На запрос получен ответ:
        ///Код: {0}.
        /// </summary>
        internal static string MPNum {
            get {
                return ResourceManager.GetString("MPNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на На запрос получен ответ:
        ///Проверить правильность заполнения документа.
        /// </summary>
        internal static string NOSDOConn {
            get {
                return ResourceManager.GetString("NOSDOConn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ожидание получения....
        /// </summary>
        internal static string WaitReceive {
            get {
                return ResourceManager.GetString("WaitReceive", resourceCulture);
            }
        }
    }
}
