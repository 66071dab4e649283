/*
 * Turns a market valuation and its car into a bindable list row. Missing prices and turnover rate
 * are replaced with 0 rather than left empty. The best selling price is stored only as its
 * formatted string, and the label next to it comes from resources.
 */
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.MarketValuations;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class MarketValuationListItemModel : MvxNotifyPropertyChanged, IMarketValuationListItemModel
    {
        public MarketValuationListItemModel(MarketValuationData marketValuation, Car car)
        {
            // The car supplies only ImageUrl and MakeAndModel, which are get-only snapshots. Every
            // other value comes from the valuation and can be replaced later through notifying
            // setters.
            Id = marketValuation.Id;
            DateRequestedUtc = marketValuation.DateRequestedUtc;
            LicensePlateNumber = marketValuation.LicensePlateNumber;
            // A null AggressiveSellingPrice becomes 0, so the row cannot tell "no price" apart
            // from a real zero. ExternalTurnoverRate follows the same rule.
            AggressiveSellingPrice = marketValuation.AggressiveSellingPrice ?? 0;
            // The null-to-0 substitution happens before formatting, so a missing best price is
            // shown as the formatted form of 0, not as a blank.
            BestSellingPrice = (marketValuation.BestSellingPrice ?? 0).AsPriceString();
            ExternalTurnoverRate = marketValuation.ExternalTurnoverRate ?? 0;
            ImageUrl = car.ImageUrl;
            MakeAndModel = car.ModelAndMake;
        }

        Guid _id;
        public Guid Id { get => _id; set => SetProperty(ref _id, value); }

        DateTime _dateRequestedUtc;
        public DateTime DateRequestedUtc { get => _dateRequestedUtc; set => SetProperty(ref _dateRequestedUtc, value); }

        public string ImageUrl { get; }

        public string MakeAndModel { get; }

        string _licensePlateNumber;
        public string LicensePlateNumber { get => _licensePlateNumber; set => SetProperty(ref _licensePlateNumber, value); }

        int _aggressiveSellingPrice;
        public int AggressiveSellingPrice { get => _aggressiveSellingPrice; set => SetProperty(ref _aggressiveSellingPrice, value); }

        string _bestSellingPrice;
        public string BestSellingPrice { get => _bestSellingPrice; set => SetProperty(ref _bestSellingPrice, value); }

        public string BestSellingPriceLabel => AppResources.BestSellingPrice;

        int _externalTurnoverRate;
        public int ExternalTurnoverRate { get => _externalTurnoverRate; set => SetProperty(ref _externalTurnoverRate, value); }

        IMvxAsyncCommand _selectedCommand;

        public IMvxAsyncCommand SelectedCommand
        {
            get => _selectedCommand;
            // SetProperty raises a notification only when a different command instance is
            // assigned.
            set => SetProperty(ref _selectedCommand, value);
        }
    }
}
