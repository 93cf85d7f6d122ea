namespace Zendetor.Resources.Designer.Property {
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
    public class ProductResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProductResource() {
        }
        
        /// <summary>
        ///  Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zendetor.Resources.Designer.Property.ProductResource", typeof(ProductResource).Assembly);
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
        ///  Поиск локализованной строки, похожей на 1.2.2.
        /// </summary>
        public static string LabelAccessory {
            get {
                return ResourceManager.GetString("LabelAccessory", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на 1.2.5.
        /// </summary>
        public static string LabelBottom {
            get {
                return ResourceManager.GetString("LabelBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на 1.1.1.
        /// </summary>
        public static string LabelBottomCarriage {
            get {
                return ResourceManager.GetString("LabelBottomCarriage", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на 1.1.3.
        /// </summary>
        public static string LabelBottomTrack {
            get {
                return ResourceManager.GetString("LabelBottomTrack", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на 1.2.5.
        /// </summary>
        public static string LabelHinge {
            get {
                return ResourceManager.GetString("LabelHinge", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на 1.2.1.
        /// </summary>
        public static string LabelMasking {
            get {
                return ResourceManager.GetString("LabelMasking", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на 1.2.3.
        /// </summary>
        public static string LabelSeal {
            get {
                return ResourceManager.GetString("LabelSeal", resourceCulture);
            }
        }
        
        public static string LabelTop {
            get {
                return ResourceManager.GetString("LabelTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на 1.1.2.
        /// </summary>
        public static string LabelTopTrack {
            get {
                return ResourceManager.GetString("LabelTopTrack", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Carriage WD 10V Duo.
        /// </summary>
        public static string ProductCarriageWD10VDuo {
            get {
                return ResourceManager.GetString("ProductCarriageWD10VDuo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Carriage WD 10V HiTec.
        /// </summary>
        public static string ProductCarriageWD10VHiTec {
            get {
                return ResourceManager.GetString("ProductCarriageWD10VHiTec", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Hinge 71M2550.
        /// </summary>
        public static string ProductHinge71M2550 {
            get {
                return ResourceManager.GetString("ProductHinge71M2550", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Hinge 71M2650.
        /// </summary>
        public static string ProductHinge71M2650 {
            get {
                return ResourceManager.GetString("ProductHinge71M2650", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Hinge 71M2750.
        /// </summary>
        public static string ProductHinge71M2750 {
            get {
                return ResourceManager.GetString("ProductHinge71M2750", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Masking Galaxy.
        /// </summary>
        public static string ProductMaskingGalaxy {
            get {
                return ResourceManager.GetString("ProductMaskingGalaxy", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Masking Without.
        /// </summary>
        public static string ProductMaskingWithout {
            get {
                return ResourceManager.GetString("ProductMaskingWithout", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Seal.
        /// </summary>
        public static string ProductSeal {
            get {
                return ResourceManager.GetString("ProductSeal", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Seal Symetric.
        /// </summary>
        public static string ProductSealSymetric {
            get {
                return ResourceManager.GetString("ProductSealSymetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Section K2 Dector.
        /// </summary>
        public static string ProductSectionK2Dector {
            get {
                return ResourceManager.GetString("ProductSectionK2Dector", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Section Mini.
        /// </summary>
        public static string ProductSectionMini {
            get {
                return ResourceManager.GetString("ProductSectionMini", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Section None.
        /// </summary>
        public static string ProductSectionNone {
            get {
                return ResourceManager.GetString("ProductSectionNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Section ZW.
        /// </summary>
        public static string ProductSectionZW {
            get {
                return ResourceManager.GetString("ProductSectionZW", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Sevromatic 2.5.
        /// </summary>
        public static string ProductSevromatic25 {
            get {
                return ResourceManager.GetString("ProductSevromatic25", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Sevromatic 5.0.
        /// </summary>
        public static string ProductSevromatic50 {
            get {
                return ResourceManager.GetString("ProductSevromatic50", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на К потолку.
        /// </summary>
        public static string ProductToCeiling {
            get {
                return ResourceManager.GetString("ProductToCeiling", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на К стене.
        /// </summary>
        public static string ProductToWall {
            get {
                return ResourceManager.GetString("ProductToWall", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Track comfort.
        /// </summary>
        public static string ProductTrackComfort {
            get {
                return ResourceManager.GetString("ProductTrackComfort", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Track doubler.
        /// </summary>
        public static string ProductTrackDoubler {
            get {
                return ResourceManager.GetString("ProductTrackDoubler", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Track doubler II.
        /// </summary>
        public static string ProductTrackDoublerII {
            get {
                return ResourceManager.GetString("ProductTrackDoublerII", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Track elegant.
        /// </summary>
        public static string ProductTrackElegant {
            get {
                return ResourceManager.GetString("ProductTrackElegant", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Track gemini.
        /// </summary>
        public static string ProductTrackGemini {
            get {
                return ResourceManager.GetString("ProductTrackGemini", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Track Hide G.
        /// </summary>
        public static string ProductTrackHideG {
            get {
                return ResourceManager.GetString("ProductTrackHideG", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Track Hide M.
        /// </summary>
        public static string ProductTrackHideM {
            get {
                return ResourceManager.GetString("ProductTrackHideM", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Track Hide N.
        /// </summary>
        public static string ProductTrackHideN {
            get {
                return ResourceManager.GetString("ProductTrackHideN", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Track Hide WII.
        /// </summary>
        public static string ProductTrackHideWII {
            get {
                return ResourceManager.GetString("ProductTrackHideWII", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Track seat.
        /// </summary>
        public static string ProductTrackSeat {
            get {
                return ResourceManager.GetString("ProductTrackSeat", resourceCulture);
            }
        }
    }
}
