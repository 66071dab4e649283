/*
 * Collects and checks a licence plate for one chosen environment sticker type, then hands the
 * order to the form-fill screen and records analytics along the way. Prepare takes the sticker
 * type and plate from the parameter. The plate goes through the same setter that user input uses,
 * which keeps only values the licence plate service accepts and stores them formatted and in upper
 * case. OrderCommand runs Order: it validates the plate, optionally checks eligibility, closes
 * this view, awaits the form-fill result and tracks success or failure. CancelCommand just closes
 * the view.
 */
using System.Threading.Tasks;
using Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFill;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Extensions;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels;
using Torraria.Domain;
using Torraria.Domain.Contracts;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models.CarStickers.Tracking;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Services.Features.EnvironmentSticker.Service;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Services.Enums;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.Features.EnvironmentSticker.ViewModels
{
    public sealed class EnvironmentStickerViewModel : NavigationViewModel<EnvironmentStickerViewModelParameter>
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IEnvironmentStickerEligibilityService _environmentStickerEligibilityService;
        private readonly ILicensePlateService _licensePlateService;
        private readonly IUserDialogService _userDialogService;

        private string _licensePlateNumber;
        /// <summary>
        /// Fixed by Prepare. It decides whether eligibility is checked and is passed on to the
        /// form-fill screen.
        /// </summary>
        private EnvironmentStickerType _stickerType;
        
        public EnvironmentStickerViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService,
            IEnvironmentStickerEligibilityService environmentStickerEligibilityService,
            IAnalyticsService analyticsService, IUserDialogService userDialogService,
            ILicensePlateService licensePlateService)
            : base(mvxLogProvider, mvxNavigationService)
        {
            _analyticsService = analyticsService;
            _environmentStickerEligibilityService = environmentStickerEligibilityService;
            _userDialogService = userDialogService;
            _licensePlateService = licensePlateService;

            // Both commands are built once here; their setters still raise change notices if they
            // are replaced later.
            OrderCommand = new MvxAsyncCommand(Order);
            CancelCommand = new MvxAsyncCommand(CloseView);
        }

        public string LicensePlateNumber
        {
            get => _licensePlateNumber;
            set
            {
                // Ordinal equality skips only an exact repeat of the stored text. A differently
                // cased or unformatted copy of the same plate goes on to validation.
                if (string.Equals(_licensePlateNumber, value, System.StringComparison.Ordinal))
                    return;

                // A value the service does not rate as possibly valid is not stored, and the old
                // plate stays. The change notice below is raised either way, so bindings read back
                // the stored text. A valid input is formatted by the service and upper-cased
                // before it is kept.
                if (_licensePlateService.IsPossibleValidLicensePlate(value) == LicensePlateValidity.Valid)
                {
                    _licensePlateNumber = _licensePlateService.FormatLicensePlate(value)?.ToUpper();
                }

                RaisePropertyChanged(nameof(LicensePlateNumber));
            }
        }
        public string LicensePlateNumberPlaceHolder => AppResources.LicensePlateNumberPlaceholder;
        public string OrderLabel => AppResources.EnterLicensePlateNumber;
        private string _licensePlateInputErrorText;
        public string LicensePlateInputErrorText
        {
            get => _licensePlateInputErrorText;
            set
            {
                if (string.Equals(_licensePlateInputErrorText, value, System.StringComparison.Ordinal))
                    return;

                _licensePlateInputErrorText = value;
                RaisePropertyChanged(() => LicensePlateInputErrorText);
            }
        }

        private IMvxAsyncCommand _orderCommand;
        public IMvxAsyncCommand OrderCommand
        {
            get => _orderCommand;
            set
            {
                if (Equals(_orderCommand, value))
                    return;

                _orderCommand = value;
                RaisePropertyChanged(() => OrderCommand);
            }
        }
        
        private IMvxAsyncCommand _cancelCommand;
        public IMvxAsyncCommand CancelCommand
        {
            get => _cancelCommand;
            set
            {
                if (Equals(_cancelCommand, value))
                    return;

                _cancelCommand = value;
                RaisePropertyChanged(() => CancelCommand);
            }
        }

        public override void Prepare(EnvironmentStickerViewModelParameter parameter)
        {
            if (parameter == null)
                throw new System.ArgumentNullException("Parameter was null in EnvironmentStickerViewModel");

            _stickerType = parameter.EnvironmentStickerType;
            LicensePlateNumber = parameter.LicensePlateNumber;
        }

        private async Task Order()
        {
            // Started is tracked before any check, so every attempt is counted even when it stops
            // at validation.
            _analyticsService.TrackEvent(new CarStickerOrderEvent(CarStickerOrderEventType.Started));
            
            _userDialogService.ShowLoading(AppResources.Loading);

            // This check is stricter than the setter's possibly-valid test. Any result other than
            // Valid becomes the translated error text and stops the order with the loading
            // indicator hidden.
            var licensePlateValidity = _licensePlateService.IsValidLicensePlate(LicensePlateNumber);
            if (licensePlateValidity != LicensePlateValidity.Valid)
            {
                _analyticsService.TrackEvent(new CarStickerOrderEvent(CarStickerOrderEventType.LicensePlateNotValid));
                
                LicensePlateInputErrorText = licensePlateValidity.Translation();
                _userDialogService.HideLoading();
                return;
            }

            // The service decides, per sticker type, whether the eligibility lookup is needed at
            // all.
            if (_environmentStickerEligibilityService.ShouldCheckIfVehicleIsEligibleForEnvironmentSticker(_stickerType))
            {
                // Eligibility is supposed to use DefaultLicensePlateNumber.
                var defaultLicensePlateNumber = LicensePlateNumber.AsDefaultLicensePlateNumber();
                var checkIfVehicleIsEligibleForEnvironmentSticker = await _environmentStickerEligibilityService.VehicleEligibleForEnvironmentSticker(defaultLicensePlateNumber);
                // A null result or a null IsEligible counts as not eligible, because only an
                // explicit true passes.
                if (checkIfVehicleIsEligibleForEnvironmentSticker?.IsEligible != true)
                {
                    _analyticsService.TrackEvent(new CarStickerOrderEvent(CarStickerOrderEventType.NotEligible));
                    
                    _userDialogService.HideLoading();
                    LicensePlateInputErrorText = AppResources.VehicleNotEligibleForEnvironmentSticker;
                    return;
                }
            }
            
            _userDialogService.HideLoading();
            
            // This view closes before the form-fill screen opens, and the code below waits for
            // that screen's response.
            await CloseView();
            
            var formFillResponse = await NavigationService.Navigate< EnvironmentStickerFormFillViewModel, EnvironmentStickerFormFillViewModelParameter, EnvironmentStickerFormFillViewModelResponse >
            (
                new EnvironmentStickerFormFillViewModelParameter
                {
                    LicensePlateNumber = LicensePlateNumber,
                    StickerType = _stickerType
                }
            );
            
            // Only an explicit false counts as failure. A null response or a null flag falls
            // through to the success event.
            if (formFillResponse?.PurchasedSuccessfully == false)
            {
                _analyticsService.TrackEvent(new CarStickerOrderEvent(CarStickerOrderEventType.PurchaseFailed));
                
                await CloseView();
                return;
            }
            
            _analyticsService.TrackEvent(new CarStickerOrderEvent(CarStickerOrderEventType.OrderSucceeded));
            
            await CloseView();
        }
    }
}
