namespace Gardano.Resources.Designer.Project {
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
    public class ErrorResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorResource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardano.Resources.Designer.Project.ErrorResource", typeof(ErrorResource).Assembly);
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
        ///   Ищет локализованную строку, похожую на Не выбрана высота двери!.
        /// </summary>
        public static string ErrorDoorHeight {
            get {
                return ResourceManager.GetString("ErrorDoorHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбрана ширина двери!.
        /// </summary>
        public static string ErrorDoorWidth {
            get {
                return ResourceManager.GetString("ErrorDoorWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка (2): необходимо указать направляющую!.
        /// </summary>
        public static string ErrorPathwayTrack {
            get {
                return ResourceManager.GetString("ErrorPathwayTrack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка (4): заполнение профиля!.
        /// </summary>
        public static string ErrorProfileSize {
            get {
                return ResourceManager.GetString("ErrorProfileSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбрано количество створок!.
        /// </summary>
        public static string ErrorPropertyCount {
            get {
                return ResourceManager.GetString("ErrorPropertyCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не указана высота двери!.
        /// </summary>
        public static string ErrorPropertyHeight {
            get {
                return ResourceManager.GetString("ErrorPropertyHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не указана ширина двери!.
        /// </summary>
        public static string ErrorPropertyWidth {
            get {
                return ResourceManager.GetString("ErrorPropertyWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка (3): тип двери не является раздвижной!.
        /// </summary>
        public static string ErrorSlidingDoor {
            get {
                return ResourceManager.GetString("ErrorSlidingDoor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка (1): текстура всей двери не равна сумме текстур створок!.
        /// </summary>
        public static string ErrorTextureSize {
            get {
                return ResourceManager.GetString("ErrorTextureSize", resourceCulture);
            }
        }
    }
}
