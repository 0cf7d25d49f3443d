namespace EvreTix.Spr {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SprRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SprRes() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvreTix.Spr.SprRes", typeof(SprRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Замените свойство CurrentUICulture текущего потока для всех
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
        ///   Ищет локализованную строку, похожую на Додавання документу пов&apos;язаної особи.
        /// </summary>
        internal static string AddOtherPersonDoc {
            get {
                return ResourceManager.GetString("AddOtherPersonDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Додавання партнера.
        /// </summary>
        internal static string AddPartner {
            get {
                return ResourceManager.GetString("AddPartner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Додати партнера-(-іа) в групу.
        /// </summary>
        internal static string AddPartnerGrp {
            get {
                return ResourceManager.GetString("AddPartnerGrp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Додавання документу фізичної особи.
        /// </summary>
        internal static string AddPersonDoc {
            get {
                return ResourceManager.GetString("AddPersonDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на  Список фізичних осіб очищено .
        /// </summary>
        internal static string ClearPersons {
            get {
                return ResourceManager.GetString("ClearPersons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Видалення документу пов&apos;язаної особи.
        /// </summary>
        internal static string DelOtherPersonDoc {
            get {
                return ResourceManager.GetString("DelOtherPersonDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Видалення партнера .
        /// </summary>
        internal static string DelPartner {
            get {
                return ResourceManager.GetString("DelPartner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Видалити партнера-(-iв) із групи.
        /// </summary>
        internal static string DelPartnerGrp {
            get {
                return ResourceManager.GetString("DelPartnerGrp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Видалення документу фізичної особи.
        /// </summary>
        internal static string DelPersonDoc {
            get {
                return ResourceManager.GetString("DelPersonDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Видалення з розгляду фізичних осіб n.
        /// </summary>
        internal static string DelPersonsForZP {
            get {
                return ResourceManager.GetString("DelPersonsForZP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 
        ///.
        /// </summary>
        internal static string DOT {
            get {
                return ResourceManager.GetString("DOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Редагування документу пов&apos;язаної особи.
        /// </summary>
        internal static string EditOtherPersonDoc {
            get {
                return ResourceManager.GetString("EditOtherPersonDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Редагування партнера .
        /// </summary>
        internal static string EditPartner {
            get {
                return ResourceManager.GetString("EditPartner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Редагувати партнера-(-а) в групі.
        /// </summary>
        internal static string EditPartnerGrp {
            get {
                return ResourceManager.GetString("EditPartnerGrp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Редагування документу фізичної особи.
        /// </summary>
        internal static string EditPersonDoc {
            get {
                return ResourceManager.GetString("EditPersonDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Помилка перевірки наявності сертифікативних умов для участі партнера у документообігу:.
        /// </summary>
        internal static string ErrCertServConnect {
            get {
                return ResourceManager.GetString("ErrCertServConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Помилка СЕВ.ЄЗ:.
        /// </summary>
        internal static string ErrSDOConnection {
            get {
                return ResourceManager.GetString("ErrSDOConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Інформація про партнера .
        /// </summary>
        internal static string LblPartner {
            get {
                return ResourceManager.GetString("LblPartner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Інформація про партнера {0}.
        /// </summary>
        internal static string LblPartner2 {
            get {
                return ResourceManager.GetString("LblPartner2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Партнер {0} &quot;{1}&quot; може бути користувачем Єдиного державного вебпорталу електронних послуг (надалі - ЄДПЕП) на території України.
        /// </summary>
        internal static string LblSetDFAllowed {
            get {
                return ResourceManager.GetString("LblSetDFAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Партнер-нерезидент повинен враховуватись у складі відповідних типів учасників ЄДПЕП у разі відповідності заявленого функціоналу програмного забезпечення вимогам пунктів 3 – 5 частини шостої статті 64 Податкового кодексу України..
        /// </summary>
        internal static string LblSetDFDenied {
            get {
                return ResourceManager.GetString("LblSetDFDenied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Партнер-нерезидент {0} &quot;{1}&quot; повинен враховуватись у складі відповідних типів учасників ЄДПЕП у разі відповідності заявленого функціоналу програмного забезпечення вимогам пунктів 3 – 5 частини шостої статті 64 Податкового кодексу України..
        /// </summary>
        internal static string PartnDFCheckFailed {
            get {
                return ResourceManager.GetString("PartnDFCheckFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В системі існує партнер з таким реєстраційним номером..
        /// </summary>
        internal static string RepcodeNumExists {
            get {
                return ResourceManager.GetString("RepcodeNumExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запит на партнера до СЕВ.ЄЗ успішно виконано.
        /// </summary>
        internal static string ResSDOQueryOK {
            get {
                return ResourceManager.GetString("ResSDOQueryOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оберіть файл....
        /// </summary>
        internal static string SelectFile {
            get {
                return ResourceManager.GetString("SelectFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Партнер-резидент може бути користувачем ЄДПЕП.
        /// </summary>
        internal static string SetPartnerDFAllowed {
            get {
                return ResourceManager.GetString("SetPartnerDFAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Партнер-резидент може враховуватись у складі відповідних типів учасників ЄДПЕП у разі відповідності заявленого функціоналу програмного забезпечення вимогам пунктів 3 – 5 частини шостої статті 64 Податкового кодексу України..
        /// </summary>
        internal static string SetPartnerDFDenied {
            get {
                return ResourceManager.GetString("SetPartnerDFDenied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Власники істотної участі.
        /// </summary>
        internal static string Shareholders {
            get {
                return ResourceManager.GetString("Shareholders", resourceCulture);
            }
        }
    }
}
