namespace Zendetor.Resources.Designer.Summary {
    /// <summary>
    ///  Ресурсный класс со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан при помощи StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX, а затем перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LabelResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LabelResource() {
        }
        
        /// <summary>
        ///  Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zendetor.Resources.Designer.Summary.LabelResource", typeof(LabelResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  Переопределяет свойство CurrentUICulture текущего потока для всех
        ///  обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        ///  Поиск локализованной строки, похожей на Сборка.
        /// </summary>
        public static string LabelAssembly {
            get {
                return ResourceManager.GetString("LabelAssembly", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Заказчик.
        /// </summary>
        public static string LabelCustomer {
            get {
                return ResourceManager.GetString("LabelCustomer", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Описание.
        /// </summary>
        public static string LabelDesc {
            get {
                return ResourceManager.GetString("LabelDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Скидка.
        /// </summary>
        public static string LabelDiscount {
            get {
                return ResourceManager.GetString("LabelDiscount", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Конфигурация.
        /// </summary>
        public static string LabelForms {
            get {
                return ResourceManager.GetString("LabelForms", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Конфигурация.
        /// </summary>
        public static string LabelPricing {
            get {
                return ResourceManager.GetString("LabelPricing", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Окончательные расчеты.
        /// </summary>
        public static string LabelPricingSum {
            get {
                return ResourceManager.GetString("LabelPricingSum", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Компоненты.
        /// </summary>
        public static string LabelProducts {
            get {
                return ResourceManager.GetString("LabelProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Проект.
        /// </summary>
        public static string LabelProject {
            get {
                return ResourceManager.GetString("LabelProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Проект нуждается в вашем внимании.
        /// </summary>
        public static string LabelProjectWarning {
            get {
                return ResourceManager.GetString("LabelProjectWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Комментарий.
        /// </summary>
        public static string LabelShopping {
            get {
                return ResourceManager.GetString("LabelShopping", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Размеры дверного проема.
        /// </summary>
        public static string LabeSizeDoor {
            get {
                return ResourceManager.GetString("LabeSizeDoor", resourceCulture);
            }
        }
    }
}
