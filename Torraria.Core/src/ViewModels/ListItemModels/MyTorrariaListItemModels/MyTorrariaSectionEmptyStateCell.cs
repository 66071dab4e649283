/*
 * Keeps two sets of title, subtitle, button text and button command, one for a signed-in user and
 * one for a signed-out user, and copies one set into the public properties the view reads. The
 * store methods never touch the public properties; these change from the stored sets only when
 * SetLoggedInStatus runs. A caller must therefore store both sets and then call it, or call
 * SetProperties, which stores the signed-in set and switches to it at once.
 */
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaSectionEmptyStateCell : MyTorrariaSectionCell, IMyTorrariaSectionEmptyStateCell
    {
        #region Properties

        /// <inheritdoc />
        public string Title { get; set; }

        /// <inheritdoc />
        public string SubTitle { get; set; }

        /// <inheritdoc />
        public string ButtonText { get; set; }

        /// <inheritdoc />
        public IMvxAsyncCommand ButtonCommand { get; set; }

        public bool LoggedIn { get; set; }

        #endregion Properties

        #region Fields

        /// <summary>
        /// These hold the values for each state and stay null until the matching store method runs.
        /// Showing a state whose set was never stored leaves the public properties null.
        /// </summary>
        private string _loggedInTitle;
        private string _loggedOutTitle;

        private string _loggedInSubtitle;
        private string _loggedOutSubtitle;

        private string _loggedInButtonText;
        private string _loggedOutButtonText;

        private IMvxAsyncCommand _loggedInButtonCommand;
        private IMvxAsyncCommand _loggedOutButtonCommand;

        #endregion Fields

        #region Public Methods

        /// <inheritdoc />
        public void SetProperties(string title, string subtite, string buttonText, IMvxAsyncCommand buttonCommand)
        {
            _loggedInTitle = title;
            _loggedInSubtitle = subtite;
            _loggedInButtonText = buttonText;
            _loggedInButtonCommand = buttonCommand;
            // Because this switches to the signed-in state, a stored signed-out set stays hidden
            // until SetLoggedInStatus(false) is called.
            SetLoggedInStatus(true);
        }

        /// <inheritdoc />
        public void SetLoggedInProperties(string title, string subtite, string buttonText, IMvxAsyncCommand buttonCommand)
        {
            _loggedInTitle = title;
            _loggedInSubtitle = subtite;
            _loggedInButtonText = buttonText;
            _loggedInButtonCommand = buttonCommand;
        }

        /// <inheritdoc />
        public void SetLoggedOutProperties(string title, string subtite, string buttonText, IMvxAsyncCommand buttonCommand)
        {
            _loggedOutTitle = title;
            _loggedOutSubtitle = subtite;
            _loggedOutButtonText = buttonText;
            _loggedOutButtonCommand = buttonCommand;
        }

        /// <inheritdoc />
        public void SetLoggedInStatus(bool loggedIn)
        {
            LoggedIn = loggedIn;
            // Each shown property picks from its stored pair by the flag. For example, false
            // copies _loggedOutTitle into Title and _loggedOutButtonCommand into ButtonCommand.
            Title = loggedIn ? _loggedInTitle : _loggedOutTitle;
            SubTitle = loggedIn ? _loggedInSubtitle : _loggedOutSubtitle;
            ButtonText = loggedIn ? _loggedInButtonText : _loggedOutButtonText;
            ButtonCommand = loggedIn ? _loggedInButtonCommand : _loggedOutButtonCommand;
        }
        #endregion Public Methods
    }
}
