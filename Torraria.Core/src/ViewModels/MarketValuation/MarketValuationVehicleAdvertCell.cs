/*
 * Holds the bindable display state for one vehicle entry in a market valuation list, raising
 * change notifications through MvxNotifyPropertyChanged. Three constructors fill it from different
 * sources. The parameterless one sets every display string to hidden placeholder text. The
 * MarketValuationVehicle one copies raw vehicle data and formats it into display strings. The
 * MarketValuationVehicleAdvert one only knows which fields exist, so it shows hidden or N/A text.
 * The formatted value strings are built once in the constructors and are not recomputed when raw
 * properties such as Kilometers or Value change later.
 */
using System;
using System.Runtime.CompilerServices;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Torraria.Core.Extensions;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.MarketValuations;
using Torraria.Domain.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.MarketValuation.Localization;
using StringExtensions = Torraria.Core.Extensions.StringExtensions;

namespace Torraria.Core.ViewModels.MarketValuation
{
    /// <summary>
    /// Every settable property compares against its backing field and returns before raising a
    /// notification when nothing changed, so bound views refresh only on real changes.
    /// </summary>
    public class MarketValuationVehicleAdvertCell : MvxNotifyPropertyChanged, IMarketValuationVehicleAdvertCell
    {
        /// <summary>
        /// Builds a placeholder cell whose five value strings and Title all come from
        /// StringExtensions.HiddenText with an empty input. Id stays Guid.Empty, the commands stay
        /// null, and HideVehicleImage is false. Setting IsValidLicensePlateNumber to false finds
        /// the field already false, so its setter returns early and raises nothing.
        /// </summary>
        public MarketValuationVehicleAdvertCell()
        {
          IsValidLicensePlateNumber = false;
          PriceValue = StringExtensions.HiddenText(string.Empty, true);
          OdometerValue = StringExtensions.HiddenText(string.Empty, true);
          ImportedValue = StringExtensions.HiddenText(string.Empty, true);
          DaysInStockValue = StringExtensions.HiddenText(string.Empty, true);
          YearBuiltValue = StringExtensions.HiddenText(string.Empty, true);
          Title = StringExtensions.HiddenText(string.Empty, true);
        }

        /// <summary>
        /// Assigns through the property setters. No view is bound during construction, so the
        /// notifications raised here have no visible effect. The raw properties must be set before
        /// the formatted strings below, because those lines read Value, Kilometers, Imported,
        /// DaysInStock and YearConstruction back through their getters. Moving them earlier would
        /// format default zeros and false.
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

            // Display strings are derived from the already-assigned properties; later changes to
            // those properties leave these strings untouched.
            PriceValue = Value.ToDisplayInEuros(true);
            OdometerValue = Kilometers.ToDisplayInKilometers();
            ImportedValue = Imported ? AppResources.Yes : AppResources.No;
            // Only counts above one take the plural resource. For example, 5 gives "5 " followed
            // by Days, while 1, 0 or a negative count gives the number followed by Day.
            DaysInStockValue = $"{DaysInStock} {(DaysInStock > 1 ? MarketValuationResources.Days : MarketValuationResources.Day)}";
            YearBuiltValue = YearConstruction.ToString();
            // Title joins the make and model with " - ", each passed through FirstCharToUpper. It
            // reads from the source object directly, not from the Make and Model properties
            // assigned above.
            Title = $"{marketValuationVehicle.Make.FirstCharToUpper()} - {marketValuationVehicle.Model.FirstCharToUpper()}";
            // The vehicle image is hidden only when no image URL came with the vehicle, whether
            // null or empty.
            HideVehicleImage = string.IsNullOrEmpty(CarImageUrl);
        }

        /// <summary>
        /// Fills only the image URL, the command and the display strings. Id, Make, Model and all
        /// raw values stay at their defaults. Each value string depends only on the matching Has
        /// flag passed to HiddenOrNAText, and no actual value is shown.
        /// </summary>
        public MarketValuationVehicleAdvertCell(MarketValuationVehicleAdvert marketValuationVehicleAdvert, MvxAsyncCommand viewAdvertCommand)
        {
            CarImageUrl = marketValuationVehicleAdvert.VehicleImageUrl;
            ViewAdvertCommand = viewAdvertCommand;

            PriceValue = marketValuationVehicleAdvert.HasValue.HiddenOrNAText();
            OdometerValue = marketValuationVehicleAdvert.HasKilometers.HiddenOrNAText();
            ImportedValue = marketValuationVehicleAdvert.HasImported.HiddenOrNAText();
            DaysInStockValue = marketValuationVehicleAdvert.HasDaysInStock.HiddenOrNAText();
            YearBuiltValue = marketValuationVehicleAdvert.HasYearConstruction.HiddenOrNAText();
            Title = $"{marketValuationVehicleAdvert.Make.FirstCharToUpper()} - {marketValuationVehicleAdvert.Model.FirstCharToUpper()}";
            // The image is hidden unconditionally here, even when CarImageUrl was just filled from
            // the advert.
            HideVehicleImage = true;
        }

