/*
 * A bindable list cell that holds button text, an async click command, a busy flag and optional
 * detail text. Each setter raises a change notification only when the new value differs from the
 * stored one, so bound views get no redundant refresh events. Subclasses reuse this state and add
 * nothing but their type.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class ButtonListItemModel : MvxNotifyPropertyChanged, IButtonCell
    {
        /// <summary>
        /// Assigns through the setters, so a non-null text or command raises its notification at
        /// once. IsBusy starts false and DetailText starts null until a caller or subclass sets
        /// them.
        /// </summary>
        public ButtonListItemModel(string buttonText, IMvxAsyncCommand buttonClickCommand)
        {
            ButtonText = buttonText;
            ButtonClickCommand = buttonClickCommand;
        }

        string _buttonText;
        public string ButtonText
        {
            get { return _buttonText; }
            set
            {
                // Ordinal comparison is case-sensitive, so "Pay" to "pay" counts as a change.
                // Setting null over null raises nothing.
                if (string.Equals(_buttonText, value, StringComparison.Ordinal))
                    return;
                _buttonText = value;
                RaisePropertyChanged(() => ButtonText);
            }
        }

        IMvxAsyncCommand _buttonClickCommand;
        public IMvxAsyncCommand ButtonClickCommand
        {
            get { return _buttonClickCommand; }
            set
            {
                // The static Equals falls back to reference equality unless the command type
                // overrides it, so assigning the same instance again raises no event.
                if (Equals(_buttonClickCommand, value))
                    return;
                _buttonClickCommand = value;
                RaisePropertyChanged(() => ButtonClickCommand);
            }
        }

        bool _isBusy;
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (_isBusy == value)
                    return;

                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        string _detailText;
        public string DetailText
        {
            get { return _detailText; }
            set
            {
                if (string.Equals(_detailText, value, StringComparison.Ordinal))
                    return;
                _detailText = value;
                RaisePropertyChanged(() => DetailText);
            }
        }
    }
}
