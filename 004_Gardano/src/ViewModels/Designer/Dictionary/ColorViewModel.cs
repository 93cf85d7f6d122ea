/*
 * Builds three color lists from a ColorModelCollection: root colors classified as Anode, and, once
 * a root color is chosen, its children split into RAL and Wood. Every row shares one RelayCommand
 * that packs the row's color into a short and forwards it to the command given at construction.
 * That outer command therefore decides both which rows appear and what choosing one does.
 * Initialize must run before Raise, because Raise reads the stored collection.
 */
using Gardano.Business.Color;
using Gardano.Models.Dictionary;
using Gardano.ViewModels.Designer.Dictionary.Color;
using Gardano.Windows.Input;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Gardano.ViewModels.Designer.Dictionary
{
    public class ColorViewModel : INotifyPropertyChanged
    {
        private ColorModelCollection _colors;
        private ICommand _colorCommand;

        /// <summary>
        /// The outer command receives packed short codes, never rows or models.
        /// </summary>
        public ColorViewModel(ICommand color)
        {
            if (color == null) throw new ArgumentNullException("color");

            _colorCommand = color;

            this.ColorCommand = new RelayCommand(this.ColorExecute, this.ColorCanExecute);

            this.Anode = new ItemViewModelCollection();
            // Any Add or Clear on a list is reported as a change of the whole list property, so a
            // refill raises one notification for the clear plus one per added row.
            this.Anode.CollectionChanged += (sender, args) => OnPropertyChanged("Anode");
            this.Ral = new ItemViewModelCollection();
            this.Ral.CollectionChanged += (sender, args) => OnPropertyChanged("Ral");
            this.Wood = new ItemViewModelCollection();
            this.Wood.CollectionChanged += (sender, args) => OnPropertyChanged("Wood");
        }

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public ItemViewModelCollection Anode { get; private set; }

        public ItemViewModelCollection Ral { get; private set; }

        public ItemViewModelCollection Wood { get; private set; }

        public ICommand ColorCommand { get; private set; }

        public void Initialize(ColorModelCollection colors)
        {
            if (colors == null) throw new ArgumentNullException("colors");
            
            _colors = colors;

            Raise();
        }
        
        public void Raise()
        {
            Raise(null);
        }

        /// <summary>
        /// A null parent loads root colors into Anode only; a parent byte loads that parent's
        /// children into Ral and Wood and leaves Anode as it was.
        /// </summary>
        public void Raise(byte? parent)
        {
            ColorHelper.Type[] types = new ColorHelper.Type[] {};
            if (parent == null) types = new ColorHelper.Type[] { ColorHelper.Type.Anode };
            else types = new ColorHelper.Type[]{ColorHelper.Type.RAL, ColorHelper.Type.Wood};

            for (int index = 0; index < types.Length; index++)
            {
                ItemViewModelCollection viewmodel = null;
                if (types[index] == ColorHelper.Type.Anode) viewmodel = Anode;
                else if (types[index] == ColorHelper.Type.RAL) viewmodel = Ral;
                else if (types[index] == ColorHelper.Type.Wood) viewmodel = Wood;

                // Only the lists being refilled are cleared, so choosing another root color
                // replaces both the RAL and Wood lists.
                viewmodel.Clear();

                foreach (ColorModel color in _colors)
                {
                    if (parent != null)
                    {
                        if (color.Parent == null) continue;
                        if (color.Parent.Color != parent.Value) continue;
                    }
                    else if (color.Parent != null) continue;

                    // ColorHelper picks the list from the color byte alone; a color whose type
                    // differs from the list being filled is skipped for that list.
                    ColorHelper.Type type = ColorHelper.RalOrWood(color.Color);
                    if (types[index] == type)
                    {
                        ItemViewModel itemviewmodel = new ItemViewModel(color) { ColorCommand = this.ColorCommand };

                        // Rows the outer command cannot execute are left out of the list entirely.
                        if (ColorCommand.CanExecute(itemviewmodel)) viewmodel.Add(itemviewmodel);
                    }
                }
            }
        }

        protected void OnPropertyChanged(String name)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        private void ColorExecute(object parameter)
        {
            // A null parameter makes the explicit cast throw ArgumentNullException, and a
            // parameter that is not a row throws InvalidCastException.
            ColorModel color = (ColorModel)(ItemViewModel)parameter;

            byte[] bytes;
            if (color.Parent != null) bytes = new byte[] { color.Parent.Color, color.Color };
            else bytes = new byte[] { color.Color, 0 };
            _colorCommand.Execute(BitConverter.ToInt16(bytes, 0));

            // Choosing a root color loads its children; choosing a child loads nothing further.
            if (color.Parent == null) Raise(color.Color);
        }

        private bool ColorCanExecute(object parameter)
        {
            ColorModel color = (ColorModel)(ItemViewModel)parameter;
            
            byte[] bytes;
            if (color.Parent != null) bytes = new byte[] { color.Parent.Color, color.Color };
            else bytes = new byte[] { color.Color, 0 };
            return _colorCommand.CanExecute(BitConverter.ToInt16(bytes, 0));
        }
    }
}
