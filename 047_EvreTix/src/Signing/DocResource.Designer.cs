namespace EvreTix.Signing {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан при помощи StronglyTypedResourceBuilder
    // класс с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или заново постройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DocResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DocResource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvreTix.Signing.DocResource", typeof(DocResource).Assembly);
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

        internal static string AddFolder {
            get {
                return ResourceManager.GetString("AddFolder", resourceCulture);
            }
        }
        
        internal static string AddRec {
            get {
                return ResourceManager.GetString("AddRec", resourceCulture);
            }
        }
        
        internal static string CaptionGroupNameEdit {
            get {
                return ResourceManager.GetString("CaptionGroupNameEdit", resourceCulture);
            }
        }
        
        internal static string CaptionGroupNameMove {
            get {
                return ResourceManager.GetString("CaptionGroupNameMove", resourceCulture);
            }
        }

        internal static string DelFolder {
            get {
                return ResourceManager.GetString("DelFolder", resourceCulture);
            }
        }
        
        internal static string DelRec {
            get {
                return ResourceManager.GetString("DelRec", resourceCulture);
            }
        }
        
        internal static string DocKvt {
            get {
                return ResourceManager.GetString("DocKvt", resourceCulture);
            }
        }
        
        internal static string DocPOST {
            get {
                return ResourceManager.GetString("DocPOST", resourceCulture);
            }
        }
        
        internal static string DocQUEST {
            get {
                return ResourceManager.GetString("DocQUEST", resourceCulture);
            }
        }
        
        internal static string EditFolder {
            get {
                return ResourceManager.GetString("EditFolder", resourceCulture);
            }
        }
        
        internal static string GroupLabelNameEdit {
            get {
                return ResourceManager.GetString("GroupLabelNameEdit", resourceCulture);
            }
        }
        
        internal static string GroupLabelNameMove {
            get {
                return ResourceManager.GetString("GroupLabelNameMove", resourceCulture);
            }
        }

        internal static string Incoming {
            get {
                return ResourceManager.GetString("Incoming", resourceCulture);
            }
        }
        
        internal static string NewGoup {
            get {
                return ResourceManager.GetString("NewGoup", resourceCulture);
            }
        }
        
        internal static string RootName {
            get {
                return ResourceManager.GetString("RootName", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
    }
}
