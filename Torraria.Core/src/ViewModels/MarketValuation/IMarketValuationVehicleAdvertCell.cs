/*
 * Describes one vehicle advert in a market valuation list. It holds raw values such as price,
 * build year, kilometers, import flag and days in stock, plus label and value strings for display
 * and a command to view the advert.
 */
using System;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.MarketValuation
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

        // using presentation objects so that the view doesnt have to deal with formatting
        string PriceLabel { get; }
        
        string OdometerLabel { get; }
        
        string ImportedLabel { get; }

        string DaysInStockLabel { get; }

        string YearBuiltLabel { get; }

        string ViewAdvertLabel { get;  }
        
        /// <summary>
        /// The label properties are get-only, while the matching value strings are settable, so
        /// whoever builds the cell can assign the formatted text.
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
