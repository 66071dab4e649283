/*
 * Declares the dependency container. It registers types, factories and ready-made instances,
 * either per resolve or as singletons, and resolves them. TryResolve reports through its bool
 * result whether resolving succeeded.
 */
using System;

namespace Torraria.Services.Features.Common.Services
{
    public interface IIocService
    {
        T Resolve<T>() where T : class;

        void LazyConstructAndRegisterSingleton<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface;
        
        void RegisterSingleton<TInterface>(Func<TInterface> theConstructor)
            where TInterface : class;

        void RegisterType<TInterface>(Func<TInterface> func)
            where TInterface : class;

        void RegisterSingleton<TInterface>(TInterface theObject)
            where TInterface : class;

        /// <summary>
        /// Maps TFrom to a concrete TTo, and the constraint forces TTo to implement TFrom.
        /// </summary>
        void RegisterType<TFrom, TTo>()
            where TFrom : class
            where TTo : class, TFrom;

        void RegisterType<TType>()
            where TType : class;

        void LazyConstructAndRegisterSingleton<TInterface>(Func<TInterface> constructor)
            where TInterface : class;

        /// <summary>
        /// Unlike Resolve, success is reported through the return value, with the instance in the
        /// out parameter.
        /// </summary>
        bool TryResolve<T>(out T resolved) where T : class;
    }
}
