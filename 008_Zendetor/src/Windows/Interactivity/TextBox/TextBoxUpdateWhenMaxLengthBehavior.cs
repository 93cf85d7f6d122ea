/*
 * Pushes a TextBox's bound text to its source as soon as the text length reaches MaxLength, by
 * checking each TextChanged while the behavior is attached.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Interactivity;

namespace Zendetor.Windows.Interactivity.TextBox
{
    public class TextBoxUpdateWhenMaxLengthBehavior : Behavior<System.Windows.Controls.TextBox>
    {
        public TextBoxUpdateWhenMaxLengthBehavior()
        {

        }

        protected override void OnAttached()
        {
            base.OnAttached();

            this.AssociatedObject.TextChanged+=this.AssociatedObjectTextChanged;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            this.AssociatedObject.TextChanged-=this.AssociatedObjectTextChanged;
        }

        private void AssociatedObjectTextChanged(object sender, TextChangedEventArgs args)
        {
            // Only equality counts. With MaxLength 4, typing the fourth character commits, but
            // text set longer in code does not. MaxLength 0 means no limit, so then only empty
            // text commits.
            if (this.AssociatedObject.MaxLength == this.AssociatedObject.Text.Length)
            {
                var bindingExpression = BindingOperations.GetBindingExpression(this.AssociatedObject, System.Windows.Controls.TextBox.TextProperty);
            
                if (bindingExpression != null)
                {
                    bindingExpression.UpdateSource();
                }
            }
        }
    }
}
