/*
 * Two subclasses of the button cell that add no state, so views can pick a primary-button template
 * by type. The detailed variant also fills DetailText.
 */
using MvvmCross.Commands;
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class PrimaryButtonCell : ButtonListItemModel, IPrimaryButtonCell
    {
        public PrimaryButtonCell(string buttonText, IMvxAsyncCommand buttonClickCommand) : base(buttonText, buttonClickCommand)
        {
        }
    }

    public class PrimaryButtonDetailedCell : PrimaryButtonCell
    {
        public PrimaryButtonDetailedCell(string buttonText, IMvxAsyncCommand buttonClickCommand, string detailText) : base(buttonText, buttonClickCommand)
        {
            // Runs after the base constructor has set the text and command, and raises its own
            // DetailText notification.
            DetailText = detailText;
        }
    }
}
