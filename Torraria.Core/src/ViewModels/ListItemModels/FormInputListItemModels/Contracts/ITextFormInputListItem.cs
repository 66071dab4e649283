/*
 * Text form field contract that adds a hint and a DecimalsOnly flag. It also has settable
 * keyboard, capitalization, return-key, spell-checking and auto-correction enums from the domain,
 * plus an async command tied to the return key.
 */
using Torraria.Domain.Models.FormInputListItem;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts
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
