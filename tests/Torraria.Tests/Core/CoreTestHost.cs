using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Torraria.Core;
using Torraria.Core.Localization;
using Torraria.Domain.Contracts;
using Xunit;

namespace Torraria.Tests.Core
{
    /// <summary>
    /// The Core tests share the static MvvmCross container, so they run one after another.
    /// </summary>
    [CollectionDefinition(Name)]
    public class CoreContainerCollection
    {
        public const string Name = "Core container";
    }

    /// <summary>
    /// Starts a fresh container the way the platform setup does before App.Initialize: the MvvmCross
    /// basics, and doubles for the six services the platform (005) registers.
    /// </summary>
    internal static class CoreTestHost
    {
        public static IMvxIoCProvider Start()
        {
            Environment.SetEnvironmentVariable("TORRARIA_APP_DATA", Path.Combine(Path.GetTempPath(), "torraria-core-tests"));
            var ioc = MvxIoCProvider.Initialize();
            var logProvider = new MvxConsoleLogProvider();
            ioc.RegisterSingleton<IMvxLogProvider>(logProvider);
            ioc.RegisterSingleton<IMvxLog>(logProvider.GetLogFor("Tests"));
            ioc.RegisterSingleton<IMvxMainThreadAsyncDispatcher>(new MvxInlineMainThreadDispatcher());
            ioc.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
            ioc.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(ioc));
            ioc.RegisterSingleton(Fake<IAppPlatform>.Create());
            ioc.RegisterSingleton(Fake<ILocale>.Create());
            ioc.RegisterSingleton(Fake<IAnalyticsService>.Create());
            ioc.RegisterSingleton(Fake<IPdfService>.Create());
            ioc.RegisterSingleton(Fake<IRemoteConfigurationPlatformService>.Create());
            ioc.RegisterSingleton(Fake<IGpsService>.Create());
            new App().Initialize();
            return ioc;
        }
    }

    /// <summary>
    /// A double of an interface: a member answers what the test gave for its name (a Task result
    /// may be given bare), every other member answers a default (completed task, null, zero).
    /// </summary>
    public class Fake<T> : DispatchProxy where T : class
    {
        private Dictionary<string, Func<object[], object>> _answers;

        public static T Create(params (string Member, Func<object[], object> Answer)[] answers)
        {
            var fake = DispatchProxy.Create<T, Fake<T>>();
            ((Fake<T>)(object)fake)._answers = answers.ToDictionary(a => a.Member, a => a.Answer);
            return fake;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            var type = method.ReturnType;
            var resultType = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>) ? type.GetGenericArguments()[0] : null;
            object value = _answers.TryGetValue(method.Name, out var answer) ? answer(args)
                : resultType != null ? Default(resultType)
                : type == typeof(Task) ? Task.CompletedTask : Default(type);
            return resultType != null && !(value is Task)
                ? typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(resultType).Invoke(null, new[] { value })
                : value;
        }

        private static object Default(Type type) => type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
    }
}
