/*
 * Base form field contract with settable title, subtitle, answer and error text, plus IsRequired
 * and IsAnswered flags, all over IListItem.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts
{
    public interface IFormInputListItem : IListItem
    {
        string Title { get; set; }
        string SubTitle { get; set; }
        string Answer { get; set; }
        bool IsRequired { get; set; }
        string ErrorMessage { get; set; }
        bool IsAnswered { get; set; }
    }
}
