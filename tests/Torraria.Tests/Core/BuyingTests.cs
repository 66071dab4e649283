using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Firebase.RemoteConfig;
using MvvmCross.Navigation;
using Torraria.Backend;
using Torraria.Core.Features.ProductPurchasePromotions.Services;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.CarReports;
using Torraria.Core.ViewModels.Checkout;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.TorrariaPlusPromotions;
using Torraria.Core.ViewModels;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Dto;
using Torraria.Dto.Payments;
using Torraria.Droid.PlatformServices;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Xunit;

namespace Torraria.Tests.Core
{
    /// <summary>
    /// Buying, through the view models over the real services against the backend stand-in, started in this
    /// process so that a test can pay its own order (Store.Pay); the app never can. Remote configuration goes
    /// through the app's own RemoteConfigurationPlatformService and the Firebase stand-in, fetching the stand-in's
    /// data/remote-config.json. Screens are recorded by a presenter that shows nothing.
    /// </summary>
    [Collection(CoreContainerCollection.Name)]
    public class BuyingTests : BackendTests
    {
        /// <summary>
        /// Every checkout, order and report in these tests uses this one plate.
        /// </summary>
        private const string Plate = "GZ-123-K";

        /// <summary>
        /// Filled only through Say, which locks it, because a dialog may be raised while a test is
        /// still polling.
        /// </summary>
        private readonly List<string> _said = new List<string>();

        public override async Task InitializeAsync()
        {
            // Must run first: it starts the backend and creates _ioc, and its dialog double is
            // replaced below.
            await base.InitializeAsync();
            // A fresh install (the container's start gives a new data folder): no remote values yet.
            await FirebaseRemoteConfig.Instance.Reset();
            _ioc.Resolve<IPreferencesCache>().Insert(Config.RemoteConfigDateCacheKey, DateTime.MinValue);
            _ioc.RegisterSingleton<IRemoteConfigurationPlatformService>(new RemoteConfigurationPlatformService());
            // AlertAsync may get a bare string or an AlertConfig, so both are read. PromptAsync
            // always confirms with the voucher code WINTER2026.
            _ioc.RegisterSingleton(Fake<IUserDialogService>.Create(
                ("Alert", a => Say((string)a[0], null)),
                ("AlertAsync", a => Say(a[0] as string ?? ((AlertConfig)a[0]).Message, Task.CompletedTask)),
                // Confirms yes, but leaves the contact form that an empty restore offers.
                ("ConfirmAsync", a => Say(((ConfirmConfig)a[0]).Title ?? ((ConfirmConfig)a[0]).Message, ((ConfirmConfig)a[0]).OkText != Text("Contact"))),
                ("PromptAsync", a => new PromptResult(true, "WINTER2026"))));
            // Runs only after the real platform service is registered; otherwise the fetch would
            // go to the double.
            await _ioc.Resolve<IRemoteConfigurationService>().FetchAndActivateAsync(); // as the start does
            await _ioc.Resolve<ICarService>().GetCarReport(Plate, true); // from the car's report: registers the device
        }

        [Fact(Timeout = 60_000)]
        public async Task RemoteValuesLoadAtStartAndARunningPromotionShowsOnThePurchaseBarTillItsEnd()
        {
            // The regex accepts the ending text if it holds 5 or 6 as a whole word, so either of
            // two neighbouring counts passes.
            var promotions = _ioc.Resolve<IProductPurchasePromotionsModelService>();
            var premium = (await promotions.GetPurchasePromotionOrDefaultModel("premium", null)).Value;
            Assert.Equal("Winteractie: Premium met korting", premium.Title);
            Assert.Equal("premium_299", premium.NewProductCode);
            Assert.Matches(@"\b[56]\b", premium.PromotionEndsText);

            // The kilometer promotion in the values ended a month ago: the bar shows the plain product.
            var kilometer = (await promotions.GetPurchasePromotionOrDefaultModel("kilometer", null)).Value;
            // Empty strings are what an ended promotion yields here, not null.
            Assert.Equal("", kilometer.Title);
            Assert.Equal("", kilometer.PromotionEndsText);
            var bundles = await _ioc.Resolve<IBundlePromotionsService>().GetBundlePromotions(ProductBundleType.Premium);
            // The two premium bundles in order; only the second carries the ribbon.
            Assert.Equal(new[] { false, true }, bundles.Select(b => b.ShowPopularRibbon));
        }

