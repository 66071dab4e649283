/*
 * Holds one selectable vehicle option in a market valuation request list. Its Selection state can
 * be rebound, and it raises a change notification only when the value actually differs. Selecting
 * the item is handed to a command that the creator passes in.
 */
namespace Torraria.Core.ViewModels.MarketValuation
{
    using Domain.Models.MarketValuations;
    using MvvmCross.Commands;
    using MvvmCross.ViewModels;

    public class MarketValuationRequestOptionViewModel : MvxNotifyPropertyChanged
    {
        private MarketValuationRequestOptionSelection _selection;

        public MarketValuationRequestOptionViewModel(VehicleOption vehicleOption, string displayName,
            MarketValuationRequestOptionSelection selection, IMvxAsyncCommand optionSelectedCommand)
        {
            VehicleOption = vehicleOption;
            DisplayName = displayName;
            // Assigned through the property, so a change notification is raised during
            // construction unless the value equals the field's default.
            Selection = selection;
            OptionSelectedCommand = optionSelectedCommand;
        }

        public VehicleOption VehicleOption { get; }
        public string DisplayName { get; }

        public MarketValuationRequestOptionSelection Selection
        {
            get => _selection;
            set
            {
                // Skipping equal values avoids extra notifications and rebinding when the same
                // selection is set again.
                if (_selection == value)
                    return;

                _selection = value;
                RaisePropertyChanged(() => Selection);
            }
        }

        /// <summary>
        /// Supplied from outside, so the owner decides what selecting this option does.
        /// </summary>
        public IMvxAsyncCommand OptionSelectedCommand { get; }
    }
}
