// Stand-in for MvvmCross (not served here): a working IoC container.
// Singletons, lazy singletons (built once on first resolve, thread-safe), types (built on every resolve) and
// factories; constructor injection picks the greediest public constructor whose parameters all resolve
// (a parameter with a default value that does not resolve takes its default).
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace MvvmCross.IoC
{
    public class MvxIoCResolveException : Exception
    {
        public MvxIoCResolveException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class MvxIoCProvider : IMvxIoCProvider
    {
        private static MvxIoCProvider _instance;
        private readonly ConcurrentDictionary<Type, Func<object>> _resolvers = new ConcurrentDictionary<Type, Func<object>>();

        public static IMvxIoCProvider Instance => LazyInitializer.EnsureInitialized(ref _instance, () => new MvxIoCProvider());

        /// <summary>Replaces the current container by an empty one (which holds only itself as IMvxIoCProvider).</summary>
        public static IMvxIoCProvider Initialize()
        {
            // Initialize always replaces the container with an empty one here, unlike MvvmCross,
            // which returns the existing container when one is already set.
            _instance = new MvxIoCProvider();
            return _instance;
        }

        public MvxIoCProvider()
        {
            RegisterSingleton<IMvxIoCProvider>(this);
        }

        public bool CanResolve<T>() where T : class => CanResolve(typeof(T));
        public bool CanResolve(Type type) => _resolvers.ContainsKey(type);

        public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            if (!_resolvers.TryGetValue(type, out var resolver))
                throw new MvxIoCResolveException($"Failed to resolve type {type.FullName}: nothing is registered for it");
            return resolver();
        }

        public bool TryResolve<T>(out T resolved) where T : class
        {
            var found = TryResolve(typeof(T), out var value);
            resolved = value as T;
            return found;
        }

        public bool TryResolve(Type type, out object resolved)
        {
            resolved = null;
            if (!_resolvers.TryGetValue(type, out var resolver)) return false;
            resolved = resolver();
            return true;
        }

        public T IoCConstruct<T>() where T : class => (T)IoCConstruct(typeof(T));

        public object IoCConstruct(Type type)
        {
            foreach (var ctor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var parameters = ctor.GetParameters();
                if (!parameters.All(p => CanResolve(p.ParameterType) || p.HasDefaultValue)) continue;
                var args = parameters.Select(p => CanResolve(p.ParameterType) ? Resolve(p.ParameterType) : p.DefaultValue).ToArray();
                try
                {
                    return ctor.Invoke(args);
                }
                catch (TargetInvocationException ex)
                {
                    throw new MvxIoCResolveException($"Constructor of {type.FullName} failed: {ex.InnerException?.Message}", ex.InnerException);
                }
            }

            var missing = type.GetConstructors().SelectMany(c => c.GetParameters()).Where(p => !CanResolve(p.ParameterType) && !p.HasDefaultValue)
                .Select(p => p.ParameterType.Name).Distinct();
            throw new MvxIoCResolveException($"Failed to construct {type.FullName}: no public constructor whose parameters all resolve (unresolved: {string.Join(", ", missing)})");
        }

        public void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom => RegisterType(typeof(TFrom), typeof(TTo));
        public void RegisterType<TType>() where TType : class => RegisterType(typeof(TType), typeof(TType));
        public void RegisterType<TInterface>(Func<TInterface> constructor) where TInterface : class => _resolvers[typeof(TInterface)] = () => constructor();
        public void RegisterType(Type tFrom, Type tTo) => _resolvers[tFrom] = () => IoCConstruct(tTo);

        public void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class => RegisterSingleton(typeof(TInterface), theObject);
        public void RegisterSingleton<TInterface>(Func<TInterface> theConstructor) where TInterface : class => RegisterLazy(typeof(TInterface), () => theConstructor());
        public void RegisterSingleton(Type tInterface, object theObject) => _resolvers[tInterface] = () => theObject;

        public void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => RegisterLazy(typeof(TInterface), () => IoCConstruct(typeof(TType)));
        public void LazyConstructAndRegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class
            => RegisterLazy(typeof(TInterface), () => constructor());

        private void RegisterLazy(Type type, Func<object> factory)
        {
            // Built once, on the first resolve; a resolve cycle surfaces as an InvalidOperationException from Lazy.
            var lazy = new Lazy<object>(factory, LazyThreadSafetyMode.ExecutionAndPublication);
            _resolvers[type] = () => lazy.Value;
        }
    }
}
