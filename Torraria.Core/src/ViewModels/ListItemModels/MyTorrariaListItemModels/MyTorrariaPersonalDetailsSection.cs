/*
 * Builds the personal-details section of the MyTorraria screen. It shows a header and then either
 * a sign-in empty state or the account's name and email with edit, sign-out and delete-account
 * buttons. GetSectionCells decides what can be shown from connectivity, a valid cached account and
 * login state, and keeps the account email for the later delete flow. SetLogInWarning switches the
 * header and empty-state texts to a login warning when a logged-out user has purchases or a long
 * history. OnCacheKeyUpdated reruns the build or the warning check when the token, account,
 * language, spot history or order cache entries change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.AccountUpdate;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.Orders;
using Torraria.Domain.Models.Parking;
using Torraria.Domain.Models.Verification;
using Torraria.Services.Caching;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.AccountUpdates;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaPersonalDetailsSection : MyTorrariaSection, IMyTorrariaPersonalDetailsSection
    {
	    protected override string SectionTrackingName => "personalDetails";

	    private readonly ICarListService _carListService;
	    private readonly IOrderService _orderService;
	    private readonly ICache _cache;
		private readonly IParkingService _parkingService;
		private string _emailAddress;

        public MyTorrariaPersonalDetailsSection(
			IMvxNavigationService mvxNavigationService,
			IUserDialogService userDialogService,
			IConnectivityService connectivityService,
			ICarListService carListService,
			IOrderService orderService,
			IAnalyticsService analyticsService,
			ICache cache,
			ITorrariaAccountService torrariaAccountService,
			IParkingService parkingService)
			: base(mvxNavigationService, torrariaAccountService, userDialogService, connectivityService, analyticsService)
        {
	        _carListService = carListService;
	        _orderService = orderService;
	        _cache = cache;
			_parkingService = parkingService;
        }

        public override async Task<IMyTorrariaSectionHeaderCell> GetHeaderCell()
        {
            return new MyTorrariaSectionHeaderCell
            {
				Icon = Icon.Account,
				Title = AppResources.MyDetails,
				SubTitle = AppResources.MyPersonalInformation
            };
        }

	    public override async Task<IList<IListItem>> GetSectionCells()
	    {
		    IList<IListItem> sectionCells = new List<IListItem>();

		    // When offline with no valid cached account, nothing can be loaded, so the sign-in
		    // empty state is returned without checking login.
		    if (!ConnectivityService.IsConnected && !_cache.IsValidCache(Config.TorrariaUserAccountCacheKey))
		    {
			    sectionCells.Add(GetEmptyStateCell());
			    return sectionCells;
		    }

			// The warning texts are updated before the login check, so an empty-state cell built
			// below already carries the current title and subtitle.
			await SetLogInWarning();

			if (!IsLoggedIn)
		    {
			    sectionCells.Add(GetEmptyStateCell());
			    return sectionCells;
		    }

		    var accountResponse = await TorrariaAccountService.GetTorrariaAccount(false, false);

		    if (accountResponse != null)
		    {
			    sectionCells.Add(new MyTorrariaSectionKeyValueCell(AppResources.Name + ":",accountResponse?.Name?.NAIfNull()));
			    sectionCells.Add(new MyTorrariaSectionKeyValueCell(AppResources.EmailAddress + ":", accountResponse?.Email?.NAIfNull()));
			}
			
		    // The email is kept for the verification request in DeleteAccount. It becomes null
		    // when no account came back.
		    _emailAddress = accountResponse?.Email;

			// These buttons are added even when the account response was null, as long as the user
			// is logged in.
			sectionCells.Add(new SecondaryButtonCell(AppResources.EditAccountDetails, new MvxAsyncCommand(NavigateToEditAccountDetailsPage)));
		    sectionCells.Add(new SecondaryButtonCell(AppResources.SignOut, new MvxAsyncCommand(Logout)));

		    var deleteAccountCell = new MyTorrariaSectionDeleteAccountCell($"{AppResources.RemoveAccount}?",
			    AppResources.DeleteAccountMessage, AppResources.DeleteAccount, new MvxAsyncCommand(DeleteAccount));

		    sectionCells.Add(deleteAccountCell);

		    return sectionCells;
	    }

	    /// <summary>
	    /// Deletion has two steps. After the user confirms, the delete request is sent, and only on
	    /// success does the verification screen open with the verify callback, the delete request
	    /// and the stored email. Logout follows only after verification succeeds.
	    /// </summary>
	    private async Task DeleteAccount()
	    {
			ConfirmConfig confirmConfig = new ConfirmConfig { Title = AppResources.DeleteAccount, Message = AppResources.AreYouSureYouWantToDeleteYourAccount };

		    bool prompResult = await UserDialogService.ConfirmAsync(confirmConfig);

		    if (!prompResult)
		    {
			    return;
		    }
		    UserDialogService.ShowLoading(AppResources.Loading);

		    var deleteTorrariaAccountResponse = await DeleteTorrariaAccount();

		    // The loading indicator is hidden before the alert, so the failure message is not
		    // covered by it.
		    if (!deleteTorrariaAccountResponse.IsSuccess)
		    {
			    UserDialogService.HideLoading();
			    await UserDialogService.AlertAsync(AppResources.FailedToDeleteAccount);
			    return;
		    }

		    UserDialogService.HideLoading();

		    VerificationRequest verificationRequest = new VerificationRequest(VerifyDeleteTorrariaAccount,DeleteTorrariaAccount ,_emailAddress);

		    VerificationResponse verificationResponse = await NavigationService.Navigate<VerificationViewModel, VerificationRequest, VerificationResponse>(verificationRequest);

		    // Loading is shown before the result is checked, so every exit below hides it again. A
		    // null response ends silently with no alert.
		    UserDialogService.ShowLoading(AppResources.LoggingOut);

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

		private MyTorrariaSectionEmptyStateCell GetEmptyStateCell()
		{
			return GetEmptyStateCell(
				AppResources.YouAreNotLoggedIn,
				AppResources.WeCanNotShowYouYourDataYet,
				AppResources.SignIn,
				LoginCommand);
		}

		/// <summary>
		/// Token or account changes rebuild the cells and language changes rebuild the view cells.
		/// Spot history and order changes only re-check the warning, because those lists feed
		/// SetLogInWarning.
		/// </summary>
		public override async Task OnCacheKeyUpdated(string key)
		{
			if (key == Config.TorrariaUserTokenCacheKey || key == Config.TorrariaUserAccountCacheKey)
			{
				await SetSectionCells();
				return;
			}

			if (key == Config.CurrentLanguageCacheKey)
			{
				await SetViewCells();
				return;
			}

			if (key == Config.SpotHistoryListCacheKey || key == Config.OrdersCacheKey)
			{
				await SetLogInWarning();
			}
		}

		/// <summary>
		/// The checks run in order: logged in turns the warning off; otherwise any purchase shows
		/// it; otherwise more than 50 history cars shows it; otherwise it is off. For example, a
		/// logged-out user with no purchases and 51 cars sees the warning, but with exactly 50 does
		/// not.
		/// </summary>
		private async Task SetLogInWarning()
		{
			if (IsLoggedIn)
			{
				DisableLogInWarning();
				return;
			}

			IEnumerable<Order> purchases = await _orderService.GetPurchasedOrders(false);
			// A null purchase list counts as no purchases.
			bool hasPurchases = purchases?.Any() == true;

			if (hasPurchases)
			{
				ShowLogInRecommended();
				return;
			}

			CarList history = await _carListService.GetHistoryCarList(false, false);

			// A null history list skips this check and falls through to turning the warning off.
			if (history != null && history.Cars.Count() > 50)
			{
				ShowLogInRecommended();
				return;
			}

			DisableLogInWarning();
		}

		private async Task NavigateToEditAccountDetailsPage()
		{
			await NavigationService.Navigate<EditAccountDetailsViewModel>();
		}

		/// <summary>
		/// The parking prompt comes first. Choosing to continue parking does not cancel sign-out,
		/// and the sign-out confirmation still follows.
		/// </summary>
		private async Task Logout()
		{
			await CheckForActiveParking();

			ConfirmConfig confirmConfig = new ConfirmConfig
			{
				Title = AppResources.SignOut,
				Message = AppResources.ConfirmLogoutMessage,
				CancelText = AppResources.Cancel,
				OkText = AppResources.SignOut
			};

			bool confirmed = await UserDialogService.ConfirmAsync(confirmConfig);

			if (confirmed)
			{
				UserDialogService.ShowLoading(AppResources.Loading);

				// The finally block hides the loading indicator even if LogOut throws.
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

		/// <summary>
		/// Only the Parked state triggers the prompt, and a null summary counts as no active
		/// parking.
		/// </summary>
		private async Task CheckForActiveParking()
		{
			ParkingSummary parkingSummary = _parkingService.TryGetParkingSummary();
			bool hasActiveParking = parkingSummary?.ParkingState == ParkingState.Parked;

			if (!hasActiveParking)
			{
				return;
			}

			ConfirmConfig confirmConfig = new ConfirmConfig
			{
				Title = AppResources.StopParkingQuestion,
				Message = AppResources.ConfirmLogoutWithActiveParkingMessage,
				OkText = AppResources.StopParking,
				CancelText = AppResources.ContinueParking
			};

			bool confirmed = await UserDialogService.ConfirmAsync(confirmConfig);
			if (!confirmed)
			{
				return;
			}

			UserDialogService.ShowLoading(AppResources.Loading);

			await _parkingService.StopCurrentParking();

			UserDialogService.HideLoading();
		}

		/// <summary>
		/// Sets the warning flag, header subtitle and empty-state texts together.
		/// DisableLogInWarning restores the same three texts to their defaults.
		/// </summary>
		private void ShowLogInRecommended()
		{
			ShowWarning = true;

			SetHeaderCellSubtitle(AppResources.LogInRecommended);
			SetEmptyStateTitle(AppResources.LogInToProtectYourData);
			SetEmptyStateSubtitle(AppResources.LogInWarning);
		}

		private void DisableLogInWarning()
		{
			ShowWarning = false;

			SetHeaderCellSubtitle(AppResources.MyPersonalInformation);
			SetEmptyStateTitle(AppResources.YouAreNotLoggedIn);
			SetEmptyStateSubtitle(AppResources.WeCanNotShowYouYourDataYet);
		}
	}
}
