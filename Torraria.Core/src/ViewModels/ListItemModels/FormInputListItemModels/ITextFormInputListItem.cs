/*
 * Text input row that carries settings for the platform text field: keyboard, capitalization,
 * return key, spell checking and auto correction. It also has a decimals-only flag and an
 * asynchronous command for the return key.
 */
using Torraria.Domain.Models.FormInputListItem;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    public interface ITextFormInputListItem : IFormInputListItem
    {
        string Hint { get; set; }
        bool DecimalsOnly { get; set; }
        FormInputKeyboardType KeyboardType { get; set; }
        FormInputCapitalizationType CapitalizationType { get; set; }
        FormInputReturnKeyType ReturnKeyType { get; set; }
        IMvxAsyncCommand ReturnKeyCommand { get; set; }
        FormInputSpellCheckingType SpellCheckingType { get; set; }
        FormInputAutoCorrectionType AutoCorrectionType { get; set; }
    }
}
