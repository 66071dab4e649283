/*
 * Adds no members: it inherits all text input behaviour and only attaches the highlight interface
 * to it.
 */
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;

namespace Torraria.Core.Features.Common.TextInputField
{
    internal sealed class HighlightInputTextFieldModel : TextFormInputListItem, IHighlightInputTextFieldModel
    {
    }
}
