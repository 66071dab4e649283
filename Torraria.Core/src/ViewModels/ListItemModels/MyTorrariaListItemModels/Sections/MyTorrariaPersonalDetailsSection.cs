/*
 * Builds the personal details section of the account screen: a header, then either a sign-in empty
 * state or rows with the name and email plus edit, sign-out and delete actions. Cache key updates
 * rebuild the cells or refresh the view. Deleting an account goes through a confirmation, a delete
 * request, a verification screen that receives delegates back into this class, and finally a
 * logout.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.AccountUpdates;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.AccountUpdate;
using Torraria.Domain.Models.Verification;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Sections
{
    internal class MyTorrariaPersonalDetailsSection : MyTorrariaSection, IMyTorrariaPersonalDetailsSection
    {
        private readonly ICache _cache;
        /// <summary>
        /// Set from the last account loaded in GetSectionCells and later passed to the verification
        /// request; it stays null until the cells have been built with a signed-in account.
        /// </summary>
        private string _emailAddress;

        public MyTorrariaPersonalDetailsSection(IMvxNavigationService mvxNavigationService,
            IUserDialogService userDialogService,
            IConnectivityService connectivityService,
            IAnalyticsService analyticsService,
            ICache cache,
            ITorrariaAccountService torrariaAccountService) : base(mvxNavigationService, torrariaAccountService, userDialogService, connectivityService, analyticsService)
        {
            _cache = cache;
        }
        
        protected override string SectionTrackingName => "personalDetails";

        /// <summary>
        /// An account cache change reloads the cells, a language change refreshes the existing view
        /// cells, and any other key is ignored.
        /// </summary>
        public override async Task OnCacheKeyUpdated(string key)
        {
            if (key == "TorrariaUserAccountCacheKey")
            {
                await SetSectionCells(); 
            }
            else if (key == "CurrentLanguageCacheKey")
            {
                await SetViewCells();
            }
        }

        public override Task<IMyTorrariaSectionHeaderCell> GetHeaderCell()
        {
            var titleTextCell = new MyTorrariaSectionHeaderCell()
            {
                Icon = Domain.Models.Icon.User,
                Title = AppResources.MyDetails,
                SubTitle = AppResources.MyPersonalInformation,
            };

            return Task.FromResult(titleTextCell as IMyTorrariaSectionHeaderCell);
        }

        public override async Task<IList<ViewModels.ListItemModels.Contracts.IListItem>> GetSectionCells()
        {
            var sectionCells = new List<ViewModels.ListItemModels.Contracts.IListItem>();

            // The account service is not called when the device is offline and there is no valid
            // cached account; the section falls back to the sign-in prompt.
            if (!ConnectivityService.IsConnected && !_cache.IsValidCache("TorrariaUserAccountCacheKey"))
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            var userTorrariaAccount = await TorrariaAccountService.GetTorrariaAccount();

            // A null account is handled like the offline case, so the user gets the same sign-in
            // empty state.
            if (userTorrariaAccount == null)
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            _emailAddress = userTorrariaAccount.Email;

            sectionCells.Add(new MyTorrariaSectionKeyValueCell($"{AppResources.Name}:", userTorrariaAccount.Name?.NAIfNull()));
            sectionCells.Add(new MyTorrariaSectionKeyValueCell($"{AppResources.EmailAddress}:", userTorrariaAccount.Email?.NAIfNull()));
            sectionCells.Add(new SecondaryButtonCell(AppResources.EditAccountDetails, new MvxAsyncCommand(NavigateToEditAccountDetailsPage)));
            sectionCells.Add(new SecondaryButtonCell(AppResources.SignOut, new MvxAsyncCommand(Logout)));


            // The delete cell gets a question title, an explanatory message and a button label;
            // its command starts the full confirmation and verification flow in DeleteAccount.
            var deleteAccountCell = new MyTorrariaSectionDeleteAccountCell($"{AppResources.RemoveAccount}?",
                AppResources.DeleteAccountMessage, AppResources.DeleteAccount, new MvxAsyncCommand(DeleteAccount));

            sectionCells.Add(deleteAccountCell);

            return sectionCells;
        }

        /// <summary>
        /// Steps in order: confirm, show loading, send the delete request, then on success open the
        /// verification screen and log out once verification succeeds. Declining the dialog returns
        /// before anything is sent.
        /// </summary>
        private async Task DeleteAccount()
        {
            var userDeleteConfirmed = await UserDialogService.ConfirmAsync(new Acr.UserDialogs.ConfirmConfig
            {
                Title = AppResources.DeleteAccount,
                Message = AppResources.AreYouSureYouWantToDeleteYourAccount
            });

            if (!userDeleteConfirmed)
            {
                return;
            }

            UserDialogService.ShowLoading(AppResources.Loading);

            var deleteResponse = await DeleteTorrariaAccount();

            // On failure the loading indicator is hidden before the alert, so the alert is not
            // hidden behind it.
            if (!deleteResponse.IsSuccess)
            {
                UserDialogService.HideLoading();
                await UserDialogService.AlertAsync(AppResources.FailedToDeleteAccount);
                return;
            }

            UserDialogService.HideLoading();

            // The verifier takes the code the user types; the same delete call is passed as the
            // second delegate so the verification screen can call it again.
            var request = new VerificationRequest(VerifyDeleteTorrariaAccount, DeleteTorrariaAccount, _emailAddress);

            var verificationResponse =
                await NavigationService.Navigate<VerificationViewModel, VerificationRequest, VerificationResponse>(
                    request);

            // Loading is shown before the result is checked, so every branch below hides it before
            // returning.
            UserDialogService.ShowLoading(AppResources.LoggingOut);

            // A null result means the verification screen closed without producing a response; the
            // flow stops quietly with the account still signed in.
            if (verificationResponse == null)
            {
                UserDialogService.HideLoading();
                return;
            }

            if (!verificationResponse.IsSuccess)
            {
                UserDialogService.HideLoading();
                await UserDialogService.AlertAsync(AppResources.InternalServerErrorMessage);
                return;
            }

            await TorrariaAccountService.LogOut();
            UserDialogService.HideLoading();
        }

        private async Task<VerificationResponse> VerifyDeleteTorrariaAccount(string verificationCode)
        {
            return await TorrariaAccountService.VerifyDeleteTorrariaAccount(verificationCode);
        }

        private async Task<BaseTorrariaAccountResponse> DeleteTorrariaAccount()
        {
            return await TorrariaAccountService.DeleteTorrariaAccount();
        }

        /// <summary>
        /// The empty-state button uses the inherited LoginCommand, so signing in starts from this
        /// cell.
        /// </summary>
        private MyTorrariaSectionEmptyStateCell GetEmptyStateCell()
        {
            return GetEmptyStateCell(AppResources.YouAreNotLoggedIn, AppResources.WeCanNotShowYouYourDataYet,
                AppResources.SignIn, LoginCommand);
        }

        private async Task NavigateToEditAccountDetailsPage()
        {
            await NavigationService.Navigate<EditAccountDetailsViewModel>();
        }

        /// <summary>
        /// Sign-out asks for confirmation first; the finally block hides the loading indicator even
        /// when LogOut throws.
        /// </summary>
        private async Task Logout()
        {
            var dialogResult = await UserDialogService.ConfirmAsync(new Acr.UserDialogs.ConfirmConfig
            {
                Title = AppResources.SignOut,
                Message = AppResources.ConfirmLogoutMessage,
                CancelText = AppResources.Cancel,
                OkText = AppResources.SignOut
            });

            if (!dialogResult) return;
            
            UserDialogService.ShowLoading(AppResources.Loading);

            try
            {
                await TorrariaAccountService.LogOut();
            }
            finally
            {
                UserDialogService.HideLoading();
            }
        }
    }
}
