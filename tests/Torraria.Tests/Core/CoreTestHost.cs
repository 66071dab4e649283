using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using Torraria.Backend;
using Torraria.Core;
using Torraria.Core.Localization;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Dto.Payments;
using Torraria.Settings;
using Xablu.WebApiClient;
using Xamarin.Essentials;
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
            // A new data folder each start, so that no test reads what another test or run cached.
            Environment.SetEnvironmentVariable("TORRARIA_APP_DATA", Directory.CreateTempSubdirectory("torraria-core-tests-").FullName);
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

        /// <summary>Points every app URL at a free local port before any test reads Config.</summary>
        [ModuleInitializer]
        internal static void PointTheAppAtTheTestBackend()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
            listener.Stop();
            foreach (var name in new[] { "TORRARIA_API_BASE_URL", "TORRARIA_FUNCTIONS_BASE_URL", "TORRARIA_STICKER_ORDER_BASE_URL" })
                Environment.SetEnvironmentVariable(name, url + "/api/");
            Environment.SetEnvironmentVariable("CLOUDINARY_UPLOAD_URL", url + "/v1_1/test/image/upload");
            Environment.SetEnvironmentVariable("FIREBASE_REMOTE_CONFIG_URL", url);
        }

        /// <summary>
        /// The backend stand-in, started in this process on the app's port with the test's store, so that a test can pay
        /// its own order (Store.Pay); the app never can.
        /// </summary>
        public static async Task<WebApplication> StartBackend(Store store)
        {
            WebApiClientFactory.RetryBaseDelay = TimeSpan.FromMilliseconds(10);
            var backend = Torraria.Backend.Program.Build(new Uri(Config.ApiBaseUrl).Port, store);
            await backend.StartAsync();
            return backend;
        }

        /// <summary>
        /// The device the app of the running test registered: a retry of an earlier test's app, sent with its own token,
        /// can reach this test's backend on the same port and add another.
        /// </summary>
        public static Torraria.Backend.Device AppDevice(this Store store)
            => store.Devices[Mvx.IoCProvider.Resolve<ISecureCache>().Get(Config.DeviceInfoTokenCacheKey).GetAwaiter().GetResult()];

        /// <summary>The test's own payment: an order of the device's, made paid in the stand-in.</summary>
        public static void PayNewOrder(this Store store, string productCode, string plate)
            => store.Pay(store.NewOrder(store.AppDevice().Data, store.Product(productCode), plate, PaymentMechanism.Mollie));

        /// <summary>Follows the return link into the app (torraria://) on the page the app last opened in the browser.</summary>
        public static async Task FollowTheBrowserPagesReturnLink(this IMvxIoCProvider ioc)
        {
            var page = await new HttpClient().GetStringAsync(DeviceRequests.Recent.Last(r => r.Kind == "Browser").Text);
            await ioc.Resolve<IDeepLinkService>().DeepLinkUrl(WebUtility.HtmlDecode(Regex.Match(page, "href=\"(torraria://[^\"]+)\"").Groups[1].Value));
        }

        /// <summary>A view model as navigation makes it: constructed, prepared, initialized.</summary>
        public static async Task<T> Open<T>(this IMvxIoCProvider ioc, Action<T> prepare) where T : class, IMvxViewModel
        {
            var viewModel = (T)(ioc.CanResolve(typeof(T)) ? ioc.Resolve(typeof(T)) : ioc.IoCConstruct(typeof(T)));
            prepare(viewModel);
            await viewModel.Initialize();
            return viewModel;
        }
    }

    /// <summary>
    /// A test of the app's view models over the real services against a backend stand-in of its own, hosted in this
    /// process (CoreTestHost.StartBackend); screens go to a presenter that shows nothing, a confirmation is answered yes.
    /// </summary>
    public abstract class BackendTests : IAsyncLifetime
    {
        private protected readonly Store _store = new Store();
        private protected readonly Screens _screens = new Screens();
        private protected IMvxIoCProvider _ioc;
        private WebApplication _backend;

        public virtual async Task InitializeAsync()
        {
            _backend = await CoreTestHost.StartBackend(_store);
            _ioc = CoreTestHost.Start();
            _ioc.RegisterSingleton<IMvxViewPresenter>(_screens);
            _ioc.RegisterSingleton(Fake<IUserDialogService>.Create(("ConfirmAsync", _ => true)));
        }

        public async Task DisposeAsync() => await _backend.DisposeAsync();
    }

    /// <summary>A presenter that shows nothing: it hands each shown view model to the test.</summary>
    internal sealed class Screens : IMvxViewPresenter
    {
        private readonly List<IMvxViewModel> _shown = new List<IMvxViewModel>();
        public readonly List<IMvxViewModel> Closed = new List<IMvxViewModel>();

        public Task<bool> Show(MvxViewModelRequest request)
        {
            lock (_shown) _shown.Add(request.ViewModelInstance);
            return Task.FromResult(true);
        }

        public Task<bool> Close(IMvxViewModel viewModel)
        {
            lock (_shown) Closed.Add(viewModel);
            return Task.FromResult(true);
        }

        public async Task<T> Next<T>() where T : class, IMvxViewModel
        {
            for (var i = 0; i < 300; i++)
            {
                lock (_shown)
                {
                    var shown = _shown.OfType<T>().FirstOrDefault();
                    if (shown != null)
                    {
                        _shown.Remove(shown);
                        return shown;
                    }
                }

                await Task.Delay(50);
            }

            throw new TimeoutException($"{typeof(T).Name} was not shown; shown: {string.Join(", ", _shown.Select(s => s.GetType().Name))}");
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
