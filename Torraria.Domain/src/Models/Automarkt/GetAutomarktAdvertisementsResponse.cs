/*
 * One page of advert summaries plus a next-page flag; the list starts empty rather than null, so
 * adding to it needs no setup.
 */
using System.Collections.Generic;

namespace Torraria.Domain.Models.Automarkt
{
    public class GetAutomarktAdvertisementsResponse : FunctionResponse
    {
        public bool HasNextPage { get; set; }

        public List<AutomarktAdvertisementSummary> Adverts { get; set; } = new List<AutomarktAdvertisementSummary>();
    }
}