        [Fact(Timeout = 60_000)]
        public async Task CheckoutPaidByIdealOpensThePaymentPageWhoseReturnLinkShowsThePaymentNotPaid()
        {
            var checkout = await OpenCheckout(ProductCodes.Premium);
            Assert.Equal("Premium rapport", checkout.ReceiptTitleLabel);
            // The comma is turned into a dot, so the check holds in cultures that write 4,99.
            Assert.Contains("4.99", checkout.TotalPrice.Replace(',', '.'));

            // Not awaited yet: the command shows the method choice and waits for it, so the choice
            // is taken from the presenter and sent first.
            var paying = checkout.PayNowCommand.ExecuteAsync();
            var choice = await _screens.Next<PaymentMechanismSelectionViewModel>();
            choice.PayWithIDeal = true;
            await choice.SendPaymentMethodCommand.ExecuteAsync();
            await paying;

            await _ioc.FollowTheBrowserPagesReturnLink();

            // The payment failure is shown after the deep link is handled, so this waits for the
            // checkout to finish.
            await Until(() => !checkout.IsPurchasing);
            Assert.Contains(Text("PaymentFailed"), _said);
            // The test never paid, so the only order stays open and the app reports PaymentFailed.
            Assert.Equal(PaymentStatus.open, _store.Orders.Values.Single().Status);
        }

        [Fact(Timeout = 60_000)]
        public async Task CheckoutPaidByPayPalOpensThePaymentPageWhoseReturnLinkAfterTheTestsPaymentClosesItPurchased()
        {
            // Navigates with a result type instead of Open, so Purchased can be read once the
            // checkout closes. It is awaited only at the end.
            var result = _ioc.Resolve<IMvxNavigationService>().Navigate<CheckoutViewModel, CheckoutViewModelParameter, CheckoutViewModelResult>(
                new CheckoutViewModelParameter(new CheckoutItem(ProductCodes.Premium, Plate)));
            var checkout = await _screens.Next<CheckoutViewModel>();
            checkout.ViewCreated();
            var paying = checkout.PayNowCommand.ExecuteAsync();
            var choice = await _screens.Next<PaymentMechanismSelectionViewModel>();
            choice.PayWithPayPal = true;
            await choice.SendPaymentMethodCommand.ExecuteAsync();
            await paying;

            var order = _store.Orders.Values.Single();
            Assert.Equal(PaymentMechanism.PayPal, order.Mechanism);
            // The order must be paid before the return link is followed, or the app would see it
            // open as in the iDEAL test.
            _store.Pay(order);
            await _ioc.FollowTheBrowserPagesReturnLink();
            Assert.True((await result).Purchased);
            Assert.DoesNotContain(Text("PaymentFailed"), _said);
        }

        [Fact(Timeout = 60_000)]
        public async Task VoucherGooglePlayAndCreditAreRefusedAndAKilometerCheckoutOffersKilometerBundles()
        {
            // The voucher prompt answers WINTER2026; its refusal is the first PaymentFailed,
            // possibly said after the command returns, hence Until.
            var checkout = await OpenCheckout(ProductCodes.Premium);
            await checkout.OpenVouchercodePaymentDialogCommand.ExecuteAsync();
            await Until(() => _said.Count(s => s == Text("PaymentFailed")) == 1);

            Assert.False(checkout.HasProductCredits);
            await checkout.BuyWithOneCreditCommand.ExecuteAsync();
            // Buying with a credit that the checkout reports as absent fails at once, so the
            // second failure is counted without waiting.
            Assert.Equal(2, _said.Count(s => s == Text("PaymentFailed")));

            var paying = checkout.PayNowCommand.ExecuteAsync();
            var choice = await _screens.Next<PaymentMechanismSelectionViewModel>();
            choice.PayWithGooglePlay = true;
            await choice.SendPaymentMethodCommand.ExecuteAsync();
            await paying;
            // Google Play brings the third failure, and no order of any mechanism ends paid.
            await Until(() => _said.Count(s => s == Text("PaymentFailed")) == 3);
            Assert.DoesNotContain(_store.Orders.Values, o => o.Status == PaymentStatus.paid);

            var kilometer = await OpenCheckout(ProductCodes.Kilometer);
            Assert.Equal(new[] { "3 Kilometerchecks", "6 Kilometerchecks" }, kilometer.BundlePromotions.Select(b => b.Title));
        }

