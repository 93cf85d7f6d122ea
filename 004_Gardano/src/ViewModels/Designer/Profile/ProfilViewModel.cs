/*
 * Holds editable display state for one profile model. The wrapped ProfilModel is fixed at
 * construction, while name, product, section, size, thickness, dimensions, transform, edit and
 * selection flags live only in this class. Each setter ignores a value equal to the current one;
 * otherwise it stores the value and raises PropertyChanged with the property's name, so bindings
 * refresh only on real changes. Profil reads straight through to the model, and the implicit
 * conversion hands that same model back to code that expects a ProfilModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.ComponentModel.DataAnnotations;

using Gardano;
using Gardano.Models;
using Gardano.Models.Project;

namespace Gardano.ViewModels.Designer.Profile
{
    public class ProfilViewModel : INotifyPropertyChanged
    {
        private bool _isEdited;

        private bool _isSelected;

        private string _name = string.Empty;

        private Guid _product = Guid.Empty;

        private Section _section = Section.Empty;

        /// <summary>
        /// Starts as an empty delegate. Removing handlers always leaves that delegate behind, so
        /// the event is never null and raising it needs no null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// Set only by the constructor and never null, so Profil, GetHashCode and the implicit
        /// conversion read it without checks.
        /// </summary>
        protected readonly ProfilModel _profil;

        /// <summary>
        /// Null means no size is set; the lifted comparison in the setter treats null and 0 as
        /// different, so going from null to 0 raises Size.
        /// </summary>
        private int? _size = null;

        private Thickness _thickness;

        private decimal _width;

        private decimal _height;

        private decimal _transform;

        public ProfilViewModel(ProfilModel profil)
        {
            if (profil == null)
            {
                throw new ArgumentNullException(@"profil");
            }
            this._profil = profil;
        }

        /// <summary>
        /// Returns the model passed to the constructor; a null view model throws
        /// ArgumentNullException instead of converting to null.
        /// </summary>
        public static implicit operator ProfilModel(ProfilViewModel viewmodel)
        {
            if (viewmodel == null)
            {
                throw new ArgumentNullException(@"viewmodel");
            }
            return viewmodel._profil;
        }

        public bool IsEdited
        {
            get
            {
                return this._isEdited;
            }
            set
            {
                if (this.IsEdited == value)
                {
                    return;
                }
                this._isEdited = value;
                this.OnPropertyChanged(@"IsEdited");
            }
        }

        /// <summary>
        /// Read-only and never notified: each read goes to the model, so a change made on the model
        /// shows only when bindings read again.
        /// </summary>
        public int Profil
        {
            get
            {
                return this._profil.Profil;
            }
        }

        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                // String equality is ordinal; going from the initial empty string to null counts
                // as a change and raises Name.
                if (this.Name == value)
                {
                    return;
                }
                this._name = value;
                this.OnPropertyChanged(@"Name");
            }
        }

        public Guid Product
        {
            get
            {
                return this._product;
            }
            set
            {
                if (this.Product == value)
                {
                    return;
                }
                this._product = value;
                this.OnPropertyChanged(@"Product");
            }
        }

        public Section Section
        {
            get
            {
                return this._section;
            }
            set
            {
                // Uses Section's own equality, so what counts as a change depends on that type.
                if (this.Section == value)
                {
                    return;
                }
                this._section = value;
                this.OnPropertyChanged(@"Section");
            }
        }

        public int? Size
        {
            get => this._size;
            set
            {
                if (this._size == value)
                {
                    return;
                }
                this._size = value;
                this.OnPropertyChanged(@"Size");
            }
        }
        public Thickness Thickness
        {
            get => this._thickness;
            set
            {
                // Thickness equality compares all four sides, so changing any single side raises
                // Thickness.
                if (this._thickness == value)
                {
                    return;
                }
                this._thickness = value;
                this.OnPropertyChanged(@"Thickness");
            }
        }

        public decimal Width
        {
            get { return this._width; }
            set
            {
                // Decimal equality ignores scale: with Width at 1.0, setting 1.00 counts as equal,
                // raises nothing and keeps 1.0 stored.
                if (this.Width == value)
                {
                    return;
                }
                this._width = value;
                this.OnPropertyChanged(@"Width");
            }
        }

        public decimal Height
        {
            get { return this._height; }
            set
            {
                if (this.Height == value)
                {
                    return;
                }
                this._height = value;
                this.OnPropertyChanged(@"Height");
            }
        }

        public decimal Transform
        {
            get { return this._transform; }
            set
            {
                if (this.Transform == value)
                {
                    return;
                }
                this._transform = value;
                this.OnPropertyChanged(@"Transform");
            }
        }

        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                if (this.IsSelected == value)
                {
                    return;
                }
                this._isSelected = value;
                this.OnPropertyChanged(@"IsSelected");
            }
        }

        /// <summary>
        /// Two view models over the same model give the same hash code; no other field takes part.
        /// </summary>
        public override int GetHashCode() => this._profil.GetHashCode();

        /// <summary>
        /// Raises the event once per name, in the given order; called with no names it raises
        /// nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(params string[] properties)
        {
            foreach (string property in properties)
            {
                PropertyChangedEventArgs args = new PropertyChangedEventArgs(property);
                PropertyChanged(this, args);
            }
        }
    }
}
