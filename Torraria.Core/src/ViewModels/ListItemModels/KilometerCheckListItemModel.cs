/*
 * Builds a read-only list row from a kilometer check and its car. The plate, formatted distance
 * and plausibility icon come from the check, and the image and name come from the car. Only
 * SelectedCommand can change after construction, and it notifies only when it is given a different
 * instance.
 */
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class KilometerCheckListItemModel : MvxNotifyPropertyChanged, IKilometerCheckListItemModel
    {
        public KilometerCheckListItemModel(KilometerCheck kilometerCheck, Car car)
        {
            // Neither argument is checked, so a null check or a null car throws
            // NullReferenceException here.
            Id = kilometerCheck.Id;
            LicensePlateNumber = kilometerCheck.LicensePlateNumber;
            // For example, Kilometers 120000 with a unit translation of "km" gives "120000 km".
            Distance = string.Format("{0} {1}", kilometerCheck.Kilometers, kilometerCheck.MetricUnitTranslation());
            // A logical check maps to the LogicalMileage icon. Anything else maps to
            // IllogicalMileage.
            IsLogicalIcon = kilometerCheck.IsLogical ? TorrariaIcon.LogicalMileage : TorrariaIcon.IllogicalMileage;
            ImageUrl = car.ImageUrl;
            MakeAndModel = car.ModelAndMake;
        }

        public Guid Id { get; }

        public string LicensePlateNumber { get; }

        public string ImageUrl { get; }

        public string MakeAndModel { get; }

        public string Distance { get; }

        public TorrariaIcon IsLogicalIcon { get; }

        IMvxAsyncCommand _selectedCommand;

        public IMvxAsyncCommand SelectedCommand
        {
            get => _selectedCommand;
            set
            {
                if (Equals(_selectedCommand, value))
                    return;

                _selectedCommand = value;
                RaisePropertyChanged(() => SelectedCommand);
            }
        }
    }
}
