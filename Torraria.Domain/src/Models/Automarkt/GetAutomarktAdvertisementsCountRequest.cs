/*
 * Count request holding only the filters; unlike the list request, it does not derive from
 * FunctionRequest.
 */
namespace Torraria.Domain.Models.Automarkt
{
    public class GetAutomarktAdvertisementsCountRequest 
    {
        public AutomarktAdvertisementsFilter Filters { get; set; }
    }
}
