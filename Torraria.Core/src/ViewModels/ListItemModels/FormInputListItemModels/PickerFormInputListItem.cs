/*
 * Form row for a picker, holding a hint, the name shown for the current selection and the command
 * that opens the picker. Each setter skips unchanged values and raises a change notification
 * otherwise.
 */
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    internal class PickerFormInputListItem : FormInputListItem, IPickerFormInputListItem
    {
        private string _hint;
        private string _selectedItemName;
        private IMvxAsyncCommand _openPickerCommand;

        public string Hint
        {
            get => _hint;
            set
            {
                if (string.Equals(_hint, value, System.StringComparison.Ordinal)) return;
                _hint = value;
                RaisePropertyChanged(() => Hint);
            }
        }

        public string SelectedItemName
        {
            get => _selectedItemName;
            set
            {
                // Only the displayed name is stored; this class never writes the inherited Answer
                // itself.
                if (string.Equals(_selectedItemName, value, System.StringComparison.Ordinal)) return;
                _selectedItemName = value;
                RaisePropertyChanged(() => SelectedItemName);
            }
        }

        public IMvxAsyncCommand OpenPickerCommand
        {
            get => _openPickerCommand;
            set
            {
                // Equals falls back to reference comparison unless the command type overrides it,
                // so a new command instance always replaces the old one and notifies.
                if (Equals(_openPickerCommand, value)) return;
                _openPickerCommand = value;
                RaisePropertyChanged(() => OpenPickerCommand);
            }
        }
    }
}
