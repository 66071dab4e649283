/*
 * Turns a market valuation vehicle into a list cell of label and value strings, plus a command to
 * open its advert. One constructor fills every display value with hidden text. Another copies the
 * raw fields from a MarketValuationVehicle and formats them. A third formats only availability
 * flags from a MarketValuationVehicleAdvert. All display strings are computed once, in the
 * constructor. Later assignments to raw fields such as Value or Kilometers do not refresh them.
 */
using System;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.MarketValuations;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.MarketValuations
{
    public class MarketValuationVehicleAdvertCell : MvxNotifyPropertyChanged, IMarketValuationVehicleAdvertCell
    {
        /// <summary>
        /// Placeholder cell: each value and the title go through HiddenText(true) on an empty
        /// string, and Id stays Guid.Empty.
        /// </summary>
        public MarketValuationVehicleAdvertCell()
        {
            IsValidLicensePlateNumber = false;
            PriceValue = string.Empty.HiddenText(true);
            OdometerValue = string.Empty.HiddenText(true);
            ImportedValue = string.Empty.HiddenText(true);
            DaysInStockValue = string.Empty.HiddenText(true);
            YearBuiltValue = string.Empty.HiddenText(true);
            Title = string.Empty.HiddenText(true);
        }

        /// <summary>
        /// Raw fields must be copied first, because the formatted strings below read these
        /// properties rather than the source object.
        /// </summary>
        public MarketValuationVehicleAdvertCell(MarketValuationVehicle marketValuationVehicle, MvxAsyncCommand viewAdvertCommand)
        {
            Id = marketValuationVehicle.Id;
            CarImageUrl = marketValuationVehicle.VehicleImageUrl;
            LicensePlateNumber = marketValuationVehicle.LicensePlateNumber;
            Value = marketValuationVehicle.Value;
            YearConstruction = marketValuationVehicle.YearConstruction;
            Kilometers = marketValuationVehicle.Kilometers;
            AdvertisementUrl = marketValuationVehicle.AdvertisementUrl;
            Imported = marketValuationVehicle.Imported;
            DaysInStock = marketValuationVehicle.DaysInStock;
            CompanyImageUrl = marketValuationVehicle.CompanyImageUrl;
            ViewAdvertCommand = viewAdvertCommand;
            Make = marketValuationVehicle.Make;
            Model = marketValuationVehicle.Model;

            PriceValue = Value.AsPriceString();
            // Plain int interpolation, so 120000 kilometres gives "120000 km".
            OdometerValue = $"{Kilometers} km";
            ImportedValue = Imported.ToString().FirstCharToUpper();
            // Only counts above 1 take the plural resource: 3 gives "3 " plus Days, while 1, 0 or
            // a negative count take Day.
            DaysInStockValue = $"{DaysInStock} {(DaysInStock > 1 ? AppResources.Days : AppResources.Day)}";
            YearBuiltValue = YearConstruction.ToString();
            // Make and Model are read from the source object, each with its first character
            // raised, then joined by " - ".
            Title = marketValuationVehicle.Make.FirstCharToUpper() + " - " + marketValuationVehicle.Model.FirstCharToUpper();
            // The image is hidden whenever the URL is null or empty.
            HideVehicleImage = string.IsNullOrEmpty(CarImageUrl);
        }

        /// <summary>
        /// Advert cell: no raw values are copied, so Id, Value, Kilometers, Make and Model keep
        /// their defaults.
        /// </summary>
        public MarketValuationVehicleAdvertCell(
            MarketValuationVehicleAdvert marketValuationVehicleAdvert, MvxAsyncCommand viewAdvertCommand)
        {
            CarImageUrl = marketValuationVehicleAdvert.VehicleImageUrl;
            ViewAdvertCommand = viewAdvertCommand;
            // Each Has* flag picks its text through HiddenOrNAText, so this cell never shows an
            // actual price or figure.
            PriceValue = marketValuationVehicleAdvert.HasValue.HiddenOrNAText();
            OdometerValue = marketValuationVehicleAdvert.HasKilometers.HiddenOrNAText();
            ImportedValue = marketValuationVehicleAdvert.HasImported.HiddenOrNAText();
            DaysInStockValue = marketValuationVehicleAdvert.HasDaysInStock.HiddenOrNAText();
            YearBuiltValue = marketValuationVehicleAdvert.HasYearConstruction.HiddenOrNAText();
            Title = marketValuationVehicleAdvert.Make.FirstCharToUpper() + " - " + marketValuationVehicleAdvert.Model.FirstCharToUpper();
            // Always hidden here, even though CarImageUrl is set above.
            HideVehicleImage = true;
        }

        public Guid Id { get; set; }

        public string LicensePlateNumber { get; set; }

        public int Value { get; set; }

        public int YearConstruction { get; set; }

        public int Kilometers { get; set; }

        public string AdvertisementUrl { get; set; }

        public bool Imported { get; set; }

        public int DaysInStock { get; set; }

        public string CompanyImageUrl { get; set; }

        /// <summary>
        /// Labels are read from AppResources on every access rather than stored, so they follow the
        /// resources' current localized values.
        /// </summary>
        public string PriceLabel => AppResources.Price;

        public string PriceValue { get; set; }

        public string OdometerLabel => AppResources.Odometer;

        public string OdometerValue { get; set; }

        public string ImportedLabel => AppResources.Imported;

        public string ImportedValue { get; set; }

        public string DaysInStockLabel => AppResources.DaysInStock;

        public string DaysInStockValue { get; set; }

        public string YearBuiltLabel => AppResources.YearBuilt;

        public string YearBuiltValue { get; set; }

        public string ViewAdvertLabel => AppResources.ViewAdvert;

        public IMvxAsyncCommand ViewAdvertCommand { get; set; }

        /// <summary>
        /// Get-only and not assigned in any constructor, so it stays Guid.Empty.
        /// </summary>
        public Guid CarId { get; }

        public Car Car { get; set; }

        public string CarImageUrl { get; }

        public string Title { get; set; }
        public bool HideVehicleImage { get; }
        public string Brand { get; }
        public string Make { get; }
        public string Model { get; }
        public string UserComment { get; set; }
        public bool IsAddedToList { get; set; }
        public bool IsSubscribedToNotifications { get; set; }
        public IMvxAsyncCommand CarCommentCommand { get; set; }
        public IMvxAsyncCommand AddToListCommand { get; set; }
        public IMvxAsyncCommand AddToNotificationSubscriptionsCommand { get; set; }
        public CarReportStatusType UserVehicleStatus { get; set; }
        /// <summary>
        /// Only the parameterless constructor sets this, explicitly to false.
        /// </summary>
        public bool IsValidLicensePlateNumber { get; set; }
    }
}
