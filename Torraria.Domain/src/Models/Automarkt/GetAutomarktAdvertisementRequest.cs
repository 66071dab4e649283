/*
 * Function request naming one advert by a string id, which is fixed at construction and read-only
 * afterwards.
 */
namespace Torraria.Domain.Models.Automarkt
{
    public class GetAutomarktAdvertisementRequest : FunctionRequest
    {
        public GetAutomarktAdvertisementRequest(string advertId)
        {
            AdvertId = advertId;
        }

        public string AdvertId { get; }
    }
}
