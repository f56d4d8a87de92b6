// Stand-in for the application framework's view association (Qiagen.ApplicationFramework.Presentation.Utility): which view a view model shows.
namespace Qiagen.ApplicationFramework.Presentation.Utility
{
    using System;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Records in the container which view type belongs to a view model type.
    /// </summary>
    public static class AssociatedViewExtensions
    {
        private const string NamePrefix = "AssociatedView:";

        /// <summary>
        /// Associates the view type with the view model type: the view model's Prepare creates
        /// a view of that type and binds it.
        /// </summary>
        /// <typeparam name="TViewModel">The view model type.</typeparam>
        /// <typeparam name="TView">The view type.</typeparam>
        /// <param name="container">The container.</param>
        /// <returns>The container.</returns>
        public static IUnityContainer InjectAssociatedViewType<TViewModel, TView>(this IUnityContainer container)
        {
            return container.RegisterInstance(typeof(Type), NamePrefix + typeof(TViewModel).AssemblyQualifiedName, typeof(TView), new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Gets the view type associated with the view model type or one of its base types, or null.
        /// </summary>
        public static Type GetAssociatedViewType(this IUnityContainer container, Type viewModelType)
        {
            for (var type = viewModelType; type != null; type = type.BaseType)
            {
                var name = NamePrefix + type.AssemblyQualifiedName;
                if (container.IsRegistered(typeof(Type), name))
                {
                    return (Type)container.Resolve(typeof(Type), name);
                }
            }

            return null;
        }
    }
}
