/*
 * Holds one vehicle identifier string that is set only through the constructor and read-only
 * afterwards; null is accepted as given.
 */
namespace Torraria.Core.Features.Automarkt.ViewModels
{
    public sealed class AutomarktAdvertViewModelParameter
    {
        public AutomarktAdvertViewModelParameter(string automarktVehicleId)
        {
            AutomarktVehicleId = automarktVehicleId;
        }

        public string AutomarktVehicleId { get; }
    }
}
