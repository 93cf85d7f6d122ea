/*
 * Builds the assembly view of one project door. It keeps that door for the Door property and fills
 * Forms with one assembly form view model per form of the door, in the door's order. The Elements
 * and No members come from the base class.
 */
#region using
using System;
using System.Linq;

using Gardano.Collections.ObjectModel;

using Gardano.ViewModels.Designer.Assembly.Assembly.Primitives;
using Gardano.ViewModels.Designer.Assembly.Form;
using Gardano.ViewModels.Designer.Project.Project;
#endregion

namespace Gardano.ViewModels.Designer.Assembly.Assembly
{
    /// <summary>
    /// Файл описания двери.
    /// </summary>
    public class DoorViewModel
        : ElementsViewModel
    {
        #region Конструкторы
        /// <summary>
        /// Конструктор.
        /// </summary>
        public DoorViewModel(Gardano.ViewModels.Designer.Project.Project.DoorViewModel door)
        {
            // A null door throws at once, before any form view model is built.
            if (door == null)
            {
                throw (new ArgumentNullException("door"));
            }

            this._door = door;

            // Forms is filled once here from the door's forms at this moment. Forms added to the
            // project door later do not show up unless a caller replaces Forms through its public
            // setter.
            this.Forms = new Form.FormViewModelCollection();
            foreach (Gardano.ViewModels.Designer.Assembly.Form.FormViewModel form in
                door.Forms.Select(action => new ViewModels.Designer.Assembly.Form.FormViewModel(action)))
            {
                this.Forms.Add(form);
            }
        }
        #endregion

        #region Поля
        /// <summary>
        /// Door returns this same project door, so the assembly view and the project view share one
        /// door object.
        /// </summary>
        private readonly Gardano.ViewModels.Designer.Project.Project.DoorViewModel _door;
        #endregion

        #region Свойства
        /// <summary>
        /// Форма объекта.
        /// </summary>
        public Form.FormViewModelCollection Forms
        {
            get;
            set;
        }
        public Gardano.ViewModels.Designer.Project.Project.DoorViewModel Door
        {
            get
            {
                return (this._door);
            }
        }
        #endregion
    }
}
