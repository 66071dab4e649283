using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;

namespace Torraria.Core.Features.Common.TextInputField
{
    /// <summary>
    /// Text input shown in the highlighted text field view; it carries the members of a text form
    /// row.
    /// </summary>
    public interface IHighlightInputTextFieldModel : ITextFormInputListItem
    {
    }
}
