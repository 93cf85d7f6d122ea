/*
 * Observable list of texture view models that raises change notifications as items are added or
 * removed.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Texture
{
    public class TextureViewModelCollection : ObservableCollection<TextureViewModel>
    {
        #region Constructor

        public TextureViewModelCollection()
            : base()
        { }

        /// <summary>
        /// Copies the items of list at construction; a null list throws ArgumentNullException.
        /// </summary>
        public TextureViewModelCollection(IEnumerable<TextureViewModel> list)
            : base(list)
        { }

        #endregion
    }
}