        [Fact(Timeout = 60_000)]
        public async Task ABundleThatTheTestPaidShowsItsCreditsAndOneIsSpentOnTheReport()
        {
            // Paid before the checkout opens, with no plate, so the checkout finds the bundle's 3
            // credits.
            _store.PayNewOrder("spot_premium_bundle_3", null);
            var checkout = await OpenCheckout(ProductCodes.Premium);
            Assert.True(checkout.HasProductCredits);
            Assert.Contains("3", checkout.AvailableCreditsText);

            await checkout.BuyWithOneCreditCommand.ExecuteAsync();

            // AppDevice selects the device by this test's token, so a stray device from an earlier
            // test does not make Single fail.
            var bundle = _store.AppDevice().Data.Bundles.Single();
            Assert.Equal(1, bundle.QuantityConsumed);
            Assert.Contains(checkout, _screens.Closed);
            // Asked again with the same plate, the report is now premium, paid by the spent
            // credit.
            Assert.True((await _ioc.Resolve<ICarService>().GetCarReport(Plate, true)).IsPremiumReport);
        }

        [Fact(Timeout = 60_000)]
        public async Task PurchasesListTheOrdersThatTheTestPaidAndReopenTheReport()
        {
            _store.PayNewOrder(ProductCodes.Premium, Plate);
            // Without emptying the cache, the purchases screen could read an order history cached
            // before the payment.
            MonkeyCache.SQLite.Barrel.Current.EmptyAll(); // a later start: the order history is asked again
            var purchases = await _ioc.Open<PurchasesViewModel>(_ => { });
            var item = Assert.Single(purchases.PurchaseItems);
            Assert.Equal("Premium rapport", item.ProductName);

            _ = purchases.PurchaseItemSelectedCommand.ExecuteAsync(item); // the report stays open: its result never comes
            await _screens.Next<CarReportViewModel>();
        }

        [Fact(Timeout = 60_000)]
        public async Task TorrariaPlusOffersStartAndRestoreAndATestsActiveSubscriptionCanBeCancelled()
        {
            Assert.False(await _ioc.Resolve<ITorrariaTierSubscriptionService>().HasActiveTorrariaTierSubscription());
            var promotion = await _ioc.Open<TorrariaPlusPromotionViewModel>(_ => { });
            var buttons = promotion.ListItems.OfType<ButtonListItemModel>().ToList();
            // Matched by substring, not by a translated key.
            Assert.Contains(buttons, b => b.ButtonText.Contains("Start"));

            // The confirm double refuses the contact form here, so restoring ends on the
            // no-subscriptions alert.
            await buttons.Single(b => b.ButtonText == Text("RestoreSubscriptions")).ButtonClickCommand.ExecuteAsync();
            Assert.Contains(Text("YouHaveNoActiveSubscriptions"), _said);

            _store.PayNewOrder(ProductCodes.TorrariaPlusSubscription, null);
            // A new promotion view model, so its buttons reflect the subscription just paid.
            var subscribed = await _ioc.Open<TorrariaPlusPromotionViewModel>(_ => { });
            await subscribed.ListItems.OfType<ButtonListItemModel>().Single(b => b.ButtonText == Text("CancelSubscription")).ButtonClickCommand.ExecuteAsync();
            Assert.Equal(PaymentStatus.cancelled, _store.AppDevice().Data.Subscription.Status);
        }

        /// <summary>
        /// Assertions compare with the app's own translations, so they hold in whatever language
        /// the app resolves.
        /// </summary>
        private string Text(string key) => _ioc.Resolve<ILocalizationService>().Translate(key);

        /// <summary>
        /// Returns the given answer so that a dialog double's lambda can record and answer in one
        /// expression.
        /// </summary>
        private object Say(string text, object answer)
        {
            lock (_said) _said.Add(text);
            return answer;
        }

        /// <summary>
        /// Open constructs, prepares and initializes; ViewCreated then follows, as in the PayPal
        /// test.
        /// </summary>
        private async Task<CheckoutViewModel> OpenCheckout(string productCode)
        {
            var checkout = await _ioc.Open<CheckoutViewModel>(vm => vm.Prepare(new CheckoutViewModelParameter(new CheckoutItem(productCode, Plate))));
            checkout.ViewCreated();
            return checkout;
        }

        /// <summary>
        /// Polls every 50 ms, at most 200 times (about 10 seconds). It then asserts the condition
        /// once more, so a timeout fails the test instead of passing silently.
        /// </summary>
        private static async Task Until(Func<bool> condition)
        {
            for (var i = 0; i < 200 && !condition(); i++) await Task.Delay(50);
            Assert.True(condition());
        }
    }
}
