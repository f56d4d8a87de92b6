// Stand-in for System.Windows.Interactivity (Blend SDK): behaviours attached to elements.
namespace System.Windows.Interactivity
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// A behaviour that can be attached to one object.
    /// </summary>
    public abstract class Behavior : DependencyObject
    {
        private readonly Type associatedType;

        /// <summary>
        /// Initializes a new instance of the <see cref="Behavior"/> class.
        /// </summary>
        /// <param name="associatedType">The type of object the behaviour can be attached to.</param>
        protected Behavior(Type associatedType)
        {
            this.associatedType = associatedType;
        }

        /// <summary>
        /// Gets the object the behaviour is attached to.
        /// </summary>
        protected DependencyObject AssociatedObject { get; private set; }

        /// <summary>
        /// Attaches the behaviour to an object.
        /// </summary>
        public void Attach(DependencyObject dependencyObject)
        {
            if (this.AssociatedObject != null || !this.associatedType.IsInstanceOfType(dependencyObject))
            {
                throw new InvalidOperationException("The behavior cannot be attached to this object.");
            }

            this.AssociatedObject = dependencyObject;
            this.OnAttached();
        }

        /// <summary>
        /// Detaches the behaviour from its object.
        /// </summary>
        public void Detach()
        {
            this.OnDetaching();
            this.AssociatedObject = null;
        }

        /// <summary>
        /// Called after the behaviour is attached.
        /// </summary>
        protected virtual void OnAttached()
        {
        }

        /// <summary>
        /// Called before the behaviour is detached.
        /// </summary>
        protected virtual void OnDetaching()
        {
        }
    }

    /// <summary>
    /// A behaviour for objects of type <typeparamref name="T"/>.
    /// </summary>
    public abstract class Behavior<T> : Behavior
        where T : DependencyObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Behavior{T}"/> class.
        /// </summary>
        protected Behavior()
            : base(typeof(T))
        {
        }

        /// <summary>
        /// Gets the object the behaviour is attached to.
        /// </summary>
        protected new T AssociatedObject
        {
            get { return (T)base.AssociatedObject; }
        }
    }

    /// <summary>
    /// The behaviours of one object: adding a behaviour attaches it to the object.
    /// </summary>
    public class BehaviorCollection : Collection<Behavior>
    {
        private readonly DependencyObject owner;

        internal BehaviorCollection(DependencyObject owner)
        {
            this.owner = owner;
        }

        /// <inheritdoc />
        protected override void InsertItem(int index, Behavior item)
        {
            item.Attach(this.owner);
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// Gives access to the behaviours of an object.
    /// </summary>
    public static class Interaction
    {
        private static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("Behaviors", typeof(BehaviorCollection), typeof(Interaction), new PropertyMetadata(null));

        /// <summary>
        /// Gets the behaviours of an object, created on first request.
        /// </summary>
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
