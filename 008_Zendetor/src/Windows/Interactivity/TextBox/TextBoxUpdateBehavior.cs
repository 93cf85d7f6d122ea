/*
 * Commits a TextBox's bound text to its source when a chosen key goes down. It listens on
 * PreviewKeyDown, which tunnels before the box acts on the key, and marks a matching key handled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace Zendetor.Windows.Interactivity.TextBox
{
    public class TextBoxUpdateBehavior:Behavior<System.Windows.Controls.TextBox>
    {
        /// <summary>
        /// It is registered without metadata, so an unset Key is Key.None.
        /// </summary>
        public static readonly DependencyProperty KeyProperty;

        static TextBoxUpdateBehavior()
        {
            TextBoxUpdateBehavior.KeyProperty=DependencyProperty.Register("Key",typeof(Key),typeof(TextBoxUpdateBehavior));
        }

        public TextBoxUpdateBehavior()
        {
        }

        public Key Key
        {
            get{return(Key)GetValue(TextBoxUpdateBehavior.KeyProperty);}
            set{SetValue(TextBoxUpdateBehavior.KeyProperty,value);}
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            this.AssociatedObject.PreviewKeyDown+=this.AssociatedObjectPreviewKeyDown;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            this.AssociatedObject.PreviewKeyDown-=this.AssociatedObjectPreviewKeyDown;
        }

        private void AssociatedObjectPreviewKeyDown(object sender,KeyEventArgs args)
        {
            if(this.Key!=args.Key)
            {
                return;
            }

            // This is null when Text has no binding, but the key is still marked handled below.
            var bindingExpression=BindingOperations.GetBindingExpression(this.AssociatedObject,System.Windows.Controls.TextBox.TextProperty);

            if(bindingExpression!=null)
            {
                bindingExpression.UpdateSource();
            }

            // A handled PreviewKeyDown keeps the box from processing the key. Enter, for example,
            // inserts no line even with AcceptsReturn.
            args.Handled=true;
        }
    }
}
