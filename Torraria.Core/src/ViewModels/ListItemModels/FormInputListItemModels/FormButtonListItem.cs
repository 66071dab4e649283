/*
 * Form list entry that pairs a button caption with an async command, and notifies listeners when
 * either is replaced.
 */
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    internal class FormButtonListItem : FormInputListItem, IFormButtonListItem
    {
        private string _buttonText;
        public string ButtonText
        {
            get => _buttonText;
            set
            {
                if (string.Equals(_buttonText, value))
                {
                    return;
                }

                _buttonText = value;
                RaisePropertyChanged();
            }
        }

        private IMvxAsyncCommand _buttonCommand;
        public IMvxAsyncCommand ButtonCommand
        {
            get => _buttonCommand;
            set
            {
                // object.Equals handles a null on either side, so assigning null twice, or the
                // same command instance again, raises no notification.
                if (object.Equals(_buttonCommand, value))
                {
                    return;
                }

                _buttonCommand = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Both values go through their setters, so each one that differs from its default raises
        /// PropertyChanged during construction.
        /// </summary>
        public FormButtonListItem(string buttonText, IMvxAsyncCommand buttonCommand)
        {
            ButtonText = buttonText;
            ButtonCommand = buttonCommand;
        }
    }
}
