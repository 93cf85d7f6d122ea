/*
 * Base entry for assembly products: an id, a size of any type and a name, all freely settable.
 */
using System;

namespace Gardano.ViewModels.Designer.Assembly
{
    public class ProductViewModel
    {
        #region Методы (свойства)

        public Guid Product {
            get; set;
        }

        public Object Size {
            get; set;
        }

        public String Name {
            get; set;
        }
        #endregion //Методы
    }
}
