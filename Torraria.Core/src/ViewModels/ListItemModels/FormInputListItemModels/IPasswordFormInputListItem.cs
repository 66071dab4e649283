/*
 * Text input row for passwords, with a visibility button command and a flag for whether the text
 * is hidden.
 */
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    public interface IPasswordFormInputListItem : ITextFormInputListItem
    {
        IMvxCommand VisibilityButtonCommand { get; set; }

        bool TextInvisible { get; set; }
    }
}
