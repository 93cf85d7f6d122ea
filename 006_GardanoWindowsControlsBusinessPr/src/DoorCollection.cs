/*
 * An ItemsControl that wraps each data item in a Door, and carries its own Mode setting for
 * templates to use.
 */
using System;
using System.Windows;

namespace Gardano.Windows.Controls.Business.Primitives
{
    public class DoorCollection : System.Windows.Controls.ItemsControl
    {
        /// <summary>
        /// This Mode is registered separately from Door.Mode. Nothing here copies one to the other.
        /// </summary>
        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.Register("Mode", typeof(ProjectMode), typeof(DoorCollection), new PropertyMetadata(ProjectMode.Full));

        static DoorCollection()
        {
            Type typeFromHandle = typeof(DoorCollection);

            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeFromHandle,
                new FrameworkPropertyMetadata(typeFromHandle));
        }

        public ProjectMode Mode
        {
            get { return (ProjectMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        /// <summary>
        /// Called only for items that are not already their own container. An item that is already
        /// a UIElement is shown as-is and gets no Door.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new Door();
        }
    }
}
