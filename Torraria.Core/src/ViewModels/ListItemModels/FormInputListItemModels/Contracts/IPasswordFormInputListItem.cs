/*
 * Password field contract that extends the text field with a synchronous visibility command and a
 * TextInvisible flag.
 */
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts
{
    public interface IPasswordFormInputListItem : ITextFormInputListItem
    {
        IMvxCommand VisibilityButtonCommand { get; set; }
        bool TextInvisible { get; set; }
    }
}
