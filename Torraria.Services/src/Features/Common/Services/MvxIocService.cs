/*
 * Adapts the MvvmCross IoC provider to IIocService. Every member forwards its call unchanged to
 * the wrapped IMvxIoCProvider, so lifetimes and resolution rules are those of MvvmCross.
 */
using System;
using MvvmCross;
using MvvmCross.IoC;

namespace Torraria.Services.Features.Common.Services
{
  public sealed class MvxIocService : IIocService
  {
    private readonly IMvxIoCProvider _mvxIoCProvider;

    public MvxIocService(IMvxIoCProvider mvxIoCProvider)
    {
      _mvxIoCProvider = mvxIoCProvider;
    }
    public T Resolve<T>() where T : class
    {
      return _mvxIoCProvider.Resolve<T>();
    }

    /// <summary>
    /// The instance is created on the first resolve of TInterface, and the same instance is
    /// returned afterwards.
    /// </summary>
    public void LazyConstructAndRegisterSingleton<TInterface, TType>()
      where TInterface : class
      where TType : class, TInterface
    {
      _mvxIoCProvider.LazyConstructAndRegisterSingleton<TInterface, TType>();
    }

    public void RegisterSingleton<TInterface>(Func<TInterface> theConstructor)
      where TInterface : class
    {
      _mvxIoCProvider.RegisterSingleton<TInterface>(theConstructor);
    }

    /// <summary>
    /// A factory registered as a type runs on each resolve, giving a new object every time unless
    /// the factory itself reuses one.
    /// </summary>
    public void RegisterType<TInterface>(Func<TInterface> func)
      where TInterface : class
    {
      _mvxIoCProvider.RegisterType<TInterface>(func);
    }

    public void RegisterSingleton<TInterface>(TInterface theObject)
      where TInterface : class
    {
      _mvxIoCProvider.RegisterSingleton<TInterface>(theObject);
    }

    public void RegisterType<TFrom, TTo>()
      where TFrom : class
      where TTo : class, TFrom
    {
      _mvxIoCProvider.RegisterType<TFrom, TTo>();
    }

    public void RegisterType<TType>() where TType : class
    {
      _mvxIoCProvider.RegisterType<TType>();
    }

    public void LazyConstructAndRegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class
    {
      _mvxIoCProvider.LazyConstructAndRegisterSingleton<TInterface>(constructor);
    }

    public bool TryResolve<T>(out T resolved) where T : class
    {
      return _mvxIoCProvider.TryResolve<T>(out resolved);
    }

    /// <summary>
    /// Registers a factory for IIocService itself, so each resolve of IIocService calls func again.
    /// </summary>
    public void RegisterType(Func<IIocService> func)
    {
      _mvxIoCProvider.RegisterType<IIocService>(func);
    }
  }
}
