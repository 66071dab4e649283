/*
 * Dialog that lets the user set up a parking payment mandate and reports a PaymentStatus back to
 * its caller. Creating a mandate requires the terms box to be ticked. The parking service is then
 * asked whether a mandate already exists: if so, the dialog closes with Success; otherwise a
 * mandate URL is requested and, if not empty, opened in the external browser. The outcome of that
 * external flow arrives as a ParkingAccountUpdateMessage, through a messenger subscription made on
 * every appearance. Cancelling closes with Success or ActionRequired, depending on whether the
 * service holds a cached mandate status.
 */
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Dto.Payments;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Platform = Torraria.Domain.Models.Platform;

namespace Torraria.Core.ViewModels.Parking
{
    public class ParkingSetupMandateDialogViewModel : NavigationViewModel<ParkingSetupMandateDialogViewModelParameter, ParkingSetupMandateDialogViewModelResult>
    {
        private readonly IParkingService _parkingService;
        private readonly IUserDialogService _userDialogService;
        private readonly IMvxMessenger _mvxMessenger;
        private readonly IAppPlatform _appPlatform;

        /// <summary>
        /// Localized strings exposed for binding in the dialog's view.
        /// </summary>
        public string MandateExplanationLabel => AppResources.ParkingMandateExplanation;
        
        public string CreateMandateLabel => AppResources.Okay;

        public string CancelLabel => AppResources.Cancel;
        
        public string IAgreeToTheTermsAndConditionsLabel => AppResources.IAgreeToTheTermsAndConditions;

        private bool _acceptTAndC;
        
        /// <summary>
        /// Bound to the terms checkbox; CreateMandateCommand reads it before doing anything else.
        /// </summary>
        public bool AcceptTAndC
        {
            get => _acceptTAndC;
            set
            {
                if (_acceptTAndC == value)
                    return;
                _acceptTAndC = value;
                RaisePropertyChanged(() => AcceptTAndC);
            }
        }
        
        public IMvxAsyncCommand TermsAndConditionsCommand { get; }
        
        public IMvxAsyncCommand CreateMandateCommand { get; }
        
        public IMvxAsyncCommand CancelCommand { get; }

        public ParkingSetupMandateDialogViewModel(IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IParkingService parkingService,
            IMvxMessenger mvxMessenger, IUserDialogService userDialogService, IAppPlatform appPlatform)
            : base(mvxLogProvider, mvxNavigationService)
        {
            _parkingService = parkingService;
            _userDialogService = userDialogService;
            _mvxMessenger = mvxMessenger;
            _appPlatform = appPlatform;

            TermsAndConditionsCommand = new MvxAsyncCommand(OpenTermsAndConditions);
            CreateMandateCommand = new MvxAsyncCommand(CreateAndOpenMandateUrl);
            CancelCommand = new MvxAsyncCommand(Close);

            Title = AppResources.CreatePaymentAccount;
        }
        
        public override void ViewAppearing()
        {
            // The subscription is renewed every time the view appears, so the result of an external
            // mandate flow reaches this dialog when the user comes back to the app.
            UnSubscribeTokens();
            AddSubscriptionToken(_mvxMessenger.Subscribe<ParkingAccountUpdateMessage>(OnParkingAccountUpdateMessage));
            
            base.ViewAppearing();
        }
        
        public override void ViewDisappearing()
        {
            // Only Android drops the subscription here. On other platforms it stays active while
            // the view is hidden, so a message arriving then is still handled, and ViewAppearing
            // replaces the subscription on return.
            if (_appPlatform.Platform == Platform.Android)
            {
                UnSubscribeTokens();       
            }
            
            base.ViewDisappearing();
        }
        
        /// <summary>
        /// The parameter carries no data, so there is nothing to prepare.
        /// </summary>
        public override void Prepare(ParkingSetupMandateDialogViewModelParameter parameter)
        {
        }

        private void OnParkingAccountUpdateMessage(ParkingAccountUpdateMessage obj)
        {
            // The messenger callback returns at once. The delay, status update, alert and close
            // run on a thread-pool task that nothing awaits.
            Task.Run(async () =>await UpdatePaymentStatus(obj));
        }

        private async Task UpdatePaymentStatus(ParkingAccountUpdateMessage parkingAccountUpdateMessage)
        {
            //punish the user for coming in the back app (with 2s)
            
            await Task.Delay(2000);
            
            // After the 2000 ms wait, the service receives the message's status. The success alert
            // depends only on HasMandate, but the dialog closes with the message's status in both
            // cases.
            _parkingService.UpdatePaymentMandateStatus(parkingAccountUpdateMessage.PaymentStatus);

            if (parkingAccountUpdateMessage.HasMandate)
            {
                await _userDialogService.AlertAsync(AppResources.SuccessfullyCreatedPaymentAccount);
            }
            
            await NavigationService.Close(this, new ParkingSetupMandateDialogViewModelResult(parkingAccountUpdateMessage.PaymentStatus));
        }

        private async Task OpenTermsAndConditions()
        {
            await Browser.OpenAsync(Config.UluTermsAndConditionsUrl);
        }

        private async Task Close()
        {
            //Ref: OLO-541 - Gets the status of the cached mandate.
            bool hasCachedMandate = _parkingService.HasCachedParkingMandatePaymentStatus();
            // For example, a cached status gives Success, and no cached status gives
            // ActionRequired.
            PaymentStatus mandateStatus = hasCachedMandate ? PaymentStatus.Success : PaymentStatus.ActionRequired;
            await NavigationService.Close(this, new ParkingSetupMandateDialogViewModelResult(mandateStatus));
        }

        private async Task CreateAndOpenMandateUrl()
        {
            // Without accepted terms, the user gets an alert, and no service call or browser
            // launch happens.
            if (!AcceptTAndC)
            {
                await _userDialogService.AlertAsync(AppResources.ToContinueYouMustAcceptTermsAndConditions);
                return;
            }
            
            try
            {
                // The loading indicator shown here is hidden in the finally block on every exit:
                // early return, empty URL, success or exception.
                _userDialogService.ShowLoading(AppResources.Loading);
                
                //Ref: OLO-541 - Before creating a new mandate, we check if there is a mandate created or OK.
                var hasMandate = await _parkingService.GetOrFetchParkingMandatePaymentStatus(true);
                
                //Ref: OLO-541 - If the user already has a mandate, we display a confirmation popup and close the current screen.
                if (hasMandate)
                {
                    await _userDialogService.AlertAsync(AppResources.SuccessfullyCreatedPaymentAccount);
                    await NavigationService.Close(this, new ParkingSetupMandateDialogViewModelResult(PaymentStatus.Success));
                    return;
                }
                
                //Ref: OLO-541 - Otherwise, we open the Nets page in the browser so that the user creates a new mandate.
                string createMandateUrl = await _parkingService.CreatePaymentMandateUrl();
                
                // A null or empty URL ends the command without opening anything or closing the
                // dialog.
                if (string.IsNullOrEmpty(createMandateUrl))
                {
                    return;
                }

                // External launch mode opens the system browser outside the app. The dialog stays
                // open and waits for the update message.
                await Browser.OpenAsync(createMandateUrl, BrowserLaunchMode.External);
            }
            catch (Exception)
            {
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }
    }
}
