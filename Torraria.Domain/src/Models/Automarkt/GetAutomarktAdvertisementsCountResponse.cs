/*
 * Function response reporting how many adverts match, as a plain int.
 */
namespace Torraria.Domain.Models.Automarkt
{
    public class GetAutomarktAdvertisementsCountResponse : FunctionResponse
    {
        public int Count { get; set; }

    }
}
