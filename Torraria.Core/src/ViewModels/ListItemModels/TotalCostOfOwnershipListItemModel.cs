/*
 * Summarizes the total cost of ownership for one car. The id and plate number come from the cost
 * record, and the image, brand and model come from the car. The monthly figure is formatted once
 * in the constructor, and only the selection command can change afterwards.
 */
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models.CarReports;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class TotalCostOfOwnershipListItemModel : MvxNotifyPropertyChanged, ITotalCostOfOwnershipListItemModel
    {
        public TotalCostOfOwnershipListItemModel(TotalCostOfOwnership totalCostOfOwnership, Car car)
        {
            Id = totalCostOfOwnership.Id;
            LicensePlateNumber = totalCostOfOwnership.LicensePlateNumber;
            ImageUrl = car.ImageUrl;
            // Brand and model are joined with " - ", for example "Brand - Model"; a null part
            // leaves empty text on that side.
            MakeAndModel = $"{car.Brand} - {car.Model}";
            MonthlyCostsLabel = AppResources.MonthlyCosts;

            // When a cost is present it is formatted with the euro pattern and followed by the
            // per-month abbreviation; without a value the cell shows the Unknown text instead.
            if (totalCostOfOwnership.TotalCostsIncludingFuel.HasValue)
            {
                MonthlyCosts = $"{string.Format(AppResources.EuroPatternShortDash, totalCostOfOwnership.TotalCostsIncludingFuel.Value)} {AppResources.PerMonthAbr}";
            }
            else
            {
                MonthlyCosts = AppResources.Unknown;
            }
        }

        public Guid Id { get; }
        public string LicensePlateNumber { get; }
        public string ImageUrl { get; }
        public string MakeAndModel { get; }
        public string MonthlyCostsLabel { get; }
        public string MonthlyCosts { get; }

        private IMvxAsyncCommand _selectedCommand;
        public IMvxAsyncCommand SelectedCommand
        {
            get => _selectedCommand;
            set
            {
                if (Equals(_selectedCommand, value)) return;
                _selectedCommand = value;
                RaisePropertyChanged(() => SelectedCommand);
            }
        }
    }
}
