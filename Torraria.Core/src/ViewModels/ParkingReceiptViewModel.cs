/*
 * Shows one parking receipt received as the navigation parameter. Prepare stores the receipt, sets
 * the title and builds LabelAndValuePairs, a fixed-order list of label/value rows taken from
 * resource labels and formatted receipt fields; the list is built once there, so its texts do not
 * change afterwards. ViewCreated subscribes to cache-update messages and raises a change
 * notification for Title when the language cache key is updated. Sharing turns the receipt into
 * text together with the formatted license plate and hands it to IShareService.
 */
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Models.Parking;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Core.ViewModels
{
    public class ParkingReceiptViewModel : NavigationViewModel<ParkingReceipt>
    {
        private readonly ILicensePlateService _licensePlateService;
        private readonly IMvxMessenger _mvxMessenger;
        private readonly IShareService _shareService;
        /// <summary>
        /// Assigned only in Prepare. Most value properties below read it through ?. and yield null
        /// while it is unset; TransactionFeeWithVat formats zero instead.
        /// </summary>
        private ParkingReceipt _parkingReceipt;
        private IList<KeyValuePair<string, string>> _labelAndValuePairs;

        public IMvxAsyncCommand ShareReceiptCommand { get; }

        public string InvoiceInformation => AppResources.ParkingInvoiceExplanation;
        public string SellingPointIdLabel => AppResources.ParkingMeterSellingPointId;
        public string StartDateLabel => AppResources.StartTime;
        public string EndDateLabel => AppResources.EndTime;
        public string DurationLabel => AppResources.TotalTimeParked;
        public string LicensePlateLabel => AppResources.LicensePlateNumber;
        public string CostLabel => AppResources.ParkingCost;
        public string TransactionFeeWithVatLabel => AppResources.ParkingTransactionFeeWithVat;
        public string TotalCostLabel => AppResources.TotalParkingCost;

        /// <summary>
        /// Address is exposed on its own and is not one of the rows in LabelAndValuePairs.
        /// </summary>
        public string Address => _parkingReceipt?.Location?.AsFormattedAddress();
        public string SellingPointId => _parkingReceipt?.SellingPointId.ToString();
        public string StartDate => _parkingReceipt?.StartTime.AsFormattedDateWithTime();
        public string EndDate => _parkingReceipt?.EndTime.AsFormattedDateWithTime();
        public string Duration => _parkingReceipt?.Duration.AsLongFormattedDuration();
        public string FormattedLicensePlateNumber => GetFormattedLicensePlateNumber(_parkingReceipt?.LicensePlate);
        public string Cost => _parkingReceipt?.Amount.AsFormattedCurrency();
        public string TransactionFeeWithVat => FormatTransactionFeeWithVat();
        public string TotalCost => _parkingReceipt?.AsFormattedTotalParkingCost();

        public IList<KeyValuePair<string, string>> LabelAndValuePairs
        {
            get { return _labelAndValuePairs; }
            private set
            {
                // Reference comparison: a newly created list always counts as a change.
                if (Equals(LabelAndValuePairs, value)) return;
                _labelAndValuePairs = value;
                RaisePropertyChanged(() => LabelAndValuePairs);
            }
        }

        public ParkingReceiptViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            ILicensePlateService licensePlateService,
            IMvxMessenger mvxMessenger,
            IShareService shareService)
            : base(mvxLogProvider, mvxNavigationService)
        {
            _licensePlateService = licensePlateService;
            _mvxMessenger = mvxMessenger;
            _shareService = shareService;
            ShareReceiptCommand = new MvxAsyncCommand(ShareReceipt);
        }

        public override void Prepare(ParkingReceipt parameter)
        {
            Title = AppResources.ParkingActivity;
            _parkingReceipt = parameter;
            // Must come after the receipt is stored, because building the rows calls the
            // receipt-backed properties immediately; calling it earlier would fill every value
            // from a null receipt.
            LabelAndValuePairs = CreateParkingReceiptLabelAndValuePairs();
        }

        public override void ViewCreated()
        {
            // An MvvmCross messenger subscription ends when its token is disposed, so the token is
            // handed to AddSubscriptionToken to keep it for this view model.
            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            // Cache updates for any other key are ignored.
            if (cacheUpdateMessage.CacheKey == Config.CurrentLanguageCacheKey)
            {
                RaisePropertyChanged(nameof(Title));
            }
        }

        private string GetFormattedLicensePlateNumber(string licenseplateNumber)
            => _licensePlateService.FormatLicensePlate(licenseplateNumber);

        /// <summary>
        /// List order is display order: eight rows, from selling point ID through total cost, each
        /// pairing a resource label with a formatted value.
        /// </summary>
        private List<KeyValuePair<string,string>> CreateParkingReceiptLabelAndValuePairs()
            => new List<KeyValuePair<string,string>>
            {
                new KeyValuePair<string, string>(SellingPointIdLabel, SellingPointId),
                new KeyValuePair<string, string>(StartDateLabel, StartDate),
                new KeyValuePair<string, string>(EndDateLabel, EndDate),
                new KeyValuePair<string, string>(DurationLabel, Duration),
                new KeyValuePair<string, string>(LicensePlateLabel, FormattedLicensePlateNumber),
                new KeyValuePair<string, string>(CostLabel, Cost),
                new KeyValuePair<string, string>(TransactionFeeWithVatLabel, TransactionFeeWithVat),
                new KeyValuePair<string, string>(TotalCostLabel, TotalCost)
            };

        /// <summary>
        /// Converts the stored cent amount to currency units before formatting: e.g. 250 cents
        /// becomes 2.50m, while a missing receipt or a fee of 0 formats decimal.Zero.
        /// </summary>
        private string FormatTransactionFeeWithVat()
        {
            int feeInCents = _parkingReceipt?.FeeWithVatInCents ?? 0;
            decimal feeToFormat = feeInCents == 0
                ? decimal.Zero
                : (decimal)feeInCents / 100;
            return feeToFormat.AsFormattedCurrency();
        }

        private async Task ShareReceipt()
        {
            // Passes the already formatted plate so the shared text shows it in the same form as
            // the screen.
            await _shareService.ShareText(_parkingReceipt.AsShareReceiptText(FormattedLicensePlateNumber));
        }
    }
}
