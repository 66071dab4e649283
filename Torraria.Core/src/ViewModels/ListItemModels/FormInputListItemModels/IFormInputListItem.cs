/*
 * Base contract for form input rows: title, subtitle, answer, required and answered flags, and an
 * error message. Property change notifications let bound views update when any of these change.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    public interface IFormInputListItem : IListItem, IMvxNotifyPropertyChanged
    {
        string Title { get; set; }

        string SubTitle { get; set; }

        string Answer { get; set; }

        bool IsRequired { get; set; }

        string ErrorMessage { get; set; }

        bool IsAnswered { get; set; }
    }
}
