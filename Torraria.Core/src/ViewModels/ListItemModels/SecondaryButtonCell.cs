/*
 * Button cell that passes its text and click command to the base unchanged and adds no members.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class SecondaryButtonCell : ButtonListItemModel, ISecondaryButtonCell
    {
        public SecondaryButtonCell(
            string buttonText,
            IMvxAsyncCommand buttonClickCommand) : base(buttonText, buttonClickCommand)
        {
        }
    }
}
