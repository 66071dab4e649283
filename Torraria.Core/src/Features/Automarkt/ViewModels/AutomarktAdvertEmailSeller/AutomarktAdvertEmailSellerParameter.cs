/*
 * Holds the advertisement passed to the email-seller screen when navigating to it.
 */
using Torraria.Domain.Models.Automarkt;

namespace Torraria.Core.Features.Automarkt.ViewModels.AutomarktAdvertEmailSeller
{
    public sealed class AutomarktAdvertEmailSellerParameter
    {
        public AutomarktAdvertisement AutomarktAdvertisement { get; set; }
    }
}
