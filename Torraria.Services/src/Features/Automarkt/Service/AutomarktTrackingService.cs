/*
 * Records Automarkt user actions as analytics events and, for some actions, as events posted to
 * the Automarkt backend. A backend event carries the vehicle id, the licence plate, an event code
 * and the platform name. A null event is ignored without error. The analytics event is sent before
 * the backend call is awaited, so it is recorded even if that call fails.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Services.Features.Automarkt.Client;
using Torraria.Services.Features.Automarkt.EventTracking;
using Torraria.Services.Extensions;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models.Automarkt;

namespace Torraria.Services.Features.Automarkt.Service
{
    internal sealed class AutomarktTrackingService : IAutomarktTrackingService
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IAppPlatform _appPlatform;
        private readonly IAutomarktClient _automarktClient;

        public AutomarktTrackingService(IAnalyticsService analyticsService, IAutomarktClient automarktClient, IAppPlatform appPlatform)
        {
            _analyticsService = analyticsService;
            _automarktClient = automarktClient;
            _appPlatform = appPlatform;
        }

        public async Task TrackCallSeller(AutomarktEvent automarktEvent)
        {
            if (automarktEvent == null)
            {
                return;
            }

            _analyticsService.TrackEvent(new AutomarktCallSellerEvent());

            await AddAutomarktEvent(automarktEvent, "call_seller").ConfigureAwait(false);
        }

        public async Task TrackViewAdvert(AutomarktEvent automarktEvent)
        {
            if (automarktEvent == null)
            {
                return;
            }

            // Only Hexon advert views are reported to the backend; AutoScout views go to analytics
            // only. Any other supplier value throws ArgumentOutOfRangeException.
            switch (automarktEvent.Supplier)
            {
                case AutomarktAdSupplier.Hexon:
                    _analyticsService.TrackEvent(new AutomarktHexonAdClickEvent());
                    await AddAutomarktEvent(automarktEvent, "view_advert").ConfigureAwait(false);
                    break;
                case AutomarktAdSupplier.AutoScout:
                    _analyticsService.TrackEvent(new AutomarktAutoScoutAdClickEvent());
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(automarktEvent.Supplier), automarktEvent.Supplier, null);
            }
        }

        public async Task TrackEmailSeller(AutomarktEvent automarktEvent)
        {
            if (automarktEvent == null)
            {
                return;
            }

            _analyticsService.TrackEvent(new AutomarktEmailSellerEvent());

            await AddAutomarktEvent(automarktEvent, "email_seller").ConfigureAwait(false);
        }

        private Task AddAutomarktEvent(AutomarktEvent automarktEvent, string eventCode, List<string> parameters = null)
        {
            // The lower-cased platform name is always added as the last parameter. With no caller
            // parameters it is the only one. The list is then joined by AsPipeSeparatedString.
            parameters ??= new List<string>();
            parameters.Add(_appPlatform.Platform.ToString().ToLower());

            var request = new AddAutomarktEventRequest(automarktEvent.VehicleId, automarktEvent.LicensePlateNumber, eventCode, parameters.AsPipeSeparatedString());

            return _automarktClient.AddAutomarktEvent(request);
        }
    }
}
