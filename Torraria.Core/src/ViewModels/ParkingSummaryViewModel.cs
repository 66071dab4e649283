/*
 * Backs the screen shown before a parking session starts. It reads the parking summary from the
 * parking service on every property access, and formats the vehicle, address, rate, fee and cost
 * for display. It also lets the user start the parking, close the screen or set up reminder
 * notifications. Prepare must run before TransactionFee is read, because the fee text first looks
 * at the parameters stored there. Initialize matches the reminder toggle to the device's push
 * permission and selects the cached interval from a table of 23 labels keyed by minutes. Reminder
 * choices are written back to the parking service as soon as they change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.Parking;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Domain.EventTracking.Helpers;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Parking;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Core.ViewModels
{
    public class ParkingSummaryViewModel : NavigationViewModel<ParkingSummaryViewModelParameters, 
                                                         ParkingSummaryViewModelResult>
    {
        private readonly ILicensePlateService _licensePlateService;
        private readonly IParkingService _parkingService;
        private readonly IUserDialogService _userDialogService;
        private readonly INotificationsCoreService _notificationsCoreService;
        private readonly ILocalizationService _localizationService;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Backing field read by the toggle's getter. It is only assigned, inside the setter's
        /// main-thread callback, to the value that EnableReminderNotifications returns, so it
        /// reflects what could actually be enabled.
        /// </summary>
        private bool _sendReminderNotifications;
        /// <summary>
        /// Maps an interval in minutes to its display label. It is built once in Initialize and
        /// used to fill the picker and to turn a picked label back into minutes.
        /// </summary>
        private Dictionary<int, string> _reminderNotificationIntervals;
        /// <summary>
        /// Stored by Prepare; FormatTransactionFee dereferences it, so it must be set before
        /// TransactionFee is bound.
        /// </summary>
        private ParkingSummaryViewModelParameters _parkingSummaryViewModelParameters;

        /// <summary>
        /// Not cached: every property that reads the summary calls TryGetParkingSummary again, so
        /// the values shown always follow the service's current summary.
        /// </summary>
        private ParkingSummary _parkingSummary => _parkingService.TryGetParkingSummary();

        public IMvxAsyncCommand CancelCommand { get; private set; }

        public IMvxAsyncCommand StartParkingCommand { get; private set; }

        public IMvxAsyncCommand SetReminderNotificationIntervalCommand { get; private set; }

        private ParkingState _parkingState => _parkingSummary.ParkingState;

        private ParkingSpot _parkingSpot => _parkingSummary?.ParkingSpot;

        public string VehicleLabel => AppResources.Vehicle;

        public string AddressLabel => AppResources.Address;

        public string PriceRateLabel => AppResources.PriceRate;

        public string TotalCostLabel => AppResources.TotalParkingCost;

        public string TotalTimeParkedLabel => AppResources.TotalTimeParked;

        public string SelectedVehicle => _licensePlateService.FormatLicensePlate(_parkingSummary?.LicensePlate);

        /// <summary>
        /// Prefers the location stored on the summary itself and falls back to the parking spot's
        /// location only when that is null or empty.
        /// </summary>
        public string ParkingSpotAddress => string.IsNullOrEmpty(_parkingSummary?.Location)
                                                ? _parkingSummary?.ParkingSpot?.Location?.AsFormattedAddressWithSellingPointId()
                                                : _parkingSummary?.Location?.AsFormattedAddressWithSellingPointId();

        public string PriceRate => _parkingSpot?.DisplayPrice.AsFormattedPriceRatePerHour();

        public string TransactionFee => FormatTransactionFee();

        public string TotalCost => _parkingSummary?.Amount?.AsFormattedCurrency();

        public string StartParkingButtonLabel => AppResources.Start;

        public string CancelButtonLabel => AppResources.Cancel;

        public string TimeAndPriceIndication => _parkingSpot?.Area?.Schedule;

        public string AdditionalScheduleInformation => _parkingSpot?.Area?.AdditionalScheduleInformation;

        /// <summary>
        /// Totals are shown only for a summary in the Stopped state; for an Idle summary awaiting
        /// start they stay hidden.
        /// </summary>
        public bool DisplayTotalCalculations => _parkingState == ParkingState.Stopped;

        /// <summary>
        /// With reminders on, the label is a short lead-in next to the interval picker; with them
        /// off, it is a full sentence built from the cached interval.
        /// </summary>
        public string CreateNotificationReminderLabel => SendReminderNotifications
                                                              ? AppResources.ParkingRemindMeEvery
                                                              : FormatSendNotificationReminderLabel();

        private string _reminderNotificationInterval;

        public string ReminderNotificationInterval
        {
            get => _reminderNotificationInterval;
            set
            {
                if (string.Equals(_reminderNotificationInterval, value)) return;

                _reminderNotificationInterval = value;
                RaisePropertyChanged(() => ReminderNotificationInterval);
            }
        }

        public bool SendReminderNotifications
        {
            get => _sendReminderNotifications;
            set
            {
                if (_sendReminderNotifications == value) return;

                // The permission check may show a dialog, so it runs asynchronously on the main
                // thread and is not awaited by the setter. Only its result is stored, so the
                // toggle can end up false even when true was requested.
                InvokeOnMainThreadAsync(async () =>
                {
                    var enableResult = await EnableReminderNotifications(value);

                    _sendReminderNotifications = enableResult;
                    await RaisePropertyChanged(() => CreateNotificationReminderLabel);
                    await RaisePropertyChanged(() => SendReminderNotifications);
                });

                // Raised right away, while the backing field still holds the old value, so a bound
                // switch snaps back to the current state until the callback above stores the real
                // result and raises again.
                RaisePropertyChanged(() => CreateNotificationReminderLabel);
                RaisePropertyChanged(() => SendReminderNotifications);
            }
        }

        /// <summary>
        /// Interval bounds: minutes from 5 to 55 in steps of 5, then hours from 1 to 12 in steps of
        /// 1, stored as minutes.
        /// </summary>
        private readonly int _hourInMinutes = 60;
        private readonly int _parkingReminderNotificationMinimumMinutes = 5;
        private readonly int _parkingReminderNotificationMaxMinutes = 55;
        private readonly int _parkingReminderNotificationMaxHour = 12;
        private readonly int _parkingReminderNotificationMinimumHour = 1;

        public ParkingSummaryViewModel(IMvxLogProvider mvxLogProvider,
                                       IMvxNavigationService mvxNavigationService,
                                       ILicensePlateService licensePlateService,
                                       IParkingService parkingService,
                                       IUserDialogService userDialogService,
                                       INotificationsCoreService notificationsCoreService,
                                       ILocalizationService localizationService,
                                       IAnalyticsService analyticsService) : base(mvxLogProvider, mvxNavigationService)
        {
            _licensePlateService = licensePlateService;
            _parkingService = parkingService;
            _userDialogService = userDialogService;
            _notificationsCoreService = notificationsCoreService;
            _localizationService = localizationService;
            _analyticsService = analyticsService;

            CancelCommand = new MvxAsyncCommand(CloseSummary);
            StartParkingCommand = new MvxAsyncCommand(StartParking);
            SetReminderNotificationIntervalCommand = new MvxAsyncCommand(SetNotificationReminderInterval);
        }

        public override void Prepare(ParkingSummaryViewModelParameters parkingSummaryViewModelParameters)
        {
            _parkingSummaryViewModelParameters = parkingSummaryViewModelParameters;
        }

        public override async Task Initialize()
        {
            // Assigning true goes through the setter, which calls EnableReminderNotifications and
            // so stores the flag in the parking service. Assigning false matches the field's
            // default and returns early.
            SendReminderNotifications = await _notificationsCoreService.PushNotificationsEnabled();
            _reminderNotificationIntervals = CreateReminderNotificationIntervals();

            var cachedReminderNotificationInterval = _parkingService.TryGetParkingReminderNotificationsInterval();
            
            // The cached interval must be one of the generated keys (5, 10 … 55, 60, 120 … 720);
            // otherwise the indexer throws KeyNotFoundException.
            var selectedInterval = _reminderNotificationIntervals[cachedReminderNotificationInterval];

            ReminderNotificationInterval = selectedInterval;
        }

        private async Task StartParking()
        {
            try
            {
                _analyticsService.TrackEvent(new ParkingSummaryStartParkingEvent(StartParkingEventType.click));

                // Only an Idle summary can be started; in any other state the command tracks the
                // click and does nothing else.
                if(_parkingState == ParkingState.Idle)
                {
                    _userDialogService.ShowLoading(AppResources.StartingParking);

                    // The reminder choice is handed to the service before the create call, so the
                    // new parking uses the current toggle state.
                    _parkingService.SetEnableParkingReminderNotifications(SendReminderNotifications);

                    var createParkingResponse = await _parkingService.CreateParking();

                    // Analytics record success, or failure with the status name, before the status
                    // is handled below.
                    if (createParkingResponse.CreateParkingResultStatus == CreateParkingResultStatus.Successfull)
                    {
                        _analyticsService.TrackEvent(new ParkingSummaryStartParkingEvent(StartParkingEventType.succeeded));
                    }
                    else
                    {
                        _analyticsService.TrackEvent(new ParkingSummaryStartParkingEvent(StartParkingEventType.failed, createParkingResponse.CreateParkingResultStatus.ToString()));
                    }

                    // Ask for mandate
                    if (createParkingResponse.CreateParkingResultStatus == CreateParkingResultStatus.Mandate)
                    {
                        // The loading overlay is hidden before the mandate dialog opens. After
                        // that dialog returns, the summary stays open so the user can try again.
                        _userDialogService.HideLoading();

                        var vmParameter = new ParkingSetupMandateDialogViewModelParameter();

                        var vmResult = await NavigationService.Navigate<ParkingSetupMandateDialogViewModel,
                                                                        ParkingSetupMandateDialogViewModelParameter,
                                                                        ParkingSetupMandateDialogViewModelResult>(vmParameter);
                    }
                    else if (createParkingResponse.CreateParkingResultStatus == CreateParkingResultStatus.AlreadyParking)
                    {
                        await _userDialogService.AlertAsync(AppResources.FailedToStartParkingYouAreCurrentlyParking);

                        await CloseSummary();

                    }
                    else if(createParkingResponse.CreateParkingResultStatus == CreateParkingResultStatus.UnknownError)
                    {
                        await _userDialogService.AlertAsync(AppResources.FailedToCreateParking);

                        await CloseSummary();
                    }
                    else if(createParkingResponse.CreateParkingResultStatus == CreateParkingResultStatus.Successfull)
                    {
                        // The toast lasts two seconds and is not awaited, so the screen closes
                        // while it is still showing.
                        _userDialogService.Toast(AppResources.ParkingStarted, TimeSpan.FromSeconds(2));

                        await CloseSummary();
                    }
                    else // should be unreachable
                    {
                        // Thrown inside the try, so the catch alerts the user and the finally
                        // hides the loading overlay.
                        throw new NotImplementedException($"{nameof(StartParking)} Does not implement {nameof(CreateParkingResultStatus)} type: {createParkingResponse}");
                    }
                }
            }
            catch (Exception)
            {
                _userDialogService.HideLoading();

                await _userDialogService.AlertAsync(AppResources.FailedToCreateParking);
            }
            finally
            {
                // Runs on every path, including early closes and caught exceptions, so the
                // overlay is never left showing.
                _userDialogService.HideLoading();
            }
        }

        private async Task CloseSummary()
        {
            // Every close records the cancelled event, whether it comes from the Cancel button or
            // follows an alert or a successful start.
            _analyticsService.TrackEvent(new ParkingSummaryStartParkingEvent(StartParkingEventType.cancelled));

            await NavigationService.Close(this, new ParkingSummaryViewModelResult());
        }

        private async Task SetNotificationReminderInterval()
        {
            // The picker is only available while reminders are enabled.
            if(!SendReminderNotifications)
            {
                return;
            }

            // The picker lists the labels in the dictionary's order and preselects the current
            // label.
            var selectItem = new SelectItem
            {
                Title = AppResources.ParkingSetReminderTime,
                Items = _reminderNotificationIntervals.Select(x => x.Value).ToList(),
                CancelButtontext = AppResources.Cancel,
                ConfirmButtontext = AppResources.Okay,
                SelectedItem = ReminderNotificationInterval
            };

            var selectedInterval = await NavigationService.Navigate<MultiValuePickerViewModel, SelectItem, SelectItem>(selectItem);

            // A null result means the picker was dismissed, so the current interval is left
            // unchanged.
            if(selectedInterval == null)
            {
                return;
            }

            ReminderNotificationInterval = selectedInterval.SelectedItem;

            // Maps the label back to its minute key, for example the label for two hours gives
            // 120, which is then cached by the parking service.
            int selectedIntervalInMinutes = GetIntervalInMinutes(selectedInterval.SelectedItem);

            _parkingService.SetParkingReminderNotificationsInterval(selectedIntervalInMinutes);
        }

        private async Task<bool> EnableReminderNotifications(bool enable)
        {
            // If push notifications are already allowed, no prompt is needed and the requested
            // value is stored and returned unchanged.
            var pushNotificationsEnabled = await _notificationsCoreService.PushNotificationsEnabled();

            if (pushNotificationsEnabled)
            {
                SetEnableParkingNotifications(enable);

                return enable;
            }

            // Otherwise the user is asked to allow notifications. Declining stores false and
            // returns false, whatever was requested.
            var confirmConfig = new ConfirmConfig
                                {
                                    Title = AppResources.EnableParkingNotifications,
                                    Message = AppResources.EnableParkingNotificationsReason,
                                    CancelText = AppResources.EnableParkingNotificationsCancel,
                                    OkText = AppResources.EnableParkingNotificationsOkay
                                };

            var userHasConfirmed = await _userDialogService.ConfirmAsync(confirmConfig);

            if (!userHasConfirmed)
            {
                SetEnableParkingNotifications(false);

                return false;
            }

            // Permission is checked again after the enable request, because the user can still
            // refuse at the system level. Only a confirmed permission lets the requested value
            // through.
            await _notificationsCoreService.EnablePushNotifications();

            if (! await _notificationsCoreService.PushNotificationsEnabled())
            {
                SetEnableParkingNotifications(false);

                return false;
            }

            SetEnableParkingNotifications(enable);

            return enable;
        }

        private void SetEnableParkingNotifications(bool enableParkingNotifications)
        {
            _parkingService.SetEnableParkingReminderNotifications(enableParkingNotifications);
        }

        private Dictionary<int, string> CreateReminderNotificationIntervals()
        {
            // Keys are minutes and values are short labels. The minute loop adds 11 entries (5–55)
            // and the hour loop 12 entries (60–720), 23 in all.
            var intervals = new Dictionary<int, string>();

            var minIntervalInMinutes = _parkingReminderNotificationMinimumMinutes;

            var maxIntervalInMinutes = _parkingReminderNotificationMaxMinutes;

            var incrementalStep = _parkingReminderNotificationMinimumMinutes;

            for (int intervalInMinutes = minIntervalInMinutes; intervalInMinutes <= maxIntervalInMinutes; intervalInMinutes += incrementalStep)
            {
                AddIntervalToIntervals(intervalInMinutes);
            }

            var minIntervalInHours = _parkingReminderNotificationMinimumHour;

            var maxIntervalInHours = _parkingReminderNotificationMaxHour;

            var incrementalHourStep = _parkingReminderNotificationMinimumHour;

            // Hours are converted to minutes, so 3 hours is stored under key 180 with a label like
            // "3 h".
            for (int intervalInHours = minIntervalInHours; intervalInHours <= maxIntervalInHours; intervalInHours += incrementalHourStep)
            {
                var intervalInMinutes = intervalInHours * _hourInMinutes;

                AddIntervalToIntervals(intervalInMinutes);
            }

            return intervals;

            void AddIntervalToIntervals(int intervalInMinutes)
            {
                var isHourInMinutes = intervalInMinutes >= _hourInMinutes;

                // Integer division gives whole hours, for example 180 / 60 = 3. It is only used
                // when the value is at least 60.
                var adjustedToHoursIfApplicable = intervalInMinutes / _hourInMinutes;

                // The suffix is the localized word lowercased: its first letter for hours, its
                // first three letters for minutes. So the localized word for minute must have at
                // least three characters.
                var intervalAsTimeString = isHourInMinutes
                                               ? $"{adjustedToHoursIfApplicable} {AppResources.Hour.ToLower()[0]}"
                                               : $"{intervalInMinutes} {AppResources.Minute.ToLower().Substring(0,3)}";

                // A key that is already present keeps its first label and is not added again.
                if (intervals.ContainsKey(intervalInMinutes)) return;
                
                intervals.Add(intervalInMinutes, intervalAsTimeString);
            }
        }

        private int GetIntervalInMinutes(string interval)
        {
            // Looks up the key by label. If no label matches, FirstOrDefault returns a default
            // pair, so the result is 0.
            return _reminderNotificationIntervals.FirstOrDefault(x => x.Value == interval).Key;
        }

        private string FormatTransactionFee()
        {
            // Promotion text, when present, replaces the computed fee.
            if (!string.IsNullOrEmpty(_parkingSummaryViewModelParameters.ParkingPromotion?.TransactionCostsText))
            {
                return _parkingSummaryViewModelParameters.ParkingPromotion?.TransactionCostsText;
            }

            // The fee is stored in cents. It is cast to decimal before dividing so fractions
            // survive, for example 35 cents becomes 0.35 before currency formatting.
            var priceInEuro = ((decimal) _parkingSpot.TransactionFeeInCents / 100).AsFormattedCurrency();

            return string.Format(AppResources.TransactionFee, priceInEuro);
        }

        private string FormatSendNotificationReminderLabel()
        {
            var interval = _parkingService.TryGetParkingReminderNotificationsInterval();

            var isHourInMinutes = interval >= _hourInMinutes;

            var adjustedToHoursIfApplicable = interval / _hourInMinutes;

            // For example, 120 minutes gives 2, so the plural hours text is used. Values under 60
            // fall through to the minutes text with the raw minute count.
            if (isHourInMinutes)
            {
                if(adjustedToHoursIfApplicable == 1)
                {
                    return string.Format(AppResources.ParkingSendMeParkingRemindersEveryHour, adjustedToHoursIfApplicable);
                }

                return string.Format(AppResources.ParkingSendMeParkingRemindersEveryHours, adjustedToHoursIfApplicable);
            }

            return string.Format(AppResources.ParkingSendMeParkingRemindersEveryMinutes, interval);
        }
    }
}
