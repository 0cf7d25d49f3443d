namespace PayPublishedObjects.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан при помощи StronglyTypedResourceBuilder
    // класс с помощью таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourcesPablObj {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourcesPablObj() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PayPublishedObjects.Properties.ResourcesPablObj", typeof(ResourcesPablObj).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   поисков ресурсов с помощью этого класса ресурса со строгой типизацией.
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
        ///   Ищет локализованную строку, похожую на Параметры инициализации.
        /// </summary>
        internal static string CaptionInitParams {
            get {
                return ResourceManager.GetString("CaptionInitParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Во время почасового планирования произошли ошибки.
        /// </summary>
        internal static string ErrorBuidPlanTime {
            get {
                return ResourceManager.GetString("ErrorBuidPlanTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Во время почасового планирования произошли ошибки, обратитесь к разработчику.
        /// </summary>
        internal static string ErrorBuidPlanTime1 {
            get {
                return ResourceManager.GetString("ErrorBuidPlanTime1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка при построения календаря.
        /// </summary>
        internal static string ErrorBuildCalendar {
            get {
                return ResourceManager.GetString("ErrorBuildCalendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка при построении таблицы по графику!.
        /// </summary>
        internal static string ErrorBuildVirtualBoard {
            get {
                return ResourceManager.GetString("ErrorBuildVirtualBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка расчета.
        /// </summary>
        internal static string ErrorCalc {
            get {
                return ResourceManager.GetString("ErrorCalc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка при расчете Дней.
        /// </summary>
        internal static string ErrorCalcCountDay {
            get {
                return ResourceManager.GetString("ErrorCalcCountDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка при расчете по фонду рабочего времени и среднечасовой зарплаты.
        /// </summary>
        internal static string ErrorCalcFund {
            get {
                return ResourceManager.GetString("ErrorCalcFund", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка расчет з/платы по разологиям.
        /// </summary>
        internal static string ErrorCalcVo {
            get {
                return ResourceManager.GetString("ErrorCalcVo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка инициализации входных параметров.
        /// </summary>
        internal static string ErrorInitParams {
            get {
                return ResourceManager.GetString("ErrorInitParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка сохранения результатов.
        /// </summary>
        internal static string ErrorSaveVo {
            get {
                return ResourceManager.GetString("ErrorSaveVo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка при сохранении результатов расчета по разологиям.
        /// </summary>
        internal static string ErrorSaveVoPrm {
            get {
                return ResourceManager.GetString("ErrorSaveVoPrm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка при построении графика сменности .
        /// </summary>
        internal static string ErrorShortenGraphic {
            get {
                return ResourceManager.GetString("ErrorShortenGraphic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка при загузке справочников .
        /// </summary>
        internal static string ErrorSprData {
            get {
                return ResourceManager.GetString("ErrorSprData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Годовой период.
        /// </summary>
        internal static string PeriodNameY {
            get {
                return ResourceManager.GetString("PeriodNameY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Планирование.
        /// </summary>
        internal static string PlanTimeCaption {
            get {
                return ResourceManager.GetString("PlanTimeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {Швидкий план} Записи существуют в графике для дня {0}. Необходимо удалить фактическое распределение для данного сотрудника..
        /// </summary>
        internal static string PlanTimeHBEmpty {
            get {
                return ResourceManager.GetString("PlanTimeHBEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {Швидкий план} Записи существуют в графике для дня {0}. Необходимо удалить до расчета табеля..
        /// </summary>
        internal static string PlanTimeHBEmpty1 {
            get {
                return ResourceManager.GetString("PlanTimeHBEmpty1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на { Быстрый график } Записи существуют в графике дня №{0}. Необходимо удалить график на этот день..
        /// </summary>
        internal static string PlanTimeHBEmpty2 {
            get {
                return ResourceManager.GetString("PlanTimeHBEmpty2", resourceCulture);
            }
        }
    }
}
