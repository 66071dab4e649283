/*
 * Routes incoming deep-link urls to the rest of the app. Three kinds are published on the
 * messenger for whoever subscribes, and car report links are passed to the car report navigation
 * service. No state is kept between calls beyond the injected services.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Dto.Parking;
using Torraria.Services.Helpers;
using Torraria.Services.Messages;
using Torraria.Services.Messages.EnvironmentSticker;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Core.Services
{
    [SuppressMessage("ReSharper", "ConvertIfStatementToSwitchStatement")]
    public class DeepLinkService : IDeepLinkService
    {
        private readonly IMvxMessenger _mvxMessenger;
        private readonly IAppPlatform _appPlatform;
        private readonly ICarReportNavigationService _carReportNavigationService;

        public DeepLinkService(IMvxMessenger mvxMessenger, IAppPlatform appPlatform, ICarReportNavigationService carReportNavigationService)
        {
            _mvxMessenger = mvxMessenger;
            _appPlatform = appPlatform;
            _carReportNavigationService = carReportNavigationService;
        }

        /// <summary>
        /// Payment-registration callbacks are sent as parking account updates, sticker returns as
        /// sticker updates, car report links open that report; every other non-empty url is
        /// treated as a payment link. Null or empty urls are ignored.
        /// </summary>
        public Task DeepLinkUrl(string url)
        {
            // The empty check must stay first, because Contains on a null url would throw. Order
            // matters after that too: the callback check runs before the link helper checks, and
            // the final else takes everything left.
            if (string.IsNullOrEmpty(url))
            {
            }
            else if (url.Contains(CreateUluPaymentRegistrationRequestDto.TorrariaCallbackUrl))
            {
                // The full url is sent unchanged, with this service as the sender.
                _mvxMessenger.Publish(new ParkingAccountUpdateMessage(this, url));
            }
            else if (LinkHelper.IsEnvironmentStickerLink(url)) _mvxMessenger.Publish(new EnvironmentStickerDeepLinkMessage(this, url));
            else if (LinkHelper.IsTorrariaCarReportLink(url) || LinkHelper.IsTorrariaCarReportDeeplink(url))
                return _carReportNavigationService.NavigateToCarReport(LinkHelper.GetCarReportLinkLicensePlateNumber(url));
            else _mvxMessenger.Publish(new PaymentDeepLinkMessage(this, url));
            // Every branch ends here except car report navigation, which returns its own task so
            // callers can await it.
            return Task.CompletedTask;
        }
    }
}
