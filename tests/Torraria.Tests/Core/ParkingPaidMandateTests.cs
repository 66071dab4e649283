using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using Torraria.Backend;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels;
using Torraria.Domain.Models.Parking;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Xablu.WebApiClient;
using Xunit;

namespace Torraria.Tests.Core
{
    /// <summary>
    /// Parking past the mandate: the test marks the mandate paid (Store.TestPaidMandates, which nothing the app
    /// reaches can set), then starts, stops, finds the session in the history and opens its receipt through the
    /// app's view models over the real services against the backend stand-in hosted here (as PurchasedChecksTests).
    /// </summary>
    [Collection(CoreContainerCollection.Name)]
    public class ParkingPaidMandateTests : IAsyncLifetime
    {
        private const string Plate = "GZ-123-K";
        private readonly Store _store = new Store { TestPaidMandates = true };
        private readonly List<WebApplication> _backends = new List<WebApplication>();
        private readonly List<IMvxViewModel> _shown = new List<IMvxViewModel>();
        private IMvxIoCProvider _ioc;

        public async Task InitializeAsync()
        {
            WebApiClientFactory.RetryBaseDelay = TimeSpan.FromMilliseconds(10);
            var backend = Torraria.Backend.Program.Build(new Uri(Config.ApiBaseUrl).Port, _store); // PurchasedChecksTests pointed the app there
            await backend.StartAsync();
            _backends.Add(backend);

            _ioc = CoreTestHost.Start();
            _ioc.RegisterSingleton<IMvxViewPresenter>(Fake<IMvxViewPresenter>.Create(
                ("Show", a => { lock (_shown) _shown.Add(((MvxViewModelRequest)a[0]).ViewModelInstance); return true; }), ("Close", _ => true)));
            _ioc.RegisterSingleton(Fake<IUserDialogService>.Create(("ConfirmAsync", _ => true)));
        }

        public async Task DisposeAsync()
        {
            foreach (var backend in _backends) await backend.DisposeAsync();
        }

        [Fact]
        public async Task WithAPaidMandateParkingStartsStopsAndItsReceiptIsInTheHistory()
        {
            await _ioc.Resolve<Torraria.Domain.Contracts.ILocalizationService>().SetNewLanguage("nl-NL"); // sets the app culture as the app start does
            var accounts = _ioc.Resolve<ITorrariaAccountService>();
            await accounts.CreateTorrariaAccount("parkeer@example.nl");
            await accounts.VerifyCreateTorrariaAccount(_store.Devices.Values.Single().Pending.Code);
            var parkingService = _ioc.Resolve<IParkingService>();
            await parkingService.CreatePaymentMandateUrl(); // the mandate page; the test's flag makes it paid
            parkingService.SetSelectedVehicleForParkingCache(Plate);

            var parking = (ParkingViewModel)_ioc.IoCConstruct(typeof(ParkingViewModel));
            await parking.Initialize();
            await parking.OnTabSelected();
            parking.SelectedParkingSpot = parking.ParkingSpots.First();
            var starting = parking.StartParkingCommand.ExecuteAsync(); // done when the summary closes
            var summary = await Next<ParkingSummaryViewModel>();
            await summary.Initialize();
            await summary.StartParkingCommand.ExecuteAsync();
            await starting;
            Assert.True(parking.IsParking);

            await parking.StopParkingCommand.ExecuteAsync();
            var receipt = await Next<ParkingReceiptViewModel>();
            Assert.Equal(parking.ParkingSpots.First().SellingPointId.ToString(), receipt.SellingPointId);

            var history = (ParkingHistoryViewModel)_ioc.IoCConstruct(typeof(ParkingHistoryViewModel));
            await history.Initialize();
            await history.ParkingHistoryItemSelectedCommand.ExecuteAsync(Assert.Single(history.ParkingHistoryCells));
            Assert.Equal(receipt.StartDate, (await Next<ParkingReceiptViewModel>()).StartDate);
        }

        private async Task<T> Next<T>() where T : class, IMvxViewModel
        {
            for (var i = 0; i < 100; i++, await Task.Delay(50))
                lock (_shown)
                    if (_shown.OfType<T>().FirstOrDefault() is T shown)
                    {
                        _shown.Remove(shown);
                        return shown;
                    }

            throw new TimeoutException($"{typeof(T).Name} was not shown; shown: {string.Join(", ", _shown.Select(s => s.GetType().Name))}");
        }
    }
}
