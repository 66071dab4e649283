/*
 * Display row with a title, subtitle and description; unlike form input rows, it has no answer,
 * required flag or error message.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    public interface IDescriptionFormInputListItem : IListItem, IMvxNotifyPropertyChanged
    {
        string Title { get; set;}

        string SubTitle { get; set; }

        string Description { get; set; }
    }
}
