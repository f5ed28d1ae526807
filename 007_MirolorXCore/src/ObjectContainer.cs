using System;

namespace Mirolor.XCore
{
    /// <summary>
    /// The container that ObjectContainer hands its registrations to; the platform sets one at start.
    /// </summary>
    public interface IObjectContainer
    {
        void Register<TService, TImplementation>(LifeStyle lifeStyle)
            where TService : class
            where TImplementation : class, TService;

        void RegisterInstance<TService>(TService instance) where TService : class;

        /// <summary>
        /// Gives null for a type that was never registered.
        /// </summary>
        object Resolve(Type type);
    }

    /// <summary>
    /// The app's service locator: services are registered at start and resolved by interface.
    /// </summary>
    public static class ObjectContainer
    {
        static IObjectContainer container;

        public static void SetContainer(IObjectContainer objectContainer)
        {
            container = objectContainer;
        }

        public static void Register<TService, TImplementation>(LifeStyle lifeStyle = LifeStyle.Transient)
            where TService : class
            where TImplementation : class, TService
        {
            container.Register<TService, TImplementation>(lifeStyle);
        }

        public static void RegisterInstance<TService>(TService instance) where TService : class
        {
            container.RegisterInstance(instance);
        }

        public static TService Resolve<TService>() where TService : class
        {
            return (TService)Resolve(typeof(TService));
        }

        public static object Resolve(Type type)
        {
            return container == null ? null : container.Resolve(type);
        }
    }
}
