/*
 * Form input row whose answer is a single selected or unselected choice.
 */
namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    public interface IBoolChoiceFormInputListItem : IFormInputListItem
    {
        bool IsSelected { get; set; }
    }
}
