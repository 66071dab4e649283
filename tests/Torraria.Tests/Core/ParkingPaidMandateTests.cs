using System.Linq;
using System.Threading.Tasks;
using MvvmCross.IoC;
using Torraria.Backend;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels;
using Torraria.Services.Services.Contracts;
using Xunit;

namespace Torraria.Tests.Core
{
    /// <summary>
    /// Parking past the mandate: the test marks its account's mandate paid in the stand-in's store (nothing the app
    /// reaches can), then starts, stops, finds the session in the history and opens its receipt through the
    /// app's view models over the real services against the backend stand-in hosted here (CoreTestHost.StartBackend).
    /// </summary>
    [Collection(CoreContainerCollection.Name)]
    public class ParkingPaidMandateTests : BackendTests
    {
        private const string Plate = "GZ-123-K";

        [Fact]
        public async Task WithAPaidMandateParkingStartsStopsAndItsReceiptIsInTheHistory()
        {
            await _ioc.Resolve<Torraria.Domain.Contracts.ILocalizationService>().SetNewLanguage("nl-NL"); // sets the app culture as the app start does
            var accounts = _ioc.Resolve<ITorrariaAccountService>();
            await accounts.CreateTorrariaAccount("parkeer@example.nl");
            await accounts.VerifyCreateTorrariaAccount(_store.AppDevice().Pending.Code);
            var parkingService = _ioc.Resolve<IParkingService>();
            await parkingService.CreatePaymentMandateUrl(); // the mandate page, pending until paid
            _store.Accounts.Single().Data.MandateStatus = "paid"; // the test's own payment
            parkingService.SetSelectedVehicleForParkingCache(Plate);

            var parking = (ParkingViewModel)_ioc.IoCConstruct(typeof(ParkingViewModel));
            await parking.Initialize();
            await parking.OnTabSelected();
            parking.SelectedParkingSpot = parking.ParkingSpots.First();
            var starting = parking.StartParkingCommand.ExecuteAsync(); // done when the summary closes
            var summary = await _screens.Next<ParkingSummaryViewModel>();
            await summary.Initialize();
            await summary.StartParkingCommand.ExecuteAsync();
            await starting;
            Assert.True(parking.IsParking);

            await parking.StopParkingCommand.ExecuteAsync();
            var receipt = await _screens.Next<ParkingReceiptViewModel>();
            Assert.Equal(parking.ParkingSpots.First().SellingPointId.ToString(), receipt.SellingPointId);

            var history = (ParkingHistoryViewModel)_ioc.IoCConstruct(typeof(ParkingHistoryViewModel));
            await history.Initialize();
            await history.ParkingHistoryItemSelectedCommand.ExecuteAsync(Assert.Single(history.ParkingHistoryCells));
            Assert.Equal(receipt.StartDate, (await _screens.Next<ParkingReceiptViewModel>()).StartDate);
        }
    }
}
