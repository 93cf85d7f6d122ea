
namespace Gardano.ViewModels.Designer.Assembly.Assembly.Primitives
{
    /// <summary>
    /// Класс является базовым для всех классов, включающих множество элементов.
    /// </summary>
    public class ElementsViewModel
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public ElementsViewModel()
        {
        }

        /// <summary>
        /// The collection is created once and never replaced; callers change its contents, not the
        /// reference.
        /// </summary>
        private readonly ProductViewModelCollection _elements =
            new ProductViewModelCollection();

        /// <summary>
        /// Получает или задает номер элемента в группе.
        /// </summary>
        public int No
        {
            // No is a plain setter; nothing here keeps it unique or in sequence within a group.
            get;
            set;
        }
        /// <summary>
        /// Получает коллекцию элементов.
        /// </summary>
        public ProductViewModelCollection Elements
        {
            get
            {
                return (this._elements);
            }
        }
    }

}
