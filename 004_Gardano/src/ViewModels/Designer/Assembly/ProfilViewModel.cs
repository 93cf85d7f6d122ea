/*
 * Product entry for a profile: it adds a profile number to the product's id, size and name.
 */
using System;

namespace Gardano.ViewModels.Designer.Assembly
{
    public class ProfilViewModel : ProductViewModel
    {
        #region Методы (свойства)

        public Int32 Profil {
            get; set;
        }
        #endregion //Свойства
    }
}
