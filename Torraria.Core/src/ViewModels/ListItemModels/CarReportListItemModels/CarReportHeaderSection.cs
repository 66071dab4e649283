/*
 * Presents the header of a car report as a bindable section: the constructor copies brand, model,
 * images, plate and comment from the report's car, then chooses the edition shown. Each property
 * stores its value and raises a change notification only when the value differs. Commands and the
 * license-plate service are not created here; other code assigns them after construction. Plate
 * formatting depends on that order: the constructor stores the plate unformatted, and
 * SetLicensePlateService later runs it through the service. Picking an edition goes through
 * SelectedEditionKey, which looks up the label in EditionOptions and then runs
 * EditionSelectedCommand if one is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using Polly;
using Torraria.Core.Extensions;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    public class CarReportHeaderSection : BaseCarReportSection, ICarReportHeaderSection
    {
        /// <summary>
        /// Backing field for Title; the setters in this class share one pattern: an ordinal string
        /// comparison or Equals, then store, then notify for that property alone.
        /// </summary>
        string fun;
        public string Title
        {
            get => fun;
            set
            {
                if (string.Equals(fun, value, StringComparison.Ordinal))
                    return;

                fun = value;
                RaisePropertyChanged(() => Title);
            }
        }

        string fuo;
        public string Model
        {
            get => fuo;
            set
            {
                if (string.Equals(fuo, value, StringComparison.Ordinal))
                    return;

                fuo = value;
                RaisePropertyChanged(() => Model);
            }
        }

        string fup;
        public string ModelAndMake
        {
            get => fup;
            set
            {
                if (string.Equals(fup, value, StringComparison.Ordinal))
                    return;

                fup = value;
                RaisePropertyChanged(() => ModelAndMake);
            }
        }

        string fuq;
        public string Edition
        {
            get => fuq;
            set
            {
                if (string.Equals(fuq, value, StringComparison.Ordinal))
                    return;

                fuq = value;
                RaisePropertyChanged(() => Edition);
            }
        }

        IEnumerable<string> fur;
        public IEnumerable<string> ImageUrls
        {
            get => fur;
            set
            {
                // Equals compares the collections as objects, not item by item, so assigning a new
                // collection holding the same URLs still stores it and raises a change, unless the
                // collection type overrides Equals.
                if (Equals(ImageUrls, value))
                    return;

                fur = value;
                RaisePropertyChanged(() => ImageUrls);
            }
        }

        string fus;
        public string UserComment
        {
            get => fus;
            set
            {
                if (string.Equals(fus, value, StringComparison.Ordinal))
                    return;

                fus = value;
                RaisePropertyChanged(() => UserComment);
            }
        }

        bool fut;
        public bool IsAddedToCarList
        {
            get => fut;
            set
            {
                if (fut == value)
                    return;

                fut = value;
                RaisePropertyChanged(() => IsAddedToCarList);
            }
        }

        /// <summary>
        /// Command slots are only stored and announced here; they stay null until assigned from
        /// outside, which is why SelectedEditionKey calls EditionSelectedCommand with a null check.
        /// </summary>
        IMvxAsyncCommand fuu;
        public IMvxAsyncCommand AddToListCommand
        {
            get => fuu;
            set
            {
                if (Equals(fuu, value))
                    return;

                fuu = value;
                RaisePropertyChanged(() => AddToListCommand);
            }
        }

        IMvxAsyncCommand fuv;
        public IMvxAsyncCommand AddCommentCommand
        {
            get => fuv;
            set
            {
                if (Equals(fuv, value))
                    return;

                fuv = value;
                RaisePropertyChanged(() => AddCommentCommand);
            }
        }

        IMvxAsyncCommand fuw;
        public IMvxAsyncCommand ShareCommand
        {
            get => fuw;
            set
            {
                if (Equals(fuw, value))
                    return;

                fuw = value;
                RaisePropertyChanged(() => ShareCommand);
            }
        }

        IMvxAsyncCommand<int> fux;
        public IMvxAsyncCommand<int> EditionSelectedCommand
        {
            get => fux;
            set
            {
                if (Equals(EditionSelectedCommand, value))
                    return;

                fux = value;
                RaisePropertyChanged(() => EditionSelectedCommand);
            }
        }

        IMvxAsyncCommand fuy;
        public IMvxAsyncCommand EditEditionCommand
        {
            get => fuy;
            set
            {
                if (Equals(fuy, value))
                    return;

                fuy = value;
                RaisePropertyChanged(() => EditEditionCommand);
            }
        }

        IMvxAsyncCommand<string> fuz;
        public IMvxAsyncCommand<string> SearchCarLicensePlateNumberCommand
        {
            get => fuz;
            set
            {
                if (Equals(SearchCarLicensePlateNumberCommand, value))
                    return;

                fuz = value;
                RaisePropertyChanged(() => SearchCarLicensePlateNumberCommand);
            }
        }

        IMvxAsyncCommand fva;
        public IMvxAsyncCommand EditCarLicensePlateNumberCommand
        {
            get => fva;
            set
            {
                if (Equals(fva, value))
                    return;

                fva = value;
                RaisePropertyChanged(() => EditCarLicensePlateNumberCommand);
            }
        }

        Dictionary<int, string> fvb;
        public Dictionary<int, string> EditionOptions
        {
            get => fvb;
            set
            {
                if (Equals(EditionOptions, value))
                    return;

                fvb = value;
                // HasEditionOptions is derived from this field and has no setter of its own, so it
                // is announced here together with EditionOptions.
                RaisePropertyChanged(() => HasEditionOptions);
                RaisePropertyChanged(() => EditionOptions);
            }
        }

        /// <summary>
        /// True only when EditionOptions is non-null and has at least one key; a null result
        /// compared with true gives false.
        /// </summary>
        public bool HasEditionOptions => EditionOptions?.Keys.Any() == true;

        ILicensePlateService fvc;
        /// <summary>
        /// Assigning the service alone leaves the stored plate as it was; SetLicensePlateService
        /// assigns it and then reformats the plate.
        /// </summary>
        public ILicensePlateService LicensePlateService
        {
            get => fvc;
            set
            {
                if (Equals(fvc, value))
                    return;

                fvc = value;
                RaisePropertyChanged(() => LicensePlateService);
            }
        }

        bool fvd;
        public bool IsSubscribedToNotifications
        {
            get => fvd;
            set
            {
                if (fvd == value)
                    return;

                fvd = value;
                RaisePropertyChanged(() => IsSubscribedToNotifications);
            }
        }

        IMvxAsyncCommand fve;
        public IMvxAsyncCommand AddToNotificationSubscriptionsCommand
        {
            get => fve;
            set
            {
                if (Equals(fve, value))
                    return;

                fve = value;
                RaisePropertyChanged(() => AddToNotificationSubscriptionsCommand);
            }
        }

        IMvxAsyncCommand fvf;
        public IMvxAsyncCommand DownloadCarReportPdfCommand
        {
            get => fvf;
            set
            {
                if (Equals(fvf, value))
                    return;

                fvf = value;
                RaisePropertyChanged(() => DownloadCarReportPdfCommand);
            }
        }

        /// <summary>
        /// carReport and its Car must be non-null, as both are dereferenced without checks. Model
        /// gets a trailing separator, so a model of "Golf" becomes "Golf -".
        /// </summary>
        public CarReportHeaderSection(CarReport carReport) : base(carReport)
        {
            Title = carReport.Car.Brand;
            Model = $"{carReport.Car.Model} -";
            ModelAndMake = carReport.Car.ModelAndMake;
            ImageUrls = carReport.Car.ImageUrls;
            // No service is set yet at this point, so the plate is stored exactly as the car holds
            // it and no change is raised for it.
            LicensePlateNumber = carReport.Car.LicensePlateNumber;
            UserComment = carReport.Car.Comment;

            // Options are kept only when there are at least two; with zero or one, EditionOptions
            // stays null, HasEditionOptions is false and the else branch below uses Car.Make.
            if (carReport.EditionOptions?.Count > 1)
            {
                EditionOptions = carReport.EditionOptions;
            }

            // The car's AutoTelexId is parsed as an int key; options {5: "A", 7: "B"} with
            // AutoTelexId "7" give SelectedEditionKey 7 and Edition "B", while a non-numeric id or
            // a key not in the options falls back to Car.Make.
            if (HasEditionOptions && int.TryParse(carReport.Car.AutoTelexId, out var autoTelexId) && EditionOptions.ContainsKey(autoTelexId))
            {
                // EditionSelectedCommand is still null during construction, so this selection only
                // sets Edition and the key without running a command.
                SelectedEditionKey = autoTelexId;
            }
            else
            {
                Edition = carReport.Car.Make;
            }
        }

        int _selectedEditionKey;
        public int SelectedEditionKey
        {
            get => _selectedEditionKey;
            set
            {
                if (_selectedEditionKey == value)
                    return;

                // EditionOptions must be non-null and contain the key, otherwise the lookup throws
                // before the key is stored. Edition is updated first so it already matches when
                // the key change is announced.
                Edition = EditionOptions[value];
                _selectedEditionKey = value;
                RaisePropertyChanged(() => SelectedEditionKey);

                // The command receives the new key after both the key and Edition are updated; a
                // null command is skipped.
                EditionSelectedCommand?.Execute(value);
            }
        }

        string _licensePlateNumber;
        public string LicensePlateNumber
        {
            get => _licensePlateNumber;
            set
            {
                // The comparison is against the stored value, which may already be formatted, so a
                // raw input that differs only in formatting is not treated as unchanged.
                if (string.Equals(_licensePlateNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Without a service the value is stored as given; with one, only values the
                // service reports as Valid are stored, formatted and upper-cased.
                var service = LicensePlateService;
                if (service == null)
                {
                    _licensePlateNumber = value;
                }
                else
                {
                    var finnishLicensePlateValidity = service.IsPossibleValidLicensePlate(value);
                    // Only a Valid result changes the stored plate; any other result keeps the
                    // previous value. If FormatLicensePlate returns null, null is stored.
                    if (finnishLicensePlateValidity == Torraria.Services.Services.Enums.LicensePlateValidity.Valid)
                    {
                        _licensePlateNumber = service.FormatLicensePlate(value)?.ToUpper();
                    }

                    // Raised on every call that reaches the service branch, whether or not the
                    // plate was replaced; the branch without a service raises nothing.
                    RaisePropertyChanged(nameof(LicensePlateNumber));
                }
            }
        }

        /// <summary>
        /// licensePlateService must be non-null, since its FormatLicensePlate is called directly.
        /// The service is assigned first so the setter takes the validating branch: the current
        /// plate is formatted and upper-cased here, then checked in the setter and stored only if
        /// valid.
        /// </summary>
        public void SetLicensePlateService(ILicensePlateService licensePlateService)
        {
            LicensePlateService = licensePlateService;
            LicensePlateNumber = LicensePlateService.FormatLicensePlate(LicensePlateNumber)?.ToUpper();
        }
    }
}
