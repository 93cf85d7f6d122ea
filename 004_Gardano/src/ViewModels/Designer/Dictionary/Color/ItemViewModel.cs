/*
 * Wraps one ColorModel as a row in a color list. It exposes the color's name, a packed 16-bit code
 * and a command that ColorViewModel assigns to every row. Code and name are read-only, the command
 * can be set once, and an explicit cast hands the model back to the command handlers.
 */
using Gardano.Models.Dictionary;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Gardano.ViewModels.Designer.Dictionary.Color
{
    public class ItemViewModel : INotifyPropertyChanged
    {
        private ColorModel _color;
        private ICommand _colorCommand;

        /// <summary>
        /// Lets command handlers turn a bound row back into its model; a null row throws instead of
        /// yielding null.
        /// </summary>
        public static explicit operator ColorModel(ItemViewModel viewmodel)
        {
            if (viewmodel == null) throw new ArgumentNullException("viewmodel");

            return viewmodel._color;
        }

        public ItemViewModel(ColorModel color)
        {
            if (color == null) throw new ArgumentNullException("color");

            _color = color;
        }

        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        
        /// <summary>
        /// Packs the parent's byte and this color's byte into one short in machine byte order; a
        /// root color uses 0 as the second byte. On little-endian, parent 3 with color 5 gives 3 +
        /// 5*256 = 1283, and root color 7 gives 7.
        /// </summary>
        public short Color
        {
            get
            {
                byte[] bytes;
                if (_color.Parent != null) bytes = new byte[] { _color.Parent.Color, _color.Color, };
                else bytes = new byte[] { _color.Color, 0 };

                return BitConverter.ToInt16(bytes, 0);
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public String Name
        {
            get
            {
                return _color.Name;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public ICommand ColorCommand
        {
            get { return _colorCommand; }
            // Set-once: a second assignment after a non-null command throws, while assigning null
            // leaves it open.
            set
            {
                if (this.ColorCommand != null) throw new NotSupportedException();

                _colorCommand = value;
            }
        }

        protected void OnPropertyChanged(String name)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Rows are equal when their packed codes match, even over different model instances;
        /// non-rows fall back to the base comparison.
        /// </summary>
        public override bool Equals(object instance)
        {
            ItemViewModel item = instance as ItemViewModel;
            if (item == null) return base.Equals(instance);

            return item.Color == this.Color;
        }
    }
}
