namespace PayInterface.Properties {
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
    internal class ResourcesIface {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourcesIface() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PayInterface.Properties.ResourcesIface", typeof(ResourcesIface).Assembly);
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

        internal static string DayOfWeek1 {
            get {
                return ResourceManager.GetString("DayOfWeek1", resourceCulture);
            }
        }
        
        internal static string DayOfWeek2 {
            get {
                return ResourceManager.GetString("DayOfWeek2", resourceCulture);
            }
        }
        
        internal static string DayOfWeek3 {
            get {
                return ResourceManager.GetString("DayOfWeek3", resourceCulture);
            }
        }
        
        internal static string DayOfWeek4 {
            get {
                return ResourceManager.GetString("DayOfWeek4", resourceCulture);
            }
        }
        
        internal static string DayOfWeek5 {
            get {
                return ResourceManager.GetString("DayOfWeek5", resourceCulture);
            }
        }
        
        internal static string DayOfWeek6 {
            get {
                return ResourceManager.GetString("DayOfWeek6", resourceCulture);
            }
        }
        
        internal static string DayOfWeek7 {
            get {
                return ResourceManager.GetString("DayOfWeek7", resourceCulture);
            }
        }
        
        internal static string PeriodName9M {
            get {
                return ResourceManager.GetString("PeriodName9M", resourceCulture);
            }
        }
        
        internal static string PeriodName9MSH {
            get {
                return ResourceManager.GetString("PeriodName9MSH", resourceCulture);
            }
        }
        
        internal static string PeriodNameAll {
            get {
                return ResourceManager.GetString("PeriodNameAll", resourceCulture);
            }
        }
        
        internal static string PeriodNameAllSH {
            get {
                return ResourceManager.GetString("PeriodNameAllSH", resourceCulture);
            }
        }
        
        internal static string PeriodNameH1 {
            get {
                return ResourceManager.GetString("PeriodNameH1", resourceCulture);
            }
        }
        
