/*
 * Holds one selectable key/value choice in an automarkt filter list, with a bindable selection
 * flag and a command supplied by whoever builds the list.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Torraria.Core.Features.Automarkt.ViewModels
{
    public sealed class AutomarktFilterOptionViewModel : MvxNotifyPropertyChanged
    {
        private bool _isSelected;

        public AutomarktFilterOptionViewModel(string key, string value, bool isSelected, IMvxAsyncCommand optionSelectedCommand)
        {
            Key = key;
            Value = value;
            IsSelected = isSelected;

            OptionSelectedCommand = optionSelectedCommand;
        }

        public bool IsSelected
        {
            get => _isSelected;
            // The public setter lets the owner toggle selection; PropertyChanged is raised only
            // when the value actually changes.
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }

        public string Key { get; }

        public string Value { get; }

        public IMvxAsyncCommand OptionSelectedCommand { get; }
    }
}
