/*
 * Vehicle advert row over ICarListItem. It holds settable raw advert data, read-only captions and
 * settable display strings for the same facts, plus a HideVehicleImage flag and an advert command.
 */
using System;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.MarketValuations
{
    public interface IMarketValuationVehicleAdvertCell : ICarListItem
    {
        Guid Id { get; set; }
        int Value { get; set; }
        int YearConstruction { get; set; }
        int Kilometers { get; set; }
        string AdvertisementUrl { get; set; }
        bool Imported { get; set; }
        int DaysInStock { get; set; }
        string CompanyImageUrl { get; set; }

        string PriceLabel { get; }
        string OdometerLabel { get; }
        string ImportedLabel { get; }
        string DaysInStockLabel { get; }
        string YearBuiltLabel { get; }
        string ViewAdvertLabel { get; }

        /// <summary>
        /// These are the display forms of Value, Kilometers, Imported, DaysInStock and
        /// YearConstruction. Nothing here derives them from the raw values, so both must be set in
        /// step.
        /// </summary>
        string PriceValue { get; set; }
        string OdometerValue { get; set; }
        string ImportedValue { get; set; }
        string DaysInStockValue { get; set; }
        string YearBuiltValue { get; set; }

        bool HideVehicleImage { get; }

        IMvxAsyncCommand ViewAdvertCommand { get; set; }
    }
}
