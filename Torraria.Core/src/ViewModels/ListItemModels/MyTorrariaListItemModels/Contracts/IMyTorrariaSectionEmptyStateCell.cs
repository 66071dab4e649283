/*
 * Empty-state row with settable title, subtitle, button text, button command and LoggedIn flag.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    public interface IMyTorrariaSectionEmptyStateCell : IListItem
    {
        string Title { get; set; }
        string SubTitle { get; set; }
        string ButtonText { get; set; }
        IMvxAsyncCommand ButtonCommand { get; set; }
        bool LoggedIn { get; set; }
        void SetLoggedInStatus(bool loggedIn);
        /// <summary>
        /// Sets the title, subtitle, button text and command together in one call.
        /// </summary>
        void SetProperties(string title, string subtite, string buttonText, IMvxAsyncCommand buttonCommand);
    }
}
