/*
 * Holds the display state of a parking drawer: bindable command slots, label texts read from
 * AppResources, and value strings such as price rate, time parked, total cost and schedule that
 * other code assigns. Each setter compares the new value with the current one and raises a
 * property-changed notification only when they differ, so bound views refresh only on real
 * changes. The constructor creates only the area-description command; the start, stop and
 * select-vehicle commands stay null until a caller assigns them. After a language switch,
 * UpdateTextLanguage makes bindings re-read three of the resource-backed labels. Opening the area
 * description logs an analytics event, then shows the schedule texts in an alert.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Domain.Models.Parking;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels
{
	public class ParkingDrawerViewModel : MvxNotifyPropertyChanged
	{
		/// <summary>
		/// Of these four command fields, only _openAreaDescDialogCommand is filled by the
		/// constructor; the others remain null until their properties are set from outside.
		/// </summary>
		private IMvxAsyncCommand _startParkingCommand;
		private IMvxAsyncCommand _stopParkingCommand;
		private IMvxAsyncCommand _selectVehicleCommand;
		private IMvxAsyncCommand _openAreaDescDialogCommand;
		private readonly IUserDialogService _userDialogService;
		private readonly IAnalyticsService _analyticsService;
		private string _vehicleSelectionLabel;
		private string _addressSelectionLabel;
		private string _priceRate;
		private string _currentTimeParked;
		private string _totalCost;
		private bool _displayDrawerView;
		private bool _displayDrawerParkedState;
		private string _schedule;
		private string _additionalScheduleInfo;

		public IMvxAsyncCommand StartParkingCommand
		{
			get { return _startParkingCommand; }
			set
			{
				// The static Equals returns true for the same instance or two nulls, so assigning
				// the command already held raises no notification.
				if (Equals(_startParkingCommand, value)) return;
				_startParkingCommand = value;
				RaisePropertyChanged(() => StartParkingCommand);
			}
		}

		public IMvxAsyncCommand StopParkingCommand
		{
			get { return _stopParkingCommand; }
			set
			{
				if (Equals(_stopParkingCommand, value)) return;
				_stopParkingCommand = value;
				RaisePropertyChanged(() => StopParkingCommand);
			}
		}

		public IMvxAsyncCommand SelectVehicleCommand
		{
			get { return _selectVehicleCommand; }
			set
			{
				if (Equals(_selectVehicleCommand, value)) return;
				_selectVehicleCommand = value;
				RaisePropertyChanged(() => SelectVehicleCommand);
			}
		}

		public IMvxAsyncCommand OpenAreaDescDialogCommand
		{
			get { return _openAreaDescDialogCommand; }
			set
			{
				if (Equals(_openAreaDescDialogCommand, value)) return;
				_openAreaDescDialogCommand = value;
				RaisePropertyChanged(() => OpenAreaDescDialogCommand);
			}
		}

		/// <summary>
		/// Expression-bodied label: it has no backing field, so every read fetches the text from
		/// AppResources in the current language.
		/// </summary>
		public string LicensePlateNumberPlaceholder => AppResources.LicensePlateNumberPlaceholder;

		public string VehicleSelectionLabel
		{
			get { return _vehicleSelectionLabel; }
			set
			{
				// Ordinal comparison is an exact, case-sensitive match, so "A" replacing "a" still
				// notifies, while null replacing null does not.
				if (string.Equals(_vehicleSelectionLabel, value, StringComparison.Ordinal)) return;
				_vehicleSelectionLabel = value;
				RaisePropertyChanged(() => VehicleSelectionLabel);
			}
		}

		public string AddressSelectionLabel
		{
			get { return _addressSelectionLabel; }
			set
			{
				if (string.Equals(_addressSelectionLabel, value, StringComparison.Ordinal)) return;
				_addressSelectionLabel = value;
				RaisePropertyChanged(() => AddressSelectionLabel);
			}
		}

		public string PriceRateLabel => AppResources.PriceRate;

		public string PriceRate
		{
			get { return _priceRate; }
			set
			{
				if (string.Equals(_priceRate, value, StringComparison.Ordinal)) return;
				_priceRate = value;
				RaisePropertyChanged(() => PriceRate);
			}
		}

		public string CurrentTimeParkedLabel => AppResources.Time;

		public string CurrentTimeParked
		{
			get { return _currentTimeParked; }
			set
			{
				if (string.Equals(_currentTimeParked, value, StringComparison.Ordinal)) return;
				_currentTimeParked = value;
				RaisePropertyChanged(() => CurrentTimeParked);
			}
		}

		public string TotalCostLabel => AppResources.TotalCost;

		public string TotalCost
		{
			get { return _totalCost; }
			set
			{
				if (string.Equals(_totalCost, value, StringComparison.Ordinal)) return;
				_totalCost = value;
				RaisePropertyChanged(() => TotalCost);
			}
		}

		public bool DisplayDrawerView
		{
			get { return _displayDrawerView; }
			set
			{
				// Plain value comparison on the flag; re-setting the same bool raises no
				// notification.
				if (_displayDrawerView == value) return;
				_displayDrawerView = value;
				RaisePropertyChanged(() => DisplayDrawerView);
			}
		}

		public bool DisplayDrawerParkedState
		{
			get { return _displayDrawerParkedState; }
			set
			{
				if (_displayDrawerParkedState == value) return;
				_displayDrawerParkedState = value;
				RaisePropertyChanged(() => DisplayDrawerParkedState);
			}
		}

		public string Schedule
		{
			get { return _schedule; }
			set
			{
				if (string.Equals(_schedule, value, StringComparison.Ordinal)) return;
				_schedule = value;
				RaisePropertyChanged(() => Schedule);
			}
		}

		public string AdditionalScheduleInfo
		{
			get { return _additionalScheduleInfo; }
			set
			{
				if (string.Equals(_additionalScheduleInfo, value, StringComparison.Ordinal)) return;
				_additionalScheduleInfo = value;
				RaisePropertyChanged(() => AdditionalScheduleInfo);
			}
		}

		[SuppressMessage("Code Analysis", "CC0091:Use static method", Justification = "<Pending>")]
		public ParkingDrawerViewModel(IUserDialogService userDialogService, IAnalyticsService analyticsService)
		{
			_userDialogService = userDialogService;
			_analyticsService = analyticsService;
			// Binds the command to OpenAreaDescDialog, so executing it from the view runs the
			// analytics-and-alert sequence below.
			OpenAreaDescDialogCommand = new MvxAsyncCommand(OpenAreaDescDialog);
		}

		/// <summary>
		/// The label properties have no setters and so never notify on their own; raising their
		/// names here makes bound views call the getters again and pick up the new language. The
		/// three notifications are awaited one after another.
		/// </summary>
		public async Task UpdateTextLanguage()
		{
			await RaisePropertyChanged(nameof(PriceRateLabel));
			await RaisePropertyChanged(nameof(CurrentTimeParkedLabel));
			await RaisePropertyChanged(nameof(TotalCostLabel));
		}

		public async Task OpenAreaDescDialog()
		{
			// The click event is tracked before the dialog opens, so it is recorded whether or not
			// the user reads the alert.
			_analyticsService.TrackEvent(new ParkingDrawerInfoClickEvent());
			// Joins the two texts with a blank line between them, e.g. "Mon–Fri 9–18" and "Free on
			// Sunday" become "Mon–Fri 9–18", an empty line, then "Free on Sunday". string.Join
			// treats a null element as empty, so the separator appears even when one part is
			// missing.
			var schedule = string.Join($"{Environment.NewLine}{Environment.NewLine}", Schedule, AdditionalScheduleInfo);
			await _userDialogService.AlertAsync(schedule, AppResources.ParkingAreaDescTitle);
		}
	}
}
