/*
 * A ListBox that creates a Form as the container for each item, with a Mode value of its own for
 * templates.
 */
using System;
using System.Windows;


namespace Gardano.Windows.Controls.Business.Primitives
{
    public class FormCollection : System.Windows.Controls.ListBox
    {

        /// <summary>
        /// This Mode is registered separately from Form.Mode. Nothing here passes it down to the
        /// items.
        /// </summary>
        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.Register("Mode", typeof(ProjectMode), typeof(FormCollection), new PropertyMetadata(ProjectMode.Full));

        static FormCollection()
        {
            Type typeFromHandle = typeof(FormCollection);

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
        /// ListBox calls this only for items that are not already ListBoxItems. An item that is
        /// already a Form is used directly.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new Form();
        }
    }
}
