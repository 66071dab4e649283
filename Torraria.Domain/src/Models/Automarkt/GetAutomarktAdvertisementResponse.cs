/*
 * Function response carrying one full advertisement record, which is null until assigned.
 */
namespace Torraria.Domain.Models.Automarkt
{
    public class GetAutomarktAdvertisementResponse : FunctionResponse
    {
        public AutomarktAdvertisement AutomarktAdvertisement { get; set; }
    }
}
