/*
 * Read-only text entry in a form list: holds a description string and raises PropertyChanged when
 * it changes.
 */
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    internal class DescriptionFormInputListItem : FormInputListItem, IDescriptionFormInputListItem
    {
        private string _description;
        public string Description
        {
            get => _description;
            set
            {
                if (string.Equals(_description, value))
                {
                    return;
                }

                _description = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The constructor assigns through the property rather than the field, so the equality
        /// check and the change notification also run for the first value.
        /// </summary>
        public DescriptionFormInputListItem(string description)
        {
            Description = description;
        }
    }
}
