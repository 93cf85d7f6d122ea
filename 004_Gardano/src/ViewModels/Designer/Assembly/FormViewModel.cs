/*
 * Product entry for a form: it adds a form number and a Weight to the product's id, size and name.
 */
using System;
using Gardano.Models;

namespace Gardano.ViewModels.Designer.Assembly
{
    public class FormViewModel : ProductViewModel
    {
        #region Методы (свойства)

        public Int32 Form {
            get; set;
        }

        public Weight Weight {
            get; set;
        }
        #endregion //Методы
    }
}
