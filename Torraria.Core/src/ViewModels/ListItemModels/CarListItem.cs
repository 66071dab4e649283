/*
 * Wraps a domain Car as a bindable list row. The constructor copies identity and display fields
 * from the car once. User-state flags, report status and commands are set later by the owner and
 * notify through SetProperty.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class CarListItem : MvxNotifyPropertyChanged, ICarListItem
    {
        public CarListItem(Car car)
        {
            // A null car throws before any field is read, so every copied value below comes from a
            // real instance.
            Car = car ?? throw new ArgumentNullException(nameof(car));

            CarId = Car.CarId;
            CarImageUrl = Car.ImageUrl;
            LicensePlateNumber = Car.LicensePlateNumber;
            // With Brand "Volvo" and Model "V60", Title becomes "Volvo - V60". A null part
            // concatenates as empty, which gives " - V60".
            Title = Car.Brand + " - " + Car.Model;
            Brand = Car.Brand;
            Make = Car.Make;
            Model = Car.Model;
            UserComment = car.Comment;
        }

        Car _car;
        /// <summary>
        /// Replacing Car later does not refresh CarId, plate, brand, make, model or image, because
        /// those are get-only snapshots taken in the constructor.
        /// </summary>
        public Car Car { get => _car; set => SetProperty(ref _car, value); }
        public Guid CarId { get; }

        public string CarImageUrl { get; }

        public string LicensePlateNumber { get; }

        string _title;
        public string Title { get => _title; set => SetProperty(ref _title, value); }

        public string Brand { get; }

        public string Make { get; }

        public string Model { get; }

        string _userComment;
        public string UserComment { get => _userComment; set => SetProperty(ref _userComment, value); }

        bool _isAddedToList;
        /// <summary>
        /// The flags start false, and the commands stay null until the owning view model assigns
        /// them.
        /// </summary>
        public bool IsAddedToList { get => _isAddedToList; set => SetProperty(ref _isAddedToList, value); }

        bool _isSubscribedToNotifications;
        public bool IsSubscribedToNotifications { get => _isSubscribedToNotifications; set => SetProperty(ref _isSubscribedToNotifications, value); }

        IMvxAsyncCommand _carCommentCommand;
        public IMvxAsyncCommand CarCommentCommand { get => _carCommentCommand; set => SetProperty(ref _carCommentCommand, value); }

        IMvxAsyncCommand _addToListCommand;
        public IMvxAsyncCommand AddToListCommand { get => _addToListCommand; set => SetProperty(ref _addToListCommand, value); }

        CarReportStatusType _userVehicleStatus;
        public CarReportStatusType UserVehicleStatus { get => _userVehicleStatus; set => SetProperty(ref _userVehicleStatus, value); }

        IMvxAsyncCommand _addToNotificationSubscriptionsCommand;
        public IMvxAsyncCommand AddToNotificationSubscriptionsCommand { get => _addToNotificationSubscriptionsCommand; set => SetProperty(ref _addToNotificationSubscriptionsCommand, value); }

        bool _isValidLicensePlateNumber;
        public bool IsValidLicensePlateNumber { get => _isValidLicensePlateNumber; set => SetProperty(ref _isValidLicensePlateNumber, value); }
    }
}
