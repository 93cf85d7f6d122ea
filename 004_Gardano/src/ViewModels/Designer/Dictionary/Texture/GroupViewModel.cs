using System;
using System.Collections.Generic;
using System.Windows.Input;
namespace Gardano.ViewModels.Designer.Dictionary.Texture
{
    /// <summary>
    /// Class GroupViewModel.
    /// </summary>
    public class GroupViewModel
    {
        #region  Constructor

        /// <summary>
        /// Инициализирует объект <see cref="GroupViewModel"/> класса
        /// на основе переданного параметра <paramref name="command"/>.
        /// </summary>
        /// <param name="command">Команда.</param>
        public GroupViewModel(ICommand command)
        {
            // Only stored for binding; this class never invokes the command itself.
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            GroupCommand = command;
        }

        #endregion

        /// <summary>
        /// Gets the Group.
        /// </summary>
        public Guid Group { get; set; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the Groups.
        /// </summary>
        public GroupViewModelCollection Groups { get; set; }

        /// <summary>
        /// Gets the GroupCommand.
        /// </summary>
        public ICommand GroupCommand { get; protected set; }
    }
}
