// Stand-in for System.Windows.Interactivity (Blend SDK behaviours): only the members that
// Zendetor's behaviours and views use. Behavior<T> attaches to the element whose
// Interaction.Behaviors collection it is added to.
using System.Collections.ObjectModel;
using System.Windows;

namespace System.Windows.Interactivity
{
    /// <summary>
    /// Attaching stores the element and calls OnAttached, and removing an item detaches it. Unlike
    /// the Blend SDK, nothing checks the element's type or a second attach. Clear also detaches
    /// nothing, since Collection&lt;T&gt;.Clear does not go through RemoveItem.
    /// </summary>
    public abstract class Behavior : DependencyObject
    {
        protected DependencyObject AssociatedObjectCore { get; private set; }

        internal void Attach(DependencyObject element)
        {
            AssociatedObjectCore = element;
            OnAttached();
        }

        internal void Detach()
        {
            OnDetaching();
            AssociatedObjectCore = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected T AssociatedObject
        {
            get { return (T)AssociatedObjectCore; }
        }
    }

    /// <summary>
    /// The behaviours of one element; adding one attaches it, removing one detaches it.
    /// </summary>
    public sealed class BehaviorCollection : Collection<Behavior>
    {
        private readonly DependencyObject _owner;

        internal BehaviorCollection(DependencyObject owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, Behavior item)
        {
            base.InsertItem(index, item);
            item.Attach(_owner);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Detach();
            base.RemoveItem(index);
        }
    }

    public static class Interaction
    {
        private static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached(
            "ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection(obj);
                obj.SetValue(BehaviorsProperty, behaviors);
            }
            return behaviors;
        }
    }
}
