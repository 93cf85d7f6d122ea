using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Zendetor.Windows.Controls
{
    /// <summary>
    /// A column of the <see cref="Menu"/>: a list whose item under the mouse is its temporary
    /// selection, so that the menu can describe an item before it is chosen. Leaving the list makes
    /// the chosen item the temporary selection again.
    /// </summary>
    public class MenuList : ListBox
    {
        private object _temporarySelected;

        public event EventHandler TemporarySelectedChanged;

        public object TemporarySelected
        {
            get { return _temporarySelected; }
            private set
            {
                if (Equals(_temporarySelected, value))
                    return;
                _temporarySelected = value;
                EventHandler handler = TemporarySelectedChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseMove(MouseEventArgs args)
        {
            base.OnMouseMove(args);
            DependencyObject container = ContainerFromElement(args.OriginalSource as DependencyObject);
            TemporarySelected = container == null ? SelectedItem : ItemContainerGenerator.ItemFromContainer(container);
        }

        protected override void OnMouseLeave(MouseEventArgs args)
        {
            base.OnMouseLeave(args);
            TemporarySelected = SelectedItem;
        }
    }
}
