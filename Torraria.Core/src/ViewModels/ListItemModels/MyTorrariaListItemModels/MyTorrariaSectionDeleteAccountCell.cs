/*
 * Holds the title, message and button caption for a delete-account row, along with the command its
 * button runs. The texts can still be set after construction, but the command is fixed.
 */
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    /// <summary>
    /// Represents a Delete Account Custom Cell.
    /// </summary>
    /// <seealso cref="MyTorrariaSectionCell" />
    /// <seealso cref="IMyTorrariaSectionDeleteAccountCell" />
    internal class MyTorrariaSectionDeleteAccountCell : MyTorrariaSectionCell, IMyTorrariaSectionDeleteAccountCell
    {
        public MyTorrariaSectionDeleteAccountCell(string title, string message, string buttonText,
            IMvxAsyncCommand deleteAccountCommand)
        {
            Title = title;
            Message = message;
            ButtonText = buttonText;
            DeleteAccountCommand = deleteAccountCommand;
        }

        /// <inheritdoc />
        public string Title { get; set; }

        /// <inheritdoc />
        public string Message { get; set; }

        /// <inheritdoc />
        public string ButtonText { get; set; }

        /// <summary>
        /// This is read-only, so the action cannot be swapped once the cell is built. It is null if
        /// null was passed in.
        /// </summary>
        public IMvxAsyncCommand DeleteAccountCommand { get; }
    }
}
