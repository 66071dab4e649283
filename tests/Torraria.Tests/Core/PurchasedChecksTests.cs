/*
 * Drives five product flows through their view models. Each test opens a view model with
 * _ioc.Open, starts a command without awaiting it, and takes the next screen from _screens.Next to
 * act on it. It awaits the command only once that screen has been answered. In the paid flows the
 * test marks an order paid in _store, then either closes checkout with a Purchased result or
 * follows the browser page's return link, so the held command can finish. The assertions compare
 * view model text with values worked out from the Vehicles data or read back from _store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using Torraria.Backend;
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels;
using Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput;
using Torraria.Core.Features.EnvironmentSticker.ViewModels;
using Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFill;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.Checkout;
using Torraria.Core.ViewModels.CustomVehicleReports;
using Torraria.Core.ViewModels.KilometerChecks;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels.Contracts;
using Torraria.Core.ViewModels.MarketValuations;
using Torraria.Core.ViewModels.TorrariaPlusPromotions;
using Torraria.Core.ViewModels.TotalCostOfOwnerships;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto;
using Torraria.Dto.Payments;
using Torraria.Services.Services.Contracts;
using Xunit;

namespace Torraria.Tests.Core
{
    /// <summary>
    /// Valuation, kilometer check, cost of ownership, environment sticker and custom report, each through its view
    /// models over the real services against the backend stand-in, started in this process so that a test can pay
    /// its own order (Store.Pay); the app never can. Screens are recorded by a presenter that shows nothing.
    /// </summary>
    [Collection(CoreContainerCollection.Name)]
    public class PurchasedChecksTests : BackendTests
    {
        /// <summary>
        /// Every test uses this one plate, so Vehicles.Find(Plate) and the orders paid with
        /// PayNewOrder refer to the same car.
        /// </summary>
        private const string Plate = "GZ-123-K";


        [Fact]
        public async Task ValuationRequestGoesToCheckoutAndAfterAPaidOrderShowsTheValueForTheMileage()
        {
            await _ioc.Resolve<ICarService>().GetCarReport(Plate, true); // asked for from the car's report
            // Prepare takes the plate in the app's default formatting and a null Guid?; the cast
            // gives the tuple its Guid? element type.
            var valuation = await _ioc.Open<MarketValuationViewModel>(vm => vm.Prepare(Tuple.Create(Plate.AsDefaultLicensePlateNumber(), (Guid?)null)));

            // The command is kept unawaited because it goes on to wait on the request screen and
            // then on checkout, which this test must answer first; awaiting it here would hang.
            var buying = valuation.BuyMarketValuationCommand.ExecuteAsync();
            var request = await _screens.Next<MarketValuationRequestViewModel>();
            // 60000 km is also the mileage the expected price below is computed for.
            request.CurrentKilometersFormInput.SelectedKey = 60000;
            request.HasAirConditioning = true;
            await request.ConfirmCommand.ExecuteAsync();

            // Nothing paid yet: the backend refuses the valuation and checkout opens; the test pays there.
            var checkout = await _screens.Next<CheckoutViewModel>();
            // The order is paid in the store before checkout closes, so when the flow continues
            // after the Purchased result the backend hands out the valuation.
            _store.PayNewOrder(ProductCodes.MarketValuation, Plate);
            await _ioc.Resolve<IMvxNavigationService>().Close(checkout, new CheckoutViewModelResult(PaymentStatus.Purchased));
            await buying;

            var vehicle = Vehicles.Find(Plate);
            // The expected price is the vehicle's value at 60000 km raised by 1% and rounded to a
            // multiple of 50, with halves going to the even multiple. A value of 12345 gives
            // 12468.45, which is 249.369 fifties, rounded to 249, so 12450.
            var expected = (int)Math.Round(vehicle.Value(60000) * 1.01 / 50) * 50;
            Assert.Equal(expected.AsPriceString(), valuation.BestSellingPrice);
            // The valuations list must then hold exactly one cell, for this plate.
            var history = await _ioc.Open<MarketValuationsViewModel>(_ => { });
            Assert.Equal(Plate.AsDefaultLicensePlateNumber(), Assert.Single(history.MarketValuationCells).LicensePlateNumber);
        }

        [Fact]
        public async Task KilometerCheckGoesToCheckoutAndAfterAPaidOrderGivesTheVerdict()
        {
            await _ioc.Resolve<ICarService>().GetCarReport(Plate, true); // bought from the car's report
            // The check is prepared from a KilometerCheck that holds only the plate.
            var check = await _ioc.Open<KmCheckViewModel>(vm => vm.Prepare(new KmCheckViewModelParameter(new KilometerCheck { LicensePlateNumber = Plate })));
            check.DistanceSelectedOption = "95000";

            // Left unawaited like the valuation purchase, because it waits on checkout.
            var checking = check.CheckKmCommand.ExecuteAsync();
            var checkout = await _screens.Next<CheckoutViewModel>();
            _store.PayNewOrder(ProductCodes.Kilometer, Plate);
            await _ioc.Resolve<IMvxNavigationService>().Close(checkout, new CheckoutViewModelResult(PaymentStatus.Purchased));
            await checking;

            Assert.True(check.CheckComplete);
            // The outcome must be logical only when the registered last mileage is at most the
            // 95000 km chosen and the odometer history is itself logical. For example, LastKm
            // 90000 with a logical history gives true, and LastKm 100000 gives false.
            Assert.Equal(Vehicles.Find(Plate).LastKm <= 95000 && Vehicles.Find(Plate).OdometerLogical, check.IsLogicalOutcome);
            var purchases = await _ioc.Open<KmCheckPurchasesViewModel>(_ => { });
            Assert.Single(purchases.KilometerCheckListItemModels);
        }

        [Fact]
        public async Task CostOfOwnershipNeedsNoPaymentAndItsResultRowsHaveCells()
        {
            // No payment step: after preparing the form, its command is awaited directly, with no
            // checkout screen in between.
            var form = await _ioc.Open<TcoPurchaseFormFillViewModel>(vm => vm.Prepare(new TcoPurchaseFormFillViewModelParameter(Plate, null)));

            await form.GetTcoCommand.ExecuteAsync();

            // Only the text cells among the result rows are checked, and at least one of them must
            // carry a euro sign.
            var costs = form.InputListitems.OfType<ICarReportSectionTextCell>().ToList();
            Assert.Contains(costs, c => c.Text.Contains('€'));
            // The Android template selector is run over the Core view model's rows, so every row
            // type must get a non-zero view type from it.
            var selector = new Torraria.Droid.TemplateSelectors.TcoFormFillTemplateSelector();
            Assert.All(form.InputListitems, item => Assert.NotEqual(0, selector.GetItemViewType(item)));
        }

        [Fact]
        public async Task GermanStickerIsCheckedOrderedAndPaidThroughItsReturn()
        {
            // The sticker view model is prepared for the German green sticker, and the order below
            // must carry that product's code.
            var plate = await _ioc.Open<EnvironmentStickerViewModel>(vm => vm.Prepare(new EnvironmentStickerViewModelParameter { EnvironmentStickerType = EnvironmentStickerType.GermanGreen, LicensePlateNumber = Plate }));

            // Unawaited: the command finishes only after the form screen and the payment return
            // that follow.
            var ordering = plate.OrderCommand.ExecuteAsync();
            var form = await _screens.Next<EnvironmentStickerFormFillViewModel>();
            // InitializeTask is awaited first, so the answers are set only after the form has
            // finished its own setup.
            await form.InitializeTask;
            var answers = new Dictionary<EnvironmentStickerFormInputType, string>
            {
                [EnvironmentStickerFormInputType.FirstName] = "Anna", [EnvironmentStickerFormInputType.LastName] = "de Vries",
                [EnvironmentStickerFormInputType.StreetName] = "Dorpsstraat", [EnvironmentStickerFormInputType.HouseNumber] = "12",
                [EnvironmentStickerFormInputType.ZipCode] = "1234 AB", [EnvironmentStickerFormInputType.City] = "Utrecht",
                [EnvironmentStickerFormInputType.PhoneNumber] = "0612345678", [EnvironmentStickerFormInputType.Email] = "anna@example.nl",
            };
            // Only text inputs are filled, and an input type missing from the dictionary keeps its
            // current answer.
            foreach (var input in form.InputListItems.OfType<IEnvironmentStickerTextFormInputListItem>())
                input.Answer = answers.TryGetValue(input.FormInputType, out var answer) ? answer : input.Answer;

            await form.PurchaseCommand.ExecuteAsync();

            // The purchase must leave exactly one order in the store, and the app must have opened
            // a browser on that order's checkout path.
            var order = Assert.Single(_store.Orders.Values);
            Assert.Equal(ProductCodes.EnvironmentalStickerGerman, order.Product.Code);
            Assert.Contains(Xamarin.Essentials.DeviceRequests.Recent, r => r.Kind == "Browser" && r.Text.EndsWith($"/checkout/{order.Id}"));
            // Paying the order and then following the return link plays the user's payment in the
            // browser and the return to the app, which lets OrderCommand finish.
            _store.Pay(order);
            await _ioc.FollowTheBrowserPagesReturnLink();
            await ordering;

            // The form counts as done once the presenter has recorded it as closed.
            Assert.True(_screens.Closed.OfType<EnvironmentStickerFormFillViewModel>().Any());
        }

        [Fact]
        public async Task ANewCustomReportIsSavedBeforeTorrariaPlusIsOfferedAndSettingItAsDefaultOffersItAgain()
        {
            // The configuration view model is opened before the report exists, so its list must
            // pick up the new report afterwards.
            var options = await _ioc.Open<Torraria.Core.ViewModels.ReportConfiguration.ReportConfigurationViewModel>(vm => vm.Prepare(null));
            _ = _ioc.Resolve<ICustomReportNavigationService>().CreateNewCustomReport(); // done when the editor closes
            var editor = await _screens.Next<CustomVehicleReportViewModel>();
            await editor.InitializeTask;
            // Every data cell of the quick check is placed, so its tenth slot has nothing to pick from.
            await editor.CustomReportCells.OfType<ICustomReportQuickCheckSectionListItemModel>().Single().ChangePositionTenCell.ExecuteAsync();

            // Saving is left unawaited: the promotion opens during the save, and the save finishes
            // only after the promotion is closed.
            var saving = editor.SaveCommand.ExecuteAsync();
            var promotion = await _screens.Next<TorrariaPlusPromotionViewModel>();

            // The report is already stored while the promotion is showing, which shows it was
            // saved before the offer.
            Assert.Single(_store.AppDevice().Data.CustomReports);
            await _ioc.Resolve<IMvxNavigationService>().Close(promotion);
            await saving;
            ICustomReportCell cell;
            // Polls up to 200 times at 50 ms, about 10 seconds, until one custom report cell
            // appears; SingleOrDefault throws if two appear, so a duplicate fails here.
            for (var i = 0; (cell = options.ReportConfigurations.SelectMany(c => c.Value).OfType<ICustomReportCell>().SingleOrDefault()) == null && i < 200; i++)
                await Task.Delay(50); // the options build their list again off the cache update's thread
            Assert.NotNull(cell);
            // Selecting the cell sets it as the default, which must open the promotion a second
            // time.
            cell.Selected = true;

            Assert.NotNull(await _screens.Next<TorrariaPlusPromotionViewModel>());
        }
    }
}
