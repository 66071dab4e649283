using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels
{
    /// <summary>
    /// List button that takes its text and click command through the base button model, with no
    /// behaviour of its own.
    /// </summary>
    public class SecondaryLoadingButton : ButtonListItemModel , ISecondaryLoadingButton
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SecondaryLoadingButton"/> class.
        /// </summary>
        public SecondaryLoadingButton(string buttonText, MvvmCross.Commands.IMvxAsyncCommand buttonClickCommand) : base(buttonText, buttonClickCommand)
        {
        }
    }
}