        internal static string PeriodNameH1SH {
            get {
                return ResourceManager.GetString("PeriodNameH1SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameH2 {
            get {
                return ResourceManager.GetString("PeriodNameH2", resourceCulture);
            }
        }
        
        internal static string PeriodNameH2SH {
            get {
                return ResourceManager.GetString("PeriodNameH2SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameM1 {
            get {
                return ResourceManager.GetString("PeriodNameM1", resourceCulture);
            }
        }
        
        internal static string PeriodNameM10 {
            get {
                return ResourceManager.GetString("PeriodNameM10", resourceCulture);
            }
        }
        
        internal static string PeriodNameM10D {
            get {
                return ResourceManager.GetString("PeriodNameM10D", resourceCulture);
            }
        }
        
        internal static string PeriodNameM10M {
            get {
                return ResourceManager.GetString("PeriodNameM10M", resourceCulture);
            }
        }
        
        internal static string PeriodNameM10R {
            get {
                return ResourceManager.GetString("PeriodNameM10R", resourceCulture);
            }
        }
        
        internal static string PeriodNameM10SH {
            get {
                return ResourceManager.GetString("PeriodNameM10SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameM11 {
            get {
                return ResourceManager.GetString("PeriodNameM11", resourceCulture);
            }
        }
        
        internal static string PeriodNameM11D {
            get {
                return ResourceManager.GetString("PeriodNameM11D", resourceCulture);
            }
        }
        
        internal static string PeriodNameM11M {
            get {
                return ResourceManager.GetString("PeriodNameM11M", resourceCulture);
            }
        }
        
        internal static string PeriodNameM11R {
            get {
                return ResourceManager.GetString("PeriodNameM11R", resourceCulture);
            }
        }
        
        internal static string PeriodNameM11SH {
            get {
                return ResourceManager.GetString("PeriodNameM11SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameM12 {
            get {
                return ResourceManager.GetString("PeriodNameM12", resourceCulture);
            }
        }
        
        internal static string PeriodNameM12D {
            get {
                return ResourceManager.GetString("PeriodNameM12D", resourceCulture);
            }
        }
        
        internal static string PeriodNameM12M {
            get {
                return ResourceManager.GetString("PeriodNameM12M", resourceCulture);
            }
        }
        
        internal static string PeriodNameM12R {
            get {
                return ResourceManager.GetString("PeriodNameM12R", resourceCulture);
            }
        }
        
        internal static string PeriodNameM12SH {
            get {
                return ResourceManager.GetString("PeriodNameM12SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameM1D {
            get {
                return ResourceManager.GetString("PeriodNameM1D", resourceCulture);
            }
        }
        
        internal static string PeriodNameM1M {
            get {
                return ResourceManager.GetString("PeriodNameM1M", resourceCulture);
            }
        }
        
        internal static string PeriodNameM1R {
            get {
                return ResourceManager.GetString("PeriodNameM1R", resourceCulture);
            }
        }
        
        internal static string PeriodNameM1SH {
            get {
                return ResourceManager.GetString("PeriodNameM1SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameM2 {
            get {
                return ResourceManager.GetString("PeriodNameM2", resourceCulture);
            }
        }
        
        internal static string PeriodNameM2D {
            get {
                return ResourceManager.GetString("PeriodNameM2D", resourceCulture);
            }
        }
        
        internal static string PeriodNameM2M {
            get {
                return ResourceManager.GetString("PeriodNameM2M", resourceCulture);
            }
        }
        
        internal static string PeriodNameM2R {
            get {
                return ResourceManager.GetString("PeriodNameM2R", resourceCulture);
            }
        }
        
        internal static string PeriodNameM2SH {
            get {
                return ResourceManager.GetString("PeriodNameM2SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameM3 {
            get {
                return ResourceManager.GetString("PeriodNameM3", resourceCulture);
            }
        }
        
        internal static string PeriodNameM3D {
            get {
                return ResourceManager.GetString("PeriodNameM3D", resourceCulture);
            }
        }
        
        internal static string PeriodNameM3M {
            get {
                return ResourceManager.GetString("PeriodNameM3M", resourceCulture);
            }
        }
        
        internal static string PeriodNameM3R {
            get {
                return ResourceManager.GetString("PeriodNameM3R", resourceCulture);
            }
        }
        
        internal static string PeriodNameM3SH {
            get {
                return ResourceManager.GetString("PeriodNameM3SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameM4 {
            get {
                return ResourceManager.GetString("PeriodNameM4", resourceCulture);
            }
        }
        
        internal static string PeriodNameM4D {
            get {
                return ResourceManager.GetString("PeriodNameM4D", resourceCulture);
            }
        }
        
        internal static string PeriodNameM4M {
            get {
                return ResourceManager.GetString("PeriodNameM4M", resourceCulture);
            }
        }
        
        internal static string PeriodNameM4R {
            get {
                return ResourceManager.GetString("PeriodNameM4R", resourceCulture);
            }
        }
        
        internal static string PeriodNameM4SH {
            get {
                return ResourceManager.GetString("PeriodNameM4SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameM5 {
            get {
                return ResourceManager.GetString("PeriodNameM5", resourceCulture);
            }
        }
        
        internal static string PeriodNameM5D {
            get {
                return ResourceManager.GetString("PeriodNameM5D", resourceCulture);
            }
        }
        
        internal static string PeriodNameM5M {
            get {
                return ResourceManager.GetString("PeriodNameM5M", resourceCulture);
            }
        }
        
        internal static string PeriodNameM5R {
            get {
                return ResourceManager.GetString("PeriodNameM5R", resourceCulture);
            }
        }
        
        internal static string PeriodNameM5SH {
            get {
                return ResourceManager.GetString("PeriodNameM5SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameM6 {
            get {
                return ResourceManager.GetString("PeriodNameM6", resourceCulture);
            }
        }
        
        internal static string PeriodNameM6D {
            get {
                return ResourceManager.GetString("PeriodNameM6D", resourceCulture);
            }
        }
        
        internal static string PeriodNameM6M {
            get {
                return ResourceManager.GetString("PeriodNameM6M", resourceCulture);
            }
        }
        
        internal static string PeriodNameM6R {
            get {
                return ResourceManager.GetString("PeriodNameM6R", resourceCulture);
            }
        }
        
        internal static string PeriodNameM6SH {
            get {
                return ResourceManager.GetString("PeriodNameM6SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameM7 {
            get {
                return ResourceManager.GetString("PeriodNameM7", resourceCulture);
            }
        }
        
        internal static string PeriodNameM7D {
            get {
                return ResourceManager.GetString("PeriodNameM7D", resourceCulture);
            }
        }
        
        internal static string PeriodNameM7M {
            get {
                return ResourceManager.GetString("PeriodNameM7M", resourceCulture);
            }
        }
        
        internal static string PeriodNameM7R {
            get {
                return ResourceManager.GetString("PeriodNameM7R", resourceCulture);
            }
        }
        
        internal static string PeriodNameM7SH {
            get {
                return ResourceManager.GetString("PeriodNameM7SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameM8 {
            get {
                return ResourceManager.GetString("PeriodNameM8", resourceCulture);
            }
        }
        
        internal static string PeriodNameM8D {
            get {
                return ResourceManager.GetString("PeriodNameM8D", resourceCulture);
            }
        }
        
        internal static string PeriodNameM8M {
            get {
                return ResourceManager.GetString("PeriodNameM8M", resourceCulture);
            }
        }
        
        internal static string PeriodNameM8R {
            get {
                return ResourceManager.GetString("PeriodNameM8R", resourceCulture);
            }
        }
        
        internal static string PeriodNameM8SH {
            get {
                return ResourceManager.GetString("PeriodNameM8SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameM9 {
            get {
                return ResourceManager.GetString("PeriodNameM9", resourceCulture);
            }
        }
        
        internal static string PeriodNameM9D {
            get {
                return ResourceManager.GetString("PeriodNameM9D", resourceCulture);
            }
        }
        
        internal static string PeriodNameM9M {
            get {
                return ResourceManager.GetString("PeriodNameM9M", resourceCulture);
            }
        }
        
        internal static string PeriodNameM9R {
            get {
                return ResourceManager.GetString("PeriodNameM9R", resourceCulture);
            }
        }
        
        internal static string PeriodNameM9SH {
            get {
                return ResourceManager.GetString("PeriodNameM9SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameQ {
            get {
                return ResourceManager.GetString("PeriodNameQ", resourceCulture);
            }
        }
        
        internal static string PeriodNameQ1 {
            get {
                return ResourceManager.GetString("PeriodNameQ1", resourceCulture);
            }
        }
        
        internal static string PeriodNameQ1SH {
            get {
                return ResourceManager.GetString("PeriodNameQ1SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameQ2 {
            get {
                return ResourceManager.GetString("PeriodNameQ2", resourceCulture);
            }
        }
        
        internal static string PeriodNameQ2SH {
            get {
                return ResourceManager.GetString("PeriodNameQ2SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameQ3 {
            get {
                return ResourceManager.GetString("PeriodNameQ3", resourceCulture);
            }
        }
        
        internal static string PeriodNameQ3SH {
            get {
                return ResourceManager.GetString("PeriodNameQ3SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameQ4 {
            get {
                return ResourceManager.GetString("PeriodNameQ4", resourceCulture);
            }
        }
        
        internal static string PeriodNameQ4SH {
            get {
                return ResourceManager.GetString("PeriodNameQ4SH", resourceCulture);
            }
        }
        
        internal static string PeriodNameY {
            get {
                return ResourceManager.GetString("PeriodNameY", resourceCulture);
            }
        }
        
        internal static string PeriodNameY1 {
            get {
                return ResourceManager.GetString("PeriodNameY1", resourceCulture);
            }
        }
        
        internal static string PeriodNameYSH {
            get {
                return ResourceManager.GetString("PeriodNameYSH", resourceCulture);
            }
        }
        
        internal static string PlanTimeCaption {
            get {
                return ResourceManager.GetString("PlanTimeCaption", resourceCulture);
            }
        }
        
        internal static string PlanTimeHBEmpty {
            get {
                return ResourceManager.GetString("PlanTimeHBEmpty", resourceCulture);
            }
        }
        
        internal static string PlanTimeHBEmpty1 {
            get {
                return ResourceManager.GetString("PlanTimeHBEmpty1", resourceCulture);
            }
        }
        
        internal static string PlanTimeHBEmpty2 {
            get {
                return ResourceManager.GetString("PlanTimeHBEmpty2", resourceCulture);
            }
        }
    }
}
