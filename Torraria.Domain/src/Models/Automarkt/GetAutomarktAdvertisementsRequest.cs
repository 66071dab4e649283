/*
 * Paged list request holding an optional page number, an order-by string and the shared filter
 * object.
 */
namespace Torraria.Domain.Models.Automarkt
{
    public class GetAutomarktAdvertisementsRequest : FunctionRequest
    {
        public int? Page { get; set; }

        public string OrderBy { get; set; }

        public AutomarktAdvertisementsFilter Filters { get; set; }
    }
}