        public Guid Id
        {
            get => _id;
            set
            {
                if (_id == value)
                    return;
                _id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        public string LicensePlateNumber
        {
            get => _licensePlateNumber;
            set
            {
                // Ordinal comparison treats strings differing only in case as a change, while two
                // nulls compare equal and raise nothing. The other string properties follow the
                // same rule.
                if (string.Equals(_licensePlateNumber, value, StringComparison.Ordinal))
                    return;
                _licensePlateNumber = value;
                RaisePropertyChanged(() => LicensePlateNumber);
            }
        }

        public int Value
        {
            get => _value;
            set
            {
                if (_value == value)
                    return;
                _value = value;
                RaisePropertyChanged(() => Value);
            }
        }

        public int YearConstruction
        {
            get => _yearConstruction;
            set
            {
                if (_yearConstruction == value)
                    return;
                _yearConstruction = value;
                RaisePropertyChanged(() => YearConstruction);
            }
        }

        public int Kilometers
        {
            get => _kilometers;
            set
            {
                if (_kilometers == value)
                    return;
                _kilometers = value;
                RaisePropertyChanged(() => Kilometers);
            }
        }

        public  string AdvertisementUrl
        {
            get => _advertisementUrl;
            set
            {
                if (string.Equals(_advertisementUrl, value, StringComparison.Ordinal))
                    return;
                _advertisementUrl = value;
                RaisePropertyChanged(() => AdvertisementUrl);
            }
        }

        public bool Imported
        {
            get => _imported;
            set
            {
                if (_imported == value)
                    return;
                _imported = value;
                RaisePropertyChanged(() => Imported);
            }
        }

        public int DaysInStock
        {
            get => _daysInStock;
            set
            {
                if (_daysInStock == value)
                    return;
                _daysInStock = value;
                RaisePropertyChanged(() => DaysInStock);
            }
        }

        public string CompanyImageUrl 
        { 
            get => _companyImageUrl;
            set
            {
                if (string.Equals(_companyImageUrl, value, StringComparison.Ordinal))
                    return;
                _companyImageUrl = value;
                RaisePropertyChanged(() => CompanyImageUrl);
            }
        }


        /// <summary>
        /// Label properties read the resource on every get and never raise notifications, so a view
        /// shows whatever the resource returns when it binds.
        /// </summary>
        public string PriceLabel => MarketValuationResources.Price;



        public string PriceValue
        {
            get => _priceValue;
            set
            {
                if (string.Equals(_priceValue, value, StringComparison.Ordinal))
                    return;
                _priceValue = value;
                RaisePropertyChanged(() => PriceValue);
            }
        }


        public string OdometerLabel => MarketValuationResources.Odometer;



        public string OdometerValue
        {
            get => _odometerValue;
            set
            {
                if (string.Equals(_odometerValue, value, StringComparison.Ordinal))
                    return;
                _odometerValue = value;
                RaisePropertyChanged(() => OdometerValue);
            }
        }
     
        public string ImportedLabel => MarketValuationResources.Imported;


        public string ImportedValue
        {
            get => _importedValue;
            set
            {
                if (string.Equals(_importedValue, value, StringComparison.Ordinal))
                    return;
                _importedValue = value;
                RaisePropertyChanged(() => ImportedValue);
            }
        }


        public string DaysInStockLabel => MarketValuationResources.DaysInStock;


        public string DaysInStockValue
        {
            get => _daysInStockValue;
            set
            {
                if (string.Equals(_daysInStockValue, value, StringComparison.Ordinal))
                    return;
                _daysInStockValue = value;
                RaisePropertyChanged(() => DaysInStockValue);
            }
        }

        public string YearBuiltLabel => MarketValuationResources.YearBuilt;


        public string YearBuiltValue
        {
            get => _yearBuiltValue;
            set
            {
                if (string.Equals(_yearBuiltValue, value, StringComparison.Ordinal))
                    return;
                _yearBuiltValue = value;
                RaisePropertyChanged(() => YearBuiltValue);
            }
        }


        public string ViewAdvertLabel => MarketValuationResources.ViewAdvert;


        /// <summary>
        /// Both data constructors store the command passed to them here; the parameterless
        /// constructor leaves it null. A view binding to it must therefore handle a missing
        /// command.
        /// </summary>
        public IMvxAsyncCommand ViewAdvertCommand
        {
            get => _viewAdvertCommand;
            set
            {
                // Equals on commands compares with the object's own equality, which for these
                // command types is normally reference identity.
                if (Equals(_viewAdvertCommand, value))
                    return;

                _viewAdvertCommand = value;
                RaisePropertyChanged(() => ViewAdvertCommand);
            }
        }

        public Guid CarId { get; }
        public Car Car
        {
            get => _car;
            set
            {
                if (Equals(_car, value))
                    return;

                _car = value;
                RaisePropertyChanged(() => Car);
            }
        }


        /// <summary>
        /// Get-only and assigned solely by the two data constructors, so it never changes or
        /// notifies after construction.
        /// </summary>
        public string CarImageUrl { get; }


        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }


        /// <summary>
        /// Fixed at construction: true for any advert-based cell, true for a vehicle cell with no
        /// image URL, and false for the parameterless cell.
        /// </summary>
        public bool HideVehicleImage { get; }


        public string Brand { get; }


        /// <summary>
        /// Make and Model have values only when the cell was built from a MarketValuationVehicle;
        /// both other constructors leave them null.
        /// </summary>
        public string Make { get; }


        public string Model { get; }


        /// <summary>
        /// UserComment and the list, subscription and status properties below are not set by any
        /// constructor. Outside code fills them after creation, and the equality guard keeps
        /// repeated identical updates silent.
        /// </summary>
        public string UserComment
        {
            get => _userComment;
            set
            {
                if (string.Equals(_userComment, value, StringComparison.Ordinal))
                    return;

                _userComment = value;
                RaisePropertyChanged(() => UserComment);
            }
        }


        public bool IsAddedToList
        {
            get => _isAddedToList;
            set
            {
                if (_isAddedToList == value)
                    return;

                _isAddedToList = value;
                RaisePropertyChanged(() => IsAddedToList);
            }
        }


        public bool IsSubscribedToNotifications
        {
            get => _isSubscribedToNotifications;
            set
            {
                if (_isSubscribedToNotifications == value)
                    return;

                _isSubscribedToNotifications = value;
                RaisePropertyChanged(() => IsSubscribedToNotifications);
            }
        }


        /// <summary>
        /// The three commands below start null in every constructor and must be assigned before the
        /// view invokes them.
        /// </summary>
        public IMvxAsyncCommand CarCommentCommand
        {
            get => _carCommentCommand;
            set
            {
                if (Equals(_carCommentCommand, value))
                    return;

                _carCommentCommand = value;
                RaisePropertyChanged(() => CarCommentCommand);
            }
        }


        public IMvxAsyncCommand AddToListCommand
        {
            get => _addToListCommand;
            set
            {
                if (Equals(_addToListCommand, value))
                    return;

                _addToListCommand = value;
                RaisePropertyChanged(() => AddToListCommand);
            }
        }


        public IMvxAsyncCommand AddToNotificationSubscriptionsCommand
        {
            get => _addToNotificationSubscriptionsCommand;
            set
            {
                if (Equals(_addToNotificationSubscriptionsCommand, value))
                    return;

                _addToNotificationSubscriptionsCommand = value;
                RaisePropertyChanged(() => AddToNotificationSubscriptionsCommand);
            }
        }


        /// <summary>
        /// Starts at the enum's zero value until outside code assigns a status.
        /// </summary>
        public CarReportStatusType UserVehicleStatus
        {
            get => _userVehicleStatus;
            set
            {
                if (_userVehicleStatus == value)
                    return;

                _userVehicleStatus = value;
                RaisePropertyChanged(() => UserVehicleStatus);
            }
        }


        /// <summary>
        /// Defaults to false in every constructor. Only the parameterless one writes it, and that
        /// write changes nothing.
        /// </summary>
        public bool IsValidLicensePlateNumber
        {
            get => _isValidLicensePlateNumber;
            set
            {
                if (_isValidLicensePlateNumber == value)
                    return;

                _isValidLicensePlateNumber = value;
                RaisePropertyChanged(() => IsValidLicensePlateNumber);
            }
        }

        /// <summary>
        /// Backing fields, one per notifying property. Each setter compares the incoming value with
        /// its field before writing, so the fields must only be changed through the properties, or
        /// notifications will be skipped.
        /// </summary>
        private Guid _id;
        private string _licensePlateNumber;
        private int _value;
        private int _yearConstruction;
        private int _kilometers;
        private string _advertisementUrl;
        private bool _imported;
        private int _daysInStock;
        private string _companyImageUrl;
        private string _priceValue;
        private string _odometerValue;
        private string _importedValue;
        private string _daysInStockValue;
        private string _yearBuiltValue;
        private IMvxAsyncCommand _viewAdvertCommand;
        private Car _car;
        private string _title;
        private string _userComment;
        private bool _isAddedToList;
        private bool _isSubscribedToNotifications;
        private IMvxAsyncCommand _carCommentCommand;
        private IMvxAsyncCommand _addToListCommand;
        private IMvxAsyncCommand _addToNotificationSubscriptionsCommand;
        private CarReportStatusType _userVehicleStatus;
        private bool _isValidLicensePlateNumber;
    }
}
