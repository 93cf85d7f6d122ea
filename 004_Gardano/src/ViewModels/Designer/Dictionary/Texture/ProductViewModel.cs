using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Gardano.ViewModels.Designer.Dictionary.Texture
{
    /// <summary>
    /// Product view model.
    /// </summary>
    public class ProductViewModel
    {
        #region  Constructor

        /// <summary>
        /// Инициализирует объект <see cref="ProductViewModel"/> класса
        /// на основе переданного параметра <paramref name="command"/>.
        /// </summary>
        /// <param name="command">Команда.</param>
        public ProductViewModel(ICommand command)
        {
            // Stored so each item can bind to the shared product command; the item itself never
            // invokes it.
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            ProductCommand = command;
        }

        #endregion

        /// <summary>
        /// Gets the Product.
        /// </summary>
        public Guid Product { get; set; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the ProductCommand.
        /// </summary>
        public ICommand ProductCommand { get; protected set; }
    }
}
