// Stand-in for XLabs.IoC (not served): a small dependency container and the static Resolver that
// the code asks for services.
using System;
using System.Collections.Generic;
using System.Linq;

namespace XLabs.Ioc
{
    public interface IResolver
    {
        T Resolve<T>() where T : class;

        object Resolve(Type type);
    }

    public interface IDependencyContainer
    {
        IResolver GetResolver();

        IDependencyContainer Register<T>(T instance) where T : class;

        IDependencyContainer Register<T, TImpl>() where T : class where TImpl : class, T;

        IDependencyContainer RegisterSingle<T, TImpl>() where T : class where TImpl : class, T;
    }

    /// <summary>
    /// Keeps a factory per service type. A type is built with the constructor whose parameters the
    /// container can all resolve, taking the one with the most; an unregistered type gives null.
    /// </summary>
    public class SimpleContainer : IDependencyContainer, IResolver
    {
        readonly Dictionary<Type, Func<object>> factories = new Dictionary<Type, Func<object>>();
        readonly object lockObj = new object();

        public IResolver GetResolver()
        {
            return this;
        }

        public IDependencyContainer Register<T>(T instance) where T : class
        {
            lock (lockObj) factories[typeof(T)] = () => instance;
            return this;
        }

        public IDependencyContainer Register<T, TImpl>() where T : class where TImpl : class, T
        {
            lock (lockObj) factories[typeof(T)] = () => Create(typeof(TImpl));
            return this;
        }

        public IDependencyContainer RegisterSingle<T, TImpl>() where T : class where TImpl : class, T
        {
            var single = new Lazy<object>(() => Create(typeof(TImpl)));
            lock (lockObj) factories[typeof(T)] = () => single.Value;
            return this;
        }

        public T Resolve<T>() where T : class
        {
            return (T)Resolve(typeof(T));
        }

        public object Resolve(Type type)
        {
            Func<object> factory;
            lock (lockObj)
            {
                if (!factories.TryGetValue(type, out factory)) return null;
            }
            return factory();
        }

        object Create(Type type)
        {
            foreach (var ctor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var args = ctor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray();
                if (args.All(a => a != null))
                {
                    return ctor.Invoke(args);
                }
            }
            return Activator.CreateInstance(type, true);
        }
    }

    public static class Resolver
    {
        static IResolver current;

        public static void SetResolver(IResolver resolver)
        {
            current = resolver;
        }

        public static T Resolve<T>() where T : class
        {
            return current == null ? null : current.Resolve<T>();
        }
    }
}
