/*
 * Loads the user's parking history from IParkingService and turns each receipt into a list cell
 * that can open a receipt screen. Initialize loads with a cache refresh requested, while Refresh
 * passes the caller's flag; both go through SetReceipts, which keeps the raw receipts in a field
 * next to the cells built from them. Selecting a cell looks up the matching receipt by ID and
 * navigates to ParkingReceiptViewModel with it. A separate command shows an alert explaining
 * payment and invoices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Models.Parking;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels
{
	public class ParkingHistoryViewModel : NavigationViewModel
	{
		private readonly IParkingService _parkingService;
		private readonly IUserDialogService _userDialogService;
		private List<ParkingReceipt> _parkingReceipts;
		private List<IMyTorrariaSectionParkingHistoryCell> _parkingHistoryCells;

		public List<IMyTorrariaSectionParkingHistoryCell> ParkingHistoryCells
		{
			get { return _parkingHistoryCells; }
			private set
			{
				// List equality here is by reference, so any newly built list raises a
				// notification even if its contents match the old one.
				if (Equals(ParkingHistoryCells, value)) return;
				_parkingHistoryCells = value;
				RaisePropertyChanged(() => ParkingHistoryCells);
			}
		}

		public IMvxAsyncCommand<IMyTorrariaSectionParkingHistoryCell> ParkingHistoryItemSelectedCommand { get; }
		public IMvxAsyncCommand MoreInformationCommand { get; }

		public ParkingHistoryViewModel(
			IMvxLogProvider mvxLogProvider,
			IMvxNavigationService mvxNavigationService,
			IParkingService parkingService,
			IUserDialogService userDialogService)
			: base(mvxLogProvider, mvxNavigationService)
		{
			_parkingService = parkingService;
			_userDialogService = userDialogService;
			ParkingHistoryItemSelectedCommand = new MvxAsyncCommand<IMyTorrariaSectionParkingHistoryCell>(ViewParkingReceipt);
			MoreInformationCommand = new MvxAsyncCommand(MoreInformation);

			Title = AppResources.ParkingActivities;
		}

		public override async Task Initialize()
		{
			await SetReceipts(true);
		}

		protected override async Task Refresh(bool refreshCache = false)
		{
			await SetReceipts(refreshCache);
		}

		/// <summary>
		/// Any exception from the service or the mapping is caught and ignored; when the fetch
		/// itself throws, both the receipts field and the cells keep their previous values.
		/// </summary>
		private async Task SetReceipts(bool refreshCache = false)
		{
			try
			{
				_parkingReceipts = await _parkingService.GetParkingHistory(refreshCache);
				// If the service returns null, the ?. makes ParkingHistoryCells null as well. Each
				// cell gets its own command capturing its receipt, so tapping a cell navigates
				// without a lookup.
				ParkingHistoryCells = _parkingReceipts?
					.Select(pr => new MyTorrariaSectionParkingHistoryCell(pr, new MvxAsyncCommand(() => NavigationService.Navigate<ParkingReceiptViewModel, ParkingReceipt>(pr)))).ToList<IMyTorrariaSectionParkingHistoryCell>();
			}
			catch (Exception)
			{
			}
		}


		private async Task ViewParkingReceipt(IMyTorrariaSectionParkingHistoryCell myTorrariaSectionParkingHistoryCell)
		{
			// Matches the receipt's PsRightId against the cell's ID; when no receipt matches,
			// FirstOrDefault yields null and that null is passed on as the navigation parameter.
			var receipt = _parkingReceipts.FirstOrDefault(pr => pr.PsRightId == myTorrariaSectionParkingHistoryCell.ID);
			await NavigationService.Navigate<ParkingReceiptViewModel, ParkingReceipt>(receipt);
		}

		private async Task MoreInformation()
		{
			var information = new StringBuilder();
			// The ?? "" keeps a missing resource from breaking the text; the result is the payment
			// explanation, an empty line, then the invoice explanation.
			information.AppendLine(AppResources.ParkingPaymentExplanation ?? "");
			information.AppendLine();
			information.Append(AppResources.ParkingInvoiceExplanation ?? "");
			await _userDialogService.AlertAsync(information.ToString(), AppResources.ParkingActivities);
		}
	}
}
