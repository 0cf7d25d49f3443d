namespace MELVILIA.Document {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан средством StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PeriodsResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PeriodsResource() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, используемого этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MELVILIA.Document.PeriodsResource", typeof(PeriodsResource).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string PeriodName9M {
            get {
                return ResourceManager.GetString("PeriodName9M", resourceCulture);
            }
        }
        
        public static string PeriodName9MSH {
            get {
                return ResourceManager.GetString("PeriodName9MSH", resourceCulture);
            }
        }
        
        public static string PeriodNameAll {
            get {
                return ResourceManager.GetString("PeriodNameAll", resourceCulture);
            }
        }

        public static string PeriodNameAllSH {
            get {
                return ResourceManager.GetString("PeriodNameAllSH", resourceCulture);
            }
        }
        
        public static string PeriodNameH1 {
            get {
                return ResourceManager.GetString("PeriodNameH1", resourceCulture);
            }
        }
        
        public static string PeriodNameH1SH {
            get {
                return ResourceManager.GetString("PeriodNameH1SH", resourceCulture);
            }
        }
        
        public static string PeriodNameH2 {
            get {
                return ResourceManager.GetString("PeriodNameH2", resourceCulture);
            }
        }
        
        public static string PeriodNameH2SH {
            get {
                return ResourceManager.GetString("PeriodNameH2SH", resourceCulture);
            }
        }
        
        public static string PeriodNameM1 {
            get {
                return ResourceManager.GetString("PeriodNameM1", resourceCulture);
            }
        }
        
        public static string PeriodNameM10 {
            get {
                return ResourceManager.GetString("PeriodNameM10", resourceCulture);
            }
        }
        
        public static string PeriodNameM10SH {
            get {
                return ResourceManager.GetString("PeriodNameM10SH", resourceCulture);
            }
        }
        
        public static string PeriodNameM11 {
            get {
                return ResourceManager.GetString("PeriodNameM11", resourceCulture);
            }
        }
        
        public static string PeriodNameM11SH {
            get {
                return ResourceManager.GetString("PeriodNameM11SH", resourceCulture);
            }
        }
        
        public static string PeriodNameM12 {
            get {
                return ResourceManager.GetString("PeriodNameM12", resourceCulture);
            }
        }
        
        public static string PeriodNameM12SH {
            get {
                return ResourceManager.GetString("PeriodNameM12SH", resourceCulture);
            }
        }
        
        public static string PeriodNameM1SH {
            get {
                return ResourceManager.GetString("PeriodNameM1SH", resourceCulture);
            }
        }
        
        public static string PeriodNameM2 {
            get {
                return ResourceManager.GetString("PeriodNameM2", resourceCulture);
            }
        }
        
        public static string PeriodNameM2SH {
            get {
                return ResourceManager.GetString("PeriodNameM2SH", resourceCulture);
            }
        }
        
        public static string PeriodNameM3 {
            get {
                return ResourceManager.GetString("PeriodNameM3", resourceCulture);
            }
        }
        
        public static string PeriodNameM3SH {
            get {
                return ResourceManager.GetString("PeriodNameM3SH", resourceCulture);
            }
        }
        
        public static string PeriodNameM4 {
            get {
                return ResourceManager.GetString("PeriodNameM4", resourceCulture);
            }
        }
        
        public static string PeriodNameM4SH {
            get {
                return ResourceManager.GetString("PeriodNameM4SH", resourceCulture);
            }
        }
        
        public static string PeriodNameM5 {
            get {
                return ResourceManager.GetString("PeriodNameM5", resourceCulture);
            }
        }
        
        public static string PeriodNameM5SH {
            get {
                return ResourceManager.GetString("PeriodNameM5SH", resourceCulture);
            }
        }
        
        public static string PeriodNameM6 {
            get {
                return ResourceManager.GetString("PeriodNameM6", resourceCulture);
            }
        }
        
        public static string PeriodNameM6SH {
            get {
                return ResourceManager.GetString("PeriodNameM6SH", resourceCulture);
            }
        }
        
        public static string PeriodNameM7 {
            get {
                return ResourceManager.GetString("PeriodNameM7", resourceCulture);
            }
        }
        
        public static string PeriodNameM7SH {
            get {
                return ResourceManager.GetString("PeriodNameM7SH", resourceCulture);
            }
        }
        
        public static string PeriodNameM8 {
            get {
                return ResourceManager.GetString("PeriodNameM8", resourceCulture);
            }
        }
        
        public static string PeriodNameM8SH {
            get {
                return ResourceManager.GetString("PeriodNameM8SH", resourceCulture);
            }
        }
        
        public static string PeriodNameM9 {
            get {
                return ResourceManager.GetString("PeriodNameM9", resourceCulture);
            }
        }
        
        public static string PeriodNameM9SH {
            get {
                return ResourceManager.GetString("PeriodNameM9SH", resourceCulture);
            }
        }
        
        public static string PeriodNameQ {
            get {
                return ResourceManager.GetString("PeriodNameQ", resourceCulture);
            }
        }
        
        public static string PeriodNameQ1 {
            get {
                return ResourceManager.GetString("PeriodNameQ1", resourceCulture);
            }
        }
        
        public static string PeriodNameQ1SH {
            get {
                return ResourceManager.GetString("PeriodNameQ1SH", resourceCulture);
            }
        }
        
        public static string PeriodNameQ2 {
            get {
                return ResourceManager.GetString("PeriodNameQ2", resourceCulture);
            }
        }
        
        public static string PeriodNameQ2SH {
            get {
                return ResourceManager.GetString("PeriodNameQ2SH", resourceCulture);
            }
        }
        
        public static string PeriodNameQ3 {
            get {
                return ResourceManager.GetString("PeriodNameQ3", resourceCulture);
            }
        }
        
        public static string PeriodNameQ3SH {
            get {
                return ResourceManager.GetString("PeriodNameQ3SH", resourceCulture);
            }
        }
        
        public static string PeriodNameQ4 {
            get {
                return ResourceManager.GetString("PeriodNameQ4", resourceCulture);
            }
        }
        
        public static string PeriodNameQ4SH {
            get {
                return ResourceManager.GetString("PeriodNameQ4SH", resourceCulture);
            }
        }
        
        public static string PeriodNameY {
            get {
                return ResourceManager.GetString("PeriodNameY", resourceCulture);
            }
        }
        
        public static string PeriodNameYSH {
            get {
                return ResourceManager.GetString("PeriodNameYSH", resourceCulture);
            }
        }
    }
}
