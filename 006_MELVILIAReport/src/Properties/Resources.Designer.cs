namespace MELVILIA.Report.Properties {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл ресурса .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MELVILIA.Report.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Ищет локализованную строку, подобную strTip.
        /// </summary>
        internal static string AddRowTipText {
            get {
                return ResourceManager.GetString("AddRowTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] arial {
            get {
                object obj = ResourceManager.GetObject("arial", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] arialbd {
            get {
                object obj = ResourceManager.GetObject("arialbd", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] arialbi {
            get {
                object obj = ResourceManager.GetObject("arialbi", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] ariali {
            get {
                object obj = ResourceManager.GetObject("ariali", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] cour {
            get {
                object obj = ResourceManager.GetObject("cour", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] courbd {
            get {
                object obj = ResourceManager.GetObject("courbd", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] courbi {
            get {
                object obj = ResourceManager.GetObject("courbi", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] couri {
            get {
                object obj = ResourceManager.GetObject("couri", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] N1_BIN {
            get {
                object obj = ResourceManager.GetObject("N1_BIN", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] N2_BIN {
            get {
                object obj = ResourceManager.GetObject("N2_BIN", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] N3_BIN {
            get {
                object obj = ResourceManager.GetObject("N3_BIN", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, подобную CheckTipText.
        /// </summary>
        internal static string RemRowTipText {
            get {
                return ResourceManager.GetString("RemRowTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] symbol {
            get {
                object obj = ResourceManager.GetObject("symbol", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] times {
            get {
                object obj = ResourceManager.GetObject("times", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] timesbd {
            get {
                object obj = ResourceManager.GetObject("timesbd", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] timesbi {
            get {
                object obj = ResourceManager.GetObject("timesbi", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный элемент типа System.Byte[].
        /// </summary>
        internal static byte[] timesi {
            get {
                object obj = ResourceManager.GetObject("timesi", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
