/*
 * Exposes one advertisement summary to a list as display-ready properties, next to an actions view
 * model supplied by the caller. Every property reads through to the wrapped summary on each
 * access, with price and odometer formatted by extension methods. The class raises no change
 * notifications of its own.
 */
using System;
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ViewModels;
using Torraria.Domain.Models.Automarkt;
using MvvmCross.ViewModels;

namespace Torraria.Core.Features.Automarkt.ViewModels
{
    public sealed class AutomarktAdvertSummaryViewModel : MvxNotifyPropertyChanged, IListItem
    {
        /// <summary>
        /// Kept for the object's lifetime with no null check, so a null summary makes every
        /// property that reads it throw when accessed.
        /// </summary>
        private readonly AutomarktAdvertisementSummary _automarktAdvertisementSummary;
        public IVehicleActionsViewModel VehicleActionsViewModel { get; }
        public AutomarktAdvertSummaryViewModel(AutomarktAdvertisementSummary automarktAdvertisementSummary, IVehicleActionsViewModel vehicleActionsViewModel)
        {
            VehicleActionsViewModel = vehicleActionsViewModel;
            _automarktAdvertisementSummary = automarktAdvertisementSummary;
        }

        public Guid Id => _automarktAdvertisementSummary.Id;
        /// <summary>
        /// Joins brand and model with one space: Brand "A" and Model "B" give "A B", and a null
        /// brand gives " B" because interpolation renders null as empty.
        /// </summary>
        public string MakeAndModel =>
            $"{_automarktAdvertisementSummary.Brand} {_automarktAdvertisementSummary.Model}";
        public int? ConstructionYear => _automarktAdvertisementSummary.ConstructionYear;
        public string VehicleId => _automarktAdvertisementSummary.VehicleId;
        public string Edition => _automarktAdvertisementSummary.Edition;
        public string Price => _automarktAdvertisementSummary.Price.ToDisplayInEuros();

        public string ExternalLink => _automarktAdvertisementSummary.ExternalLink;
        public string ThumbnailUrl => _automarktAdvertisementSummary.ThumbnailUrl;
        /// <summary>
        /// A fixed placeholder image address, the same for every advert, unlike ThumbnailUrl, which
        /// comes from the summary.
        /// </summary>
        public string DefaultThumbnailUrl => "https://storage.example/images/automarkt-placeholder-image.jpeg";
        public string OdometerReading => _automarktAdvertisementSummary.OdometerReading.ToDisplayInKilometers();
        public string LicensePlateNumber => _automarktAdvertisementSummary.LicensePlateNumber;
        public AutomarktAdSupplier Supplier => _automarktAdvertisementSummary.Supplier;
        public DateTime? DateCreated => _automarktAdvertisementSummary.DateCreated;
        public string GearType => _automarktAdvertisementSummary.GearingType;
        public string FuelType => _automarktAdvertisementSummary.FuelType;
        public string SellerName => _automarktAdvertisementSummary.SellerName;
        public string SellerAddress => _automarktAdvertisementSummary.SellerAddress;
        public string SellerLogoUrl => _automarktAdvertisementSummary.SellerLogoUrl;
    }
}
