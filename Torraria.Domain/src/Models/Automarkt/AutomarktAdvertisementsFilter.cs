/*
 * Search criteria for advert lists and counts. Brand, model and plate are single values; fuel,
 * colour and transmission are multi-choice arrays; price, construction year and kilometres are
 * optional minimum and maximum pairs.
 */
namespace Torraria.Domain.Models.Automarkt
{
    public class AutomarktAdvertisementsFilter
    {
        public string Brand { get; set; }

        public string Model { get; set; }

        public string LicensePlateNumber { get; set; }

        public string[] FuelTypes { get; set; }

        public string[] Colors { get; set; }

        public string[] Transmissions { get; set; }

        public int? MinPrice { get; set; }
        public int? MaxPrice { get; set; }

        public int? MinConstructionYear { get; set; }

        public int? MaxConstructionYear { get; set; }

        public int? MinKilometers { get; set; }

        public int? MaxKilometers { get; set; }
    }
}
