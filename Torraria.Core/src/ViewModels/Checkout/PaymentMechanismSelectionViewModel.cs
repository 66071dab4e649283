/*
 * Dialog for choosing how to pay: iDEAL, PayPal or Google Play. It returns the choice, or
 * NotSelected, to the caller. A single private SelectedPaymentMethod holds the choice, and the
 * three bool properties are views of it that a radio-style UI can bind to, each selecting its own
 * mechanism when set. Prepare seeds the choice from the caller, the confirm command closes with
 * the current choice, and cancel closes with NotSelected.
 */
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Dto.Payments;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.Checkout
{
    public class PaymentMechanismSelectionViewModel 
        : NavigationViewModel<PaymentMechanismSelectionViewModelParameter, PaymentMechanismSelectionViewModelResult>
    {
        /// <summary>
        /// Starts as iDEAL, but Prepare overwrites it with the caller's value, which does not have
        /// to be one of the three options.
        /// </summary>
        private PaymentMechanism _selectedPaymentMethod = PaymentMechanism.IDeal;

        public PaymentMechanismSelectionViewModel(IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService)
            : base(mvxLogProvider, mvxNavigationService)
        {
            CancelCommand = new MvxAsyncCommand(Cancel);
            SendPaymentMethodCommand = new MvxAsyncCommand(SendPaymentMethod);
        }
        
        public override void Prepare(PaymentMechanismSelectionViewModelParameter parameter)
        {
            _selectedPaymentMethod = parameter.PaymentMechanism;
        }
        
        public string DialogboxTitle => AppResources.PaymentMethod;
        
        public string ConfirmButtonText => AppResources.PayNow;
        
        public string CancelButtonText => AppResources.Cancel;
        
        private IMvxAsyncCommand cancelCommand;
        
        public IMvxAsyncCommand CancelCommand
        {
            get => cancelCommand;
            private set
            {
                if (Equals(cancelCommand, value)) return;
                cancelCommand = value;
                RaisePropertyChanged(() => CancelCommand);
            }
        }
        
        /// <summary>
        /// Closing with NotSelected tells the caller that no payment method was confirmed.
        /// </summary>
        private async Task Cancel()
        {
            await NavigationService.Close(this, new PaymentMechanismSelectionViewModelResult(PaymentMechanism.NotSelected));
        }

        private IMvxAsyncCommand sendPaymentMethodCommand;
        
        public IMvxAsyncCommand SendPaymentMethodCommand
        {
            get => sendPaymentMethodCommand;
            private set
            {
                if (Equals(sendPaymentMethodCommand, value)) return;
                sendPaymentMethodCommand = value;
                RaisePropertyChanged(() => SendPaymentMethodCommand);
            }
        }
        
        /// <summary>
        /// Returns whatever is selected when confirm is pressed, including the unchanged value from
        /// Prepare if no option was touched.
        /// </summary>
        private async Task SendPaymentMethod()
        {
            await NavigationService.Close(
                this, 
                new PaymentMechanismSelectionViewModelResult(SelectedPaymentMethod));
        }

        public bool PayWithIDeal
        {
            get => SelectedPaymentMethod == PaymentMechanism.IDeal;
            set
            {
                // Any change, true or false, selects iDEAL, so assigning false while iDEAL is
                // selected leaves it selected; the choice moves only when another option is set
                // true. The PayPal and Google Play properties follow the same rule.
                if (PayWithIDeal == value)
                {
                    return;
                }

                SelectedPaymentMethod = PaymentMechanism.IDeal;
                RaisePropertyChanged(() => PayWithIDeal);
            }
        }
        
        public bool PayWithPayPal
        {
            get => SelectedPaymentMethod == PaymentMechanism.PayPal;
            set
            {
                if (PayWithPayPal == value)
                {
                    return;
                }

                SelectedPaymentMethod = PaymentMechanism.PayPal;
                RaisePropertyChanged(() => PayWithPayPal);
            }
        }
        
        public bool PayWithGooglePlay
        {
            get => SelectedPaymentMethod == PaymentMechanism.GooglePlay;
            set
            {
                if (PayWithGooglePlay == value)
                {
                    return;
                }

                SelectedPaymentMethod = PaymentMechanism.GooglePlay;
                RaisePropertyChanged(() => PayWithGooglePlay);
            }
        }

        /// <summary>
        /// The three PayWith flags are all derived from this value. Every change notifies all
        /// three, because one switch changes two of them: going from PayPal to Google Play turns
        /// PayWithPayPal false and PayWithGooglePlay true.
        /// </summary>
        private PaymentMechanism SelectedPaymentMethod
        {
            get => _selectedPaymentMethod;
            set
            {
                if (_selectedPaymentMethod == value)
                {
                    return;
                }

                _selectedPaymentMethod = value;
                RaisePropertyChanged(() => SelectedPaymentMethod);
                RaisePropertyChanged(() => PayWithIDeal);
                RaisePropertyChanged(() => PayWithPayPal);
                RaisePropertyChanged(() => PayWithGooglePlay);
            }
        }
    }
}
