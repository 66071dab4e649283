/*
 * Turns a parking receipt into the display strings for a history row: date, start-to-end time,
 * address, total cost and licence plate. It also keeps the receipt's id and a command for opening
 * that receipt. All formatting happens once in the constructor, and nothing recomputes these
 * strings later.
 */
using System;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Models.Orders;
using MvvmCross.Commands;
using Torraria.Domain.Models.Parking;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaSectionParkingHistoryCell : MyTorrariaSectionCell, IMyTorrariaSectionParkingHistoryCell
    {
        #region Properties

        public Guid ID { get; private set; }

        public IMvxAsyncCommand ViewParkingReceiptCommand { get; set; }

        /// <inheritdoc />
        public string Date { get; private set; }

        /// <inheritdoc />
        public string StartToEndTime { get; private set; }

        /// <inheritdoc />
        public string Address { get; private set; }

        /// <inheritdoc />
        public string TotalCost { get; private set; }

        public string LicensePlateNumber { get; set; }

        #endregion Properties

        #region Constructors

        public MyTorrariaSectionParkingHistoryCell(ParkingReceipt parkingReceipt, IMvxAsyncCommand viewParkingReceiptCommand)
        {
            // A null receipt yields a cell with an empty Guid, a null command and null strings,
            // rather than throwing.
            if (parkingReceipt == null)
            {
                return;
            }

            // Any exception during mapping is swallowed. Properties assigned before the failing
            // step keep their values and the later ones stay null; for example, a failure in
            // AsFormattedTimeSpan leaves StartToEndTime, Address and TotalCost null.
            try
            {
                ID = parkingReceipt.PsRightId;
                ViewParkingReceiptCommand = viewParkingReceiptCommand;

                // A null or empty plate shows the localized not-available text instead.
                LicensePlateNumber = !string.IsNullOrEmpty(parkingReceipt.LicensePlate) ? parkingReceipt.LicensePlate : AppResources.NA;

                // The date uses the long date pattern of the culture held by AppResources.
                Date = parkingReceipt.StartTime.ToString(AppResources.Culture.DateTimeFormat.LongDatePattern, AppResources.Culture);
                StartToEndTime = parkingReceipt.AsFormattedTimeSpan();
                // Address is null when the receipt has no location.
                Address = parkingReceipt.Location?.AsFormattedAddressWithSellingPointId();
                TotalCost = parkingReceipt.AsFormattedTotalParkingCost();
            }
            catch (Exception)
            {
                // ignore
            }
        }

        #endregion Constructors
    }
}
