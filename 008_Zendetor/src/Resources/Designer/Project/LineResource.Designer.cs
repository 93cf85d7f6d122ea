namespace Zendetor.Resources.Designer.Project {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LineResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LineResource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zendetor.Resources.Designer.Project.LineResource", typeof(LineResource).Assembly);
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
        ///   Ищет локализованную строку, похожую на Board 18 / Fiesta 16.
        /// </summary>
        internal static string LineFiesta16 {
            get {
                return ResourceManager.GetString("LineFiesta16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Board 18 / Fiesta 18.
        /// </summary>
        internal static string LineFiesta18 {
            get {
                return ResourceManager.GetString("LineFiesta18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Board 18 / Focus 16.
        /// </summary>
        internal static string LineFocus16 {
            get {
                return ResourceManager.GetString("LineFocus16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Board 18 / Focus 18.
        /// </summary>
        internal static string LineFocus18 {
            get {
                return ResourceManager.GetString("LineFocus18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Board 18 / Focus 16 II.
        /// </summary>
        internal static string LineFocus16II {
            get {
                return ResourceManager.GetString("LineFocus16II", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Board 18 / Focus 18 II.
        /// </summary>
        internal static string LineFocus18II {
            get {
                return ResourceManager.GetString("LineFocus18II", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Board 18 / Libra.
        /// </summary>
        internal static string LineLibra18 {
            get {
                return ResourceManager.GetString("LineLibra18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Frame 10 / Fala.
        /// </summary>
        internal static string LineFala {
            get {
                return ResourceManager.GetString("LineFala", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Frame 10 / Polo.
        /// </summary>
        internal static string LinePolo {
            get {
                return ResourceManager.GetString("LinePolo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Frame 18 / Libra.
        /// </summary>
        internal static string LineLibraFrame18 {
            get {
                return ResourceManager.GetString("LineLibraFrame18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Galaxy / Galaxy.
        /// </summary>
        internal static string LineGalaxy {
            get {
                return ResourceManager.GetString("LineGalaxy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Inter / Inter.
        /// </summary>
        internal static string LineInter {
            get {
                return ResourceManager.GetString("LineInter", resourceCulture);
            }
        }
    }
}
