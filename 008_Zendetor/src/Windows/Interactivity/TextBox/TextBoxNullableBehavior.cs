/*
 * Shows a templated prompt over a TextBox while its text is null or empty. Once the box has
 * loaded, the behavior puts a PromptAdorner into the box's adorner layer. It binds the adorner's
 * PromptTemplate one way to its own, so setting the template on the behavior restyles the prompt.
 * The adorner hosts one Control whose Template is bound to that property. On every TextChanged it
 * switches the control between Visible and Hidden and asks the layer to update. Detaching drops
 * the Loaded handler and the prompt adorners, and an adorner that leaves its layer unsubscribes
 * from the box.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Interactivity;
using System.Windows.Media;

namespace Zendetor.Windows.Interactivity.TextBox
{
    public class TextBoxNullableBehavior : Behavior<System.Windows.Controls.TextBox>
    {
        /// <summary>
        /// It is registered without metadata, so it defaults to null, and the prompt control then
        /// has no template to draw.
        /// </summary>
        public static readonly DependencyProperty PromptTemplateProperty;

        static TextBoxNullableBehavior()
        {
            TextBoxNullableBehavior.PromptTemplateProperty=DependencyProperty.Register("PromptTemplate",typeof(ControlTemplate),typeof(TextBoxNullableBehavior));

        }

        public TextBoxNullableBehavior()
        {
           
        }

        public ControlTemplate PromptTemplate
        {
            get { return (ControlTemplate)GetValue(TextBoxNullableBehavior.PromptTemplateProperty); }
            set { SetValue(TextBoxNullableBehavior.PromptTemplateProperty,value); }
        }

        /// <summary>
        /// The Loaded handler, kept so that detaching can remove it.
        /// </summary>
        private RoutedEventHandler _loaded;

        protected override void OnAttached()
        {
            base.OnAttached();

            // The adorner layer is found by walking up the visual tree, so the lookup waits for
            // Loaded. A Loaded that passes the check adds a PromptAdorner unless the box has one
            // already (it is loaded again, e.g. by switching tabs).
            this.AssociatedObject.Loaded+=this._loaded=(sender,args) =>
                                              {
                                                  if(!this.AssociatedObject.IsLoaded)
                                                  {
                                                      return;
                                                  }

                                                  // The lookup returns null when no ancestor provides
                                                  // an adorner layer, and then no prompt is added.
                                                  var adornerLayer=AdornerLayer.GetAdornerLayer(this.AssociatedObject);

                                                  // GetAdorners returns null, not an empty array, for
                                                  // an element with no adorners, so the fallback keeps
                                                  // OfType from failing.
                                                  if(adornerLayer!=null && !(adornerLayer.GetAdorners(this.AssociatedObject) ?? new Adorner[0]).OfType<PromptAdorner>().Any())
                                                  {
                                                      var promptAdorner=new PromptAdorner(this.AssociatedObject);
                                                      // The source is the behavior itself, so later
                                                      // changes to its PromptTemplate reach the adorner
                                                      // that is already in the layer.
                                                      var binding=new Binding("PromptTemplate") { Source=this,Mode=BindingMode.OneWay };
                                                      promptAdorner.SetBinding(PromptAdorner.PromptTemplateProperty,binding);
                                                      adornerLayer.Add(promptAdorner);
                                                  }
                                              };
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            // Removing a handler needs the same delegate instance that was added, which is why the
            // lambda is kept in _loaded.
            this.AssociatedObject.Loaded-=this._loaded;

            var adornerLayer=AdornerLayer.GetAdornerLayer(this.AssociatedObject);

            if(adornerLayer!=null)
            {
                // Only PromptAdorner instances are removed, so other adorners on the box stay; a
                // box without adorners has none to remove.
                foreach(var adorner in (adornerLayer.GetAdorners(this.AssociatedObject) ?? new Adorner[0]).OfType<PromptAdorner>())
                {
                    adornerLayer.Remove(adorner);
                }
            }
        }

        public class PromptAdorner : Adorner
        {
            public static readonly DependencyProperty PromptTemplateProperty;

            /// <summary>
            /// Holds the single prompt Control. VisualChildrenCount and GetVisualChild expose it so
            /// the adorner renders it and lays it out.
            /// </summary>
            private readonly VisualCollection _visuals;

            static PromptAdorner()
            {
                TextBoxNullableBehavior.PromptAdorner.PromptTemplateProperty=DependencyProperty.Register("PromptTemplate",typeof(ControlTemplate),typeof(TextBoxNullableBehavior.PromptAdorner));
            }

            public PromptAdorner(System.Windows.Controls.TextBox textbox)
                : base(textbox)
            {
                if(textbox == null)
                {
                    throw new ArgumentNullException("textbox");
                }

                // Visibility follows TextChanged from the text the box holds now, while the prompt is
                // in an adorner layer.
                textbox.TextChanged+=this.AdornerElementTextChanged;

                // A plain Control shows whatever its Template draws, so the prompt's look comes
                // entirely from the bound template.
                var control=new Control();
                var binding=new Binding("PromptTemplate") { Source=this,Mode=BindingMode.OneWay };
                control.SetBinding(System.Windows.Controls.Control.TemplateProperty,binding);

                this._visuals=new VisualCollection(this);
                this._visuals.Add(control);

                // Clicks on the prompt fall through to the TextBox underneath, so the box still
                // gets the mouse where the prompt is drawn.
                this.IsHitTestVisible=false;

                // Sets the first visibility from the text the box holds now. The handler never
                // reads its args, so null is accepted.
                this.AdornerElementTextChanged(textbox,null);
            }

            /// <summary>
            /// A prompt taken out of its layer (on detach, or by the layer once the box has left
            /// the tree) stops following the text.
            /// </summary>
            protected override void OnVisualParentChanged(DependencyObject oldParent)
            {
                base.OnVisualParentChanged(oldParent);

                if(this.VisualParent==null)
                {
                    ((System.Windows.Controls.TextBox)this.AdornedElement).TextChanged-=this.AdornerElementTextChanged;
                }
            }

            public ControlTemplate PromptTemplate
            {
                get { return (ControlTemplate)GetValue(TextBoxNullableBehavior.PromptAdorner.PromptTemplateProperty); }
                set { this.SetValue(TextBoxNullableBehavior.PromptAdorner.PromptTemplateProperty,value); }
            }

            protected override int VisualChildrenCount
            {
                get { return this._visuals.Count; }
            }

            protected override Visual GetVisualChild(int index)
            {
                return this._visuals[index];
            }

            protected override Size ArrangeOverride(Size final)
            {
                final=base.ArrangeOverride(final);

                // Each control is arranged at the origin with the whole size the adorner was
                // given, so the prompt covers the adorned box.
                foreach(var control in this._visuals.OfType<Control>())
                {
                    var result=new Rect(new Point(),final);
                    control.Arrange(result);
                }

                return final;
            }

            private void AdornerElementTextChanged(object sender,TextChangedEventArgs args)
            {
                var textbox=sender as System.Windows.Controls.TextBox;

                if(textbox == null)
                {
                    return;
                }

                // Null and empty text both count as empty. Text made only of spaces does not, and
                // it hides the prompt.
                var visibility=String.IsNullOrEmpty(textbox.Text);

                foreach(var control in this._visuals.OfType<Control>())
                {
                    // Hidden keeps the control's layout slot, so showing it again needs no new
                    // measure.
                    control.Visibility=visibility?Visibility.Visible:Visibility.Hidden;
                }

                var adornerLayer=AdornerLayer.GetAdornerLayer(textbox);

                if(adornerLayer!=null)
                {
                    // The layer re-renders its adorners, so the changed visibility shows at once.
                    adornerLayer.Update();
                }
            }
        }
    }
}
