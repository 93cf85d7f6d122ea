namespace Zendetor.Resources.Help {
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
    public class HelpResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HelpResource() {
        }
        
        /// <summary>
        ///  Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zendetor.Resources.Help.HelpResource", typeof(HelpResource).Assembly);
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
        ///  Поиск локализованной строки, похожей на Преобразует название бленды в соответствии с названием в отчете..
        /// </summary>
        public static string HeaderBlister {
            get {
                return ResourceManager.GetString("HeaderBlister", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Конфигурация включает в себя эти бленды и подсчитывается вместе с замаскированного стекла..
        /// </summary>
        public static string HeaderConfig {
            get {
                return ResourceManager.GetString("HeaderConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Откроет диалоговое окно, который позволяет изменять и активировать название бленд в отчете и отображения материалов..
        /// </summary>
        public static string HeaderDictionary {
            get {
                return ResourceManager.GetString("HeaderDictionary", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Входит в этот трек и включаются в отчет..
        /// </summary>
        public static string HeaderDoorTrack {
            get {
                return ResourceManager.GetString("HeaderDoorTrack", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на расчитывается путем вычитания двух значений ширина блистера и считается с целыми числами MM100..
        /// </summary>
        public static string HeaderDoorWidth {
            get {
                return ResourceManager.GetString("HeaderDoorWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Добавляет фигуру слепой блистер..
        /// </summary>
        public static string HeaderFormAdd {
            get {
                return ResourceManager.GetString("HeaderFormAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Поворот на 90 градусов влево или вправо краску по часовой стрелке или против часовой стрелки соответственно.
        /// </summary>
        public static string HeaderFormOrientation {
            get {
                return ResourceManager.GetString("HeaderFormOrientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Позволяет пользователю задать уникальный угол поворота выбранной фигуры в градусах..
        /// </summary>
        public static string HeaderFormRotation {
            get {
                return ResourceManager.GetString("HeaderFormRotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Добавление нового сустава Теснення к следам и выделить его, щелкнув по нему..
        /// </summary>
        public static string HeaderJoinAdd {
            get {
                return ResourceManager.GetString("HeaderJoinAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Позволяет пользователю дифференцировать между типами ссоединений.
        /// </summary>
        public static string HeaderJoinLocation {
            get {
                return ResourceManager.GetString("HeaderJoinLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Удерживая левой кнопкой мыши по месту, который вы хотите переместить на пробел..
        /// </summary>
        public static string HeaderJoinMove {
            get {
                return ResourceManager.GetString("HeaderJoinMove", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Сдвинуть один сустав с 1 MM влево или вправо..
        /// </summary>
        public static string HeaderJoinOneMm {
            get {
                return ResourceManager.GetString("HeaderJoinOneMm", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Удаление существующего сустава билеще, щелкнув по нему..
        /// </summary>
        public static string HeaderJoinRemove {
            get {
                return ResourceManager.GetString("HeaderJoinRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Сдвиг сустав в его средней позиции / нормальной позиции..
        /// </summary>
        public static string HeaderJoinSymetric {
            get {
                return ResourceManager.GetString("HeaderJoinSymetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Печать эскиз активного проекта..
        /// </summary>
        public static string HeaderPrint {
            get {
                return ResourceManager.GetString("HeaderPrint", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Новый проект для Zendetor инструмент будет его пытается расположить на использование производства..
        /// </summary>
        public static string HeaderProjectNew {
            get {
                return ResourceManager.GetString("HeaderProjectNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Открыть существующий проект из соответствующей директории на компьютере.
        /// </summary>
        public static string HeaderProjectOpen {
            get {
                return ResourceManager.GetString("HeaderProjectOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на 1. Если толщина блистера между 10 и 12, переместите сдвигать в левом положении по умолчанию..
        ///2. Если толщина блистера составляет от 15 до 20, переместите сдвигать в правильное положение по умолчанию..
        ///3. Если проект компания хочет, чтобы некоторые блистер образца, они могут загрузить блистер и затем сохранить файл проекта (согласно 10-11) для дальнейшего использования..
        /// </summary>
        public static string HeaderSave {
            get {
                return ResourceManager.GetString("HeaderSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Позволяет пользователю добавить выделенный блистер над коллекций данных текстур..
        /// </summary>
        public static string HeaderTextureAdd {
            get {
                return ResourceManager.GetString("HeaderTextureAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Позволяет пользователю изменять названия и цены текстур по умолчанию в достижении судьи..
        /// </summary>
        public static string HeaderTexturePrice {
            get {
                return ResourceManager.GetString("HeaderTexturePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Позволяет удалить выделенный блистер над коллекций данных текстур..
        /// </summary>
        public static string HeaderTextureRemove {
            get {
                return ResourceManager.GetString("HeaderTextureRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Конвертер двойной тек..
        /// </summary>
        public static string TextBlister {
            get {
                return ResourceManager.GetString("TextBlister", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Конфигурация..
        /// </summary>
        public static string TextConfig {
            get {
                return ResourceManager.GetString("TextConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Словарь..
        /// </summary>
        public static string TextDictionary {
            get {
                return ResourceManager.GetString("TextDictionary", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Дверь трек..
        /// </summary>
        public static string TextDoorTrack {
            get {
                return ResourceManager.GetString("TextDoorTrack", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Ширина двери..
        /// </summary>
        public static string TextDoorWidth {
            get {
                return ResourceManager.GetString("TextDoorWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Добавить форму..
        /// </summary>
        public static string TextFormAdd {
            get {
                return ResourceManager.GetString("TextFormAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Повернуть форму..
        /// </summary>
        public static string TextFormOrientation {
            get {
                return ResourceManager.GetString("TextFormOrientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Вращение формы..
        /// </summary>
        public static string TextFormRotation {
            get {
                return ResourceManager.GetString("TextFormRotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Добавить шов..
        /// </summary>
        public static string TextJoinAdd {
            get {
                return ResourceManager.GetString("TextJoinAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Удалить шов..
        /// </summary>
        public static string TextJoinLocation {
            get {
                return ResourceManager.GetString("TextJoinLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Перемещение шва..
        /// </summary>
        public static string TextJoinMove {
            get {
                return ResourceManager.GetString("TextJoinMove", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Ширина шва изменилась..
        /// </summary>
        public static string TextJoinOneMm {
            get {
                return ResourceManager.GetString("TextJoinOneMm", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Удалить шов..
        /// </summary>
        public static string TextJoinRemove {
            get {
                return ResourceManager.GetString("TextJoinRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Позиция шва симметрична..
        /// </summary>
        public static string TextJoinSymetric {
            get {
                return ResourceManager.GetString("TextJoinSymetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Печать проекта..
        /// </summary>
        public static string TextPrint {
            get {
                return ResourceManager.GetString("TextPrint", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Новый проект..
        /// </summary>
        public static string TextProjectNew {
            get {
                return ResourceManager.GetString("TextProjectNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Открыть проект..
        /// </summary>
        public static string TextProjectOpen {
            get {
                return ResourceManager.GetString("TextProjectOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Сохранить проект..
        /// </summary>
        public static string TextSave {
            get {
                return ResourceManager.GetString("TextSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Добавить текстуру..
        /// </summary>
        public static string TextTextureAdd {
            get {
                return ResourceManager.GetString("TextTextureAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Изменить цену..
        /// </summary>
        public static string TextTexturePrice {
            get {
                return ResourceManager.GetString("TextTexturePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Поиск локализованной строки, похожей на Удалить выбранную текстуру..
        /// </summary>
        public static string TextTextureRemove {
            get {
                return ResourceManager.GetString("TextTextureRemove", resourceCulture);
            }
        }
    }
}
