using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Dto.Parking;
using Torraria.Services.Messages;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Core.Services
{
    [SuppressMessage("ReSharper", "ConvertIfStatementToSwitchStatement")]
    public class DeepLinkService : IDeepLinkService
    {
        private readonly IMvxMessenger _mvxMessenger;
        private readonly IAppPlatform _appPlatform;

        public DeepLinkService(IMvxMessenger mvxMessenger, IAppPlatform appPlatform)
        {
            _mvxMessenger = mvxMessenger;
            _appPlatform = appPlatform;
        }

        /// <summary>
        /// Payment-registration callbacks are sent as parking account updates; every other
        /// non-empty url is treated as a payment link. Null or empty urls are ignored.
        /// </summary>
        public Task DeepLinkUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
            }
            else if (url.Contains(CreateUluPaymentRegistrationRequestDto.TorrariaCallbackUrl))
            {
                _mvxMessenger.Publish(new ParkingAccountUpdateMessage(this, url));
            }
            else _mvxMessenger.Publish(new PaymentDeepLinkMessage(this, url));
            return Task.CompletedTask;
        }
    }
}
