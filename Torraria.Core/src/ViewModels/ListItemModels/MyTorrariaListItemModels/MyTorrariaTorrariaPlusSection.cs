/*
 * Fills the subscription-tier section. Its header text comes from the promotion fetched from the
 * tier subscription service, and its cells come entirely from the plus factory service. A payment
 * message starts a background check only when it is for a tier product, matches this factory's
 * checkout URL or in-app order id, and has status Paid. In that check, if a subscription is
 * active, a user with no custom reports is offered to create the first one; otherwise the user
 * gets a welcome alert. Creating a report shows loading while a blank report is fetched, opens the
 * editor screen, and returns whether the report was changed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.CustomVehicleReports;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CustomReportConfigurations;
using Torraria.Dto;
using Torraria.Dto.Payments;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Acr.UserDialogs;
using MvvmCross.Navigation;
using static Torraria.Core.Extensions.ListExtensions;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaTorrariaPlusSection : MyTorrariaSection, IMyTorrariaTorrariaPlusSection
    {
        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
        private readonly ICustomReportService _customReportService;
        private readonly ITorrariaPlusFactoryService _torrariaPlusFactoryService;

        protected override string SectionTrackingName => "torrariaPlus";

        public MyTorrariaTorrariaPlusSection(
            IMvxNavigationService mvxNavigationService,
            ITorrariaAccountService torrariaAccountService,
            IUserDialogService userDialogService,
            IConnectivityService connectivityService,
            ITorrariaTierSubscriptionService torrariaTierSubscriptionService,
            ICustomReportService customReportService,
            ITorrariaPlusFactoryService torrariaPlusFactoryService, IAnalyticsService analyticsService) :
            base(mvxNavigationService, torrariaAccountService, userDialogService, connectivityService, analyticsService)
        {
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
            _customReportService = customReportService;
            _torrariaPlusFactoryService = torrariaPlusFactoryService;
        }

        public override async Task<IMyTorrariaSectionHeaderCell> GetHeaderCell()
        {
            // Unlike the other sections, the header needs an awaited service call, since its title
            // and subtitle come from the promotion.
            var promotion = await _torrariaTierSubscriptionService.GetTorrariaPlusPromotion();

            return new MyTorrariaSectionHeaderCell
            {
                Icon = Icon.TorrariaTier,
                Title = promotion.Title,
                SubTitle = promotion.Subtitle
            };
        }

        public override Task<IList<IListItem>> GetSectionCells()
        {
            // The factory's task is returned as-is, without awaiting it here.
            return _torrariaPlusFactoryService.CreateTorrariaPlusPromotionListItems();
        }

        private async Task CreateFirstCustomReportDialog()
        {
            ConfirmConfig confirmConfig = new ConfirmConfig
            {
                Title = AppResources.WelcomeToTorrariaPlus,
                Message = AppResources.CreateFirstCustomReportRequest,
                OkText = AppResources.CreateCustomReport,
                CancelText = AppResources.NotNow
            };

            // Declining the dialog ends the flow without creating a report or showing any alert.
            if (!await UserDialogService.ConfirmAsync(confirmConfig))
            {
                return;
            }

            // The success alert is shown only when the editor reports the new report as changed.
            if (await CreateNewCustomReport())
            {
                await UserDialogService.AlertAsync(AppResources.TakeNewCustomReportForSpin,
                    AppResources.FirstCustomReportCreated);
            }
        }

        public async Task<bool> CreateNewCustomReport()
        {
            // The loading indicator covers only the fetch of the blank report and is hidden before
            // navigation, also when GetNewCustomReport throws.
            UserDialogService.ShowLoading(AppResources.Loading);

            CustomReport newCustomReport;
            try
            {
                newCustomReport = await _customReportService.GetNewCustomReport();
            }
            finally
            {
                UserDialogService.HideLoading();
            }

            // A null blank report returns false without opening the editor.
            if (newCustomReport is null)
            {
                return false;
            }

            var result =
                await NavigationService.Navigate<CustomVehicleReportViewModel, CustomVehicleReportViewModelParameter,
                    CustomVehicleReportViewModelResult>(new CustomVehicleReportViewModelParameter(newCustomReport));

            // A null result from the editor screen, or ReportChanged being false, both yield
            // false.
            return result?.ReportChanged ?? false;
        }

        public override void OnPaymentUpdateMessage(PaymentUpdateMessage paymentUpdateMessage)
        {
            // All three conditions must hold. The message may match either the checkout URL or the
            // in-app order id, so a payment through either route qualifies.
            if (ProductCodes.IsTorrariaTierProduct(paymentUpdateMessage.ProductCode)
                && (_torrariaPlusFactoryService.MollieCheckoutUrl ==
                    paymentUpdateMessage.MollieCheckoutUrl
                    || _torrariaPlusFactoryService.InAppPurchaseOrderId == paymentUpdateMessage.OrderId)
                && paymentUpdateMessage.PaymentStatus == PaymentStatus.Paid)
            {
                // The task is discarded, so this handler returns before SubscriptionPaid finishes,
                // and the dialogs run in the background.
                _ = System.Threading.Tasks.Task.Run(SubscriptionPaid);
            }
        }

        private async System.Threading.Tasks.Task SubscriptionPaid()
        {
            // Without an active subscription, nothing is shown.
            if (await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription())
            {
                var customReports = await _customReportService.GetCustomReports();

                // IsNullOrEmpty comes from the statically imported ListExtensions and treats null
                // and empty report lists alike.
                if (customReports.IsNullOrEmpty())
                {
                    await CreateFirstCustomReportDialog();
                }
                else
                {
                    await UserDialogService.AlertAsync(AppResources.WelcomeToTorrariaPlus);
                }
            }
        }

        public override async Task OnCacheKeyUpdated(string key)
        {
            if (key == Config.TorrariaTierSubscriptionCacheKey)
            {
                // Built from the subscription just stored: fetching it again would store it again
                // and come back here without end.
                await SetIsLoggedIn();
                SectionCells = await _torrariaPlusFactoryService.CreateTorrariaPlusPromotionListItems(refresh: false);
                // Returning skips the language branch for a subscription update.
                return;
            }

            if (key == Config.CurrentLanguageCacheKey)
            {
                await SetViewCells();
            }
        }
    }
}
