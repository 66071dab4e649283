/*
 * Boolean form field that mirrors its IsSelected flag into the inherited Answer string whenever
 * the flag actually changes.
 */
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    internal class BoolChoiceFormInputListItem : FormInputListItem, IBoolChoiceFormInputListItem
    {
        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                RaisePropertyChanged();

                // Answer is updated only after a real change, so it holds the flag's text form, as
                // produced by bool.ToString().
                Answer = value.ToString();
            }
        }
    }
}
