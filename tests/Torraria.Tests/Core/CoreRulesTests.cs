/*
 * Checks core view-model and service rules against the container returned by CoreTestHost.Start,
 * one fresh host per test. Tests that need controlled data register fakes, built from member names
 * paired with lambdas, before resolving the object under test. Assertions read the resulting
 * view-model state, service answers or a messenger message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Plugin.Messenger;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto.CarReports;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Xunit;

namespace Torraria.Tests.Core
{
    /// <summary>
    /// xUnit runs the tests of one named collection one at a time, never in parallel with each
    /// other.
    /// </summary>
    [Collection(CoreContainerCollection.Name)]
    public class CoreRulesTests
    {
        [Fact]
        public async Task CarSearchChecksPlateLooselyWhileTypingAndStrictlyOnSearch()
        {
            var search = CoreTestHost.Start().Resolve<CarSearchViewModel>();

            // While typing, the plate is uppercased and grouped with dashes, so "xx123x" reads
            // back as "XX-123-X" with no error text.
            search.LicensePlateNumber = "xx123x";
            Assert.Equal("XX-123-X", search.LicensePlateNumber);
            Assert.Equal(string.Empty, search.InputErrorText);

            // Input with a character no plate has is refused and the last good plate stays.
            search.LicensePlateNumber = "xx12!";
            Assert.Equal("XX-123-X", search.LicensePlateNumber);
            Assert.Equal("The license plate contains invalid characters", search.InputErrorText);

            // "ab12" has only allowed characters, so typing accepts it; the too-short error
            // appears only once the search command runs.
            search.LicensePlateNumber = "ab12";
            await search.SearchCarLicensePlateNumberCommand.ExecuteAsync();
            Assert.Equal("The license plate is too short", search.InputErrorText);

            // Six letters pass while typing but match no Dutch plate pattern.
            search.LicensePlateNumber = "abcdef";
            await search.SearchCarLicensePlateNumberCommand.ExecuteAsync();
            Assert.Equal("Invalid license plate", search.InputErrorText);
        }

        [Fact]
        public async Task MyTorrariaFavouritesShowThreeListsAtMostOrTheEmptyState()
        {
            var ioc = CoreTestHost.Start();
            // The GetCustomCarLists lambda reads the variable lists at call time, so reassigning
            // it before Refresh changes what the section receives.
            IList<CarList> lists = Enumerable.Range(1, 5).Select(i => new CarList { Title = $"List {i}", Cars = new List<Car>() }).ToList();
            ioc.RegisterSingleton(Fake<IConnectivityService>.Create(("get_IsConnected", _ => true)));
            ioc.RegisterSingleton(Fake<ITorrariaAccountService>.Create());
            ioc.RegisterSingleton(Fake<ICarListService>.Create(("GetCustomCarLists", _ => lists)));

            var section = ioc.Resolve<IMyTorrariaFavouritesSection>();
            await section.Initialize();

            // Five lists give five cells: three list cells, then a secondary button and a product
            // button, so lists four and five get no cell.
            Assert.Equal(5, section.SectionCells.Count);
            Assert.All(section.SectionCells.Take(3), cell => Assert.IsAssignableFrom<IMyTorrariaSectionCarListCell>(cell));
            Assert.IsAssignableFrom<ISecondaryButtonCell>(section.SectionCells[3]);
            Assert.IsAssignableFrom<ICarReportSectionProductButtonCell>(section.SectionCells[4]);

            lists = new List<CarList>();
            await section.Refresh();

            Assert.IsAssignableFrom<IMyTorrariaSectionEmptyStateCell>(Assert.Single(section.SectionCells));
        }

        // With no list cached (expired, or not fetched at start), the list fetched after the add would already hold the car.
        [Fact]
        public async Task AMyCarAddedWhileNoListIsCachedIsReportedAddedAndListedOnce()
        {
            var ioc = CoreTestHost.Start();
            var server = new List<MyCarDto>();
            // AddToMyCars stores the DTO it receives and returns it; GetMyCarList returns a copy
            // of everything stored so far.
            ioc.RegisterSingleton(Fake<IMyCarClient>.Create(("AddToMyCars", a => { server.Add((MyCarDto)a[0]); return a[0]; }),
                                                            ("GetMyCarList", _ => server.ToList())));
            var myCars = ioc.Resolve<IMyCarService>();

            Assert.True(await myCars.AddCarToMyCars(new CarReport { Car = new Car { LicensePlateNumber = "HN47ZV" } }));
            // A car counted twice, once from the add and once from the refetched list, would fail
            // Single.
            Assert.Single(await myCars.GetMyCarList());
        }

        // The device test's mandate return is pending; a valid mandate's return tells the dialog the account has one.
        [Fact]
        public async Task AParkingAccountLinkWithAValidMandateSaysTheAccountHasOne()
        {
            var ioc = CoreTestHost.Start();
            ParkingAccountUpdateMessage parkingUpdate = null;
            // The strong reference keeps the handler alive for the whole test; disposing the token
            // at the end ends the subscription.
            using var parkingToken = ioc.Resolve<IMvxMessenger>().Subscribe<ParkingAccountUpdateMessage>(m => parkingUpdate = m, MvxReference.Strong);

            await ioc.Resolve<IDeepLinkService>().DeepLinkUrl("torraria://torraria.example/parkingaccount?status=MandateValid");

            // If no message arrives, parkingUpdate stays null and this line throws, which also
            // fails the test.
            Assert.True(parkingUpdate.HasMandate);
        }
    }
}
