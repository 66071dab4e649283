using System;
using System.Collections.Generic;
using Torraria.Core.Features.Automarkt.ViewModels;
using Torraria.Core.Features.Automarkt.ViewModels.AutomarktAdvertEmailSeller;
using Torraria.Core.Features.EnvironmentSticker.ViewModels;
using Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFill;
using Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerSelection;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.AccountUpdates;
using Torraria.Core.ViewModels.AddCarToLists;
using Torraria.Core.ViewModels.Bundles;
using Torraria.Core.ViewModels.CarReports;
using Torraria.Core.ViewModels.Checkout;
using Torraria.Core.ViewModels.Common;
using Torraria.Core.ViewModels.CustomVehicleReports;
using Torraria.Core.ViewModels.KilometerChecks;
using Torraria.Core.ViewModels.OnBoarding;
using Torraria.Core.ViewModels.Parking;
using Torraria.Core.ViewModels.ReportConfiguration;
using Torraria.Core.ViewModels.TorrariaPlusPromotions;
using Torraria.Core.ViewModels.TotalCostOfOwnershipPurchases;
using Torraria.Core.ViewModels.TotalCostOfOwnerships;
using Torraria.Core.ViewModels.UserRatings;
using Torraria.Core.ViewModels.ViewModels;
using Xunit;

namespace Torraria.Tests.Core
{
    [Collection(CoreContainerCollection.Name)]
    public class AppStartTests
    {
        /// <summary>
        /// Every view model that a Navigate call in Core opens (both market valuation flows, where
        /// the names stand twice).
        /// </summary>
        private static readonly Type[] NavigationTargets =
        {
            typeof(InitializeAppViewModel), typeof(TabsRootViewModel), typeof(OnBoardingViewModel),
            typeof(CarReportOnBoardingViewModel), typeof(PremiumOnBoardingViewModel), typeof(MyTorrariaOnBoardingViewModel),
            typeof(NotificationsOnBoardingViewModel), typeof(ParkingOnBoardingViewModel),
            typeof(CarReportViewModel), typeof(GetCarReportViewModel), typeof(MultiValuePickerViewModel),
            typeof(ReportConfigurationViewModel), typeof(CustomVehicleReportViewModel), typeof(CarCommentViewModel),
            typeof(AddCarToListViewModel), typeof(CarListViewModel), typeof(CarListsViewModel), typeof(RatingViewModel),
            typeof(SectionCellsViewModel), typeof(SetLanguageViewModel), typeof(NotificationsViewModel),
            typeof(CheckoutViewModel), typeof(PaymentMechanismSelectionViewModel), typeof(BundleSelectionViewModel),
            typeof(PurchasesViewModel), typeof(TorrariaPlusPromotionViewModel), typeof(VerificationViewModel),
            typeof(SigningViewModel), typeof(EditAccountDetailsViewModel),
            typeof(KmCheckViewModel), typeof(KmCheckPurchasesViewModel), typeof(TcoPurchaseFormFillViewModel), typeof(TcoPurchasesViewModel),
            typeof(Torraria.Core.ViewModels.MarketValuation.MarketValuationViewModel),
            typeof(Torraria.Core.ViewModels.MarketValuation.MarketValuationRequestViewModel),
            typeof(Torraria.Core.ViewModels.MarketValuation.MarketValuationsViewModel),
            typeof(Torraria.Core.ViewModels.MarketValuations.MarketValuationViewModel),
            typeof(Torraria.Core.ViewModels.MarketValuations.MarketValuationRequestViewModel),
            typeof(Torraria.Core.ViewModels.MarketValuations.MarketValuationsViewModel),
            typeof(ParkingSummaryViewModel), typeof(ParkingHistoryViewModel), typeof(ParkingReceiptViewModel),
            typeof(ParkingVehicleSelectionViewModel), typeof(ParkingSetupMandateDialogViewModel),
            typeof(EnvironmentStickerViewModel), typeof(EnvironmentStickerSelectionViewModel), typeof(EnvironmentStickerFormFillViewModel),
            typeof(AutomarktFilterViewModel), typeof(AutomarktAdvertViewModel), typeof(AutomarktAdvertEmailSellerViewModel),
            // The Automarkt tab page and the advert actions it resolves for each advert.
            typeof(AutomarktViewModel), typeof(IVehicleActionsViewModel),
        };

        [Fact]
        public void AppInitializeRegistersWhatEveryNavigationTargetNeeds()
        {
            var ioc = CoreTestHost.Start();
            var failures = new List<string>();

            foreach (var type in NavigationTargets)
            {
                try
                {
                    // Navigation resolves a registered view model and constructs any other one.
                    _ = ioc.CanResolve(type) ? ioc.Resolve(type) : ioc.IoCConstruct(type);
                }
                catch (Exception exception)
                {
                    failures.Add($"{type.FullName}: {exception.GetBaseException().Message}");
                }
            }

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }
    }
}
