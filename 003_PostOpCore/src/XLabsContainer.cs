using System;
using Mirolor.XCore;
using XLabs.Ioc;

namespace PostOp.Core
{
    /// <summary>
    /// The app's ObjectContainer on XLabs' SimpleContainer; it is also set as XLabs' Resolver, so
    /// ObjectContainer.Resolve and Resolver.Resolve give the same services.
    /// </summary>
    public class XLabsContainer : IObjectContainer
    {
        readonly SimpleContainer container = new SimpleContainer();

        public XLabsContainer()
        {
            Resolver.SetResolver(container);
        }

        public void Register<TService, TImplementation>(LifeStyle lifeStyle)
            where TService : class
            where TImplementation : class, TService
        {
            if (lifeStyle == LifeStyle.Singleton)
            {
                container.RegisterSingle<TService, TImplementation>();
            }
            else
            {
                container.Register<TService, TImplementation>();
            }
        }

        public void RegisterInstance<TService>(TService instance) where TService : class
        {
            container.Register(instance);
        }

        public object Resolve(Type type)
        {
            return container.Resolve(type);
        }
    }
}
