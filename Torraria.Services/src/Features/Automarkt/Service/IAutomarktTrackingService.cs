/*
 * Declares the tracking calls for emailing or calling a seller and viewing an advert, each taking
 * an AutomarktEvent.
 */
using System.Threading.Tasks;

using Torraria.Services.Features.Automarkt.EventTracking;

namespace Torraria.Services.Features.Automarkt.Service
{
    public interface IAutomarktTrackingService
    {
        Task TrackEmailSeller(AutomarktEvent automarktEvent);
        Task TrackCallSeller(AutomarktEvent automarktEvent);
        Task TrackViewAdvert(AutomarktEvent automarktEvent);
    }
}
