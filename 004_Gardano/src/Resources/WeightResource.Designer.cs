namespace Gardano.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class WeightResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WeightResource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardano.Resources.WeightResource", typeof(WeightResource).Assembly);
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
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Триплекс 4 мм.
        /// </summary>
        public static string NameGlass40 {
            get {
                return ResourceManager.GetString("NameGlass40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Триплекс 4.5 мм.
        /// </summary>
        public static string NameGlass45 {
            get {
                return ResourceManager.GetString("NameGlass45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пленка внутреннего заполнения гладкая 18-22 мм.
        /// </summary>
        public static string NamePlate18to22 {
            get {
                return ResourceManager.GetString("NamePlate18to22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оцинкованная сталь 1 мм.
        /// </summary>
        public static string NamePlate10 {
            get {
                return ResourceManager.GetString("NamePlate10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Стальной лист 1.2 мм.
        /// </summary>
        public static string NamePlate12 {
            get {
                return ResourceManager.GetString("NamePlate12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Стальной лист 1.6 мм.
        /// </summary>
        public static string NamePlate16 {
            get {
                return ResourceManager.GetString("NamePlate16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Композитные панели разного размера со звукоизоляцией 1.8 мм.
        /// </summary>
        public static string NamePlate18 {
            get {
                return ResourceManager.GetString("NamePlate18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Металлический лист 1.6-1.8 мм.
        /// </summary>
        public static string NamePlate18and16 {
            get {
                return ResourceManager.GetString("NamePlate18and16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пленка внутреннего заполнения гладкая 18-40 мм.
        /// </summary>
        public static string NamePlate18to40 {
            get {
                return ResourceManager.GetString("NamePlate18to40", resourceCulture);
            }
        }
    }
}
