/*
 * Turns errors raised during payments into user alerts and lowers the app-review service's
 * positive-experience count. Each call lowers it by one first, and cancelled or failed payments
 * lower it again, by one or two, in the private helpers. A payment exception is mapped by its
 * payment status when one is set, and by its billing purchase state otherwise. In-app billing
 * exceptions show their own message, and any other exception is thrown again to the caller.
 */
using System;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Dto.Payments;
using Torraria.Services.Exceptions;
using Torraria.Services.Services.Contracts;
using Plugin.InAppBilling;

namespace Torraria.Core.Services
{
    internal class PaymentsExceptionHandlerService : ExceptionHandlerService, IPaymentsExceptionHandlerService
    {
        private readonly IAppReviewService _appReviewService;

        public PaymentsExceptionHandlerService(IConnectivityService connectivityService, IUserDialogService userDialogService, IAppReviewService appReviewService) : base(connectivityService, userDialogService)
        {
            _appReviewService = appReviewService;
        }

        /// <summary>
        /// Order matters: the penalty of 1 is applied even when failing silently, and the offline
        /// alert takes precedence over any payment-specific message. Example: a failed payment with
        /// status Failed costs 1 here plus 2 in PaymentFailed, 3 in total.
        /// </summary>
        public override async Task HandleApiException(Exception ex, bool failSilently = false)
        {
            _appReviewService.DecreasePositiveExperience(1);

            if (failSilently)
            {
                return;
            }

            if (await AlertIfOffline())
            {
                return;
            }

            if (ex is PaymentException paymentException)
            {
                // Pending needs no alert. A status or state that matches no case falls out of the
                // switch and reaches the rethrow at the end.
                if (paymentException.PaymentStatus.HasValue)
                {
                    switch (paymentException.PaymentStatus)
                    {
                        case PaymentStatus.Pending:
                            return;
                        case PaymentStatus.Cancelled:
                        case PaymentStatus.Expired:
                            PaymentCancelled();
                            return;
                        case PaymentStatus.Failed:
                            PaymentFailed();
                            return;
                    }
                }
                else
                {
                    switch (paymentException.PurchaseState)
                    {
                        case PurchaseState.Purchased:
                            return;
                        case PurchaseState.Canceled:
                            PaymentCancelled();
                            return;
                        case PurchaseState.Failed:
                            PaymentFailed();
                            return;
                    }
                }
            }

            if (ex is InAppBillingPurchaseException inAppBillingPurchaseException)
            {
                await UserDialogService.AlertAsync(inAppBillingPurchaseException.Message);
                return;
            }

            // Exception types not handled above go back to the caller.
            throw ex;
        }

        /// <summary>
        /// The alert task is not awaited, so the penalty of 2 is applied while the dialog may still
        /// be open.
        /// </summary>
        private void PaymentFailed()
        {
            UserDialogService.AlertAsync(AppResources.PaymentFailed);
            _appReviewService.DecreasePositiveExperience(2);
        }

        private void PaymentCancelled()
        {
            UserDialogService.AlertAsync(AppResources.PaymentCancelled);
            _appReviewService.DecreasePositiveExperience(1);
        }
    }
}
