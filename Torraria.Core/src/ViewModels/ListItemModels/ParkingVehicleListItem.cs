/*
 * An immutable row built from a Car. It keeps the car, its plate and a "Brand - Model" title, all
 * fixed at construction, and a null car throws ArgumentNullException.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;
using MvvmCross.ViewModels;
using System;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class ParkingVehicleListItem : MvxNotifyPropertyChanged, IParkingVehicleListItem
    {
        public Car Car { get; }
        public string Title { get; }
        public string LicensePlateNumber { get; }

        public ParkingVehicleListItem(Car car)
        {
            Car = car ?? throw new ArgumentNullException(nameof(car));
            LicensePlateNumber = Car.LicensePlateNumber;
            Title = Car.Brand + " - " + Car.Model;
        }
    }
}
