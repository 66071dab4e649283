/*
 * Wraps one ParkingSearchPrediction for a list of search results. The constructor copies the id,
 * turns the selling point id and the location into text with ToString, and keeps the coordinates
 * as the strings given. The id, machine id and address raise change notices when they change,
 * while the coordinates are fixed after construction.
 */
using Torraria.Core.ViewModels.ListItemModels.ParkingListItemModels.Contracts;
using Torraria.Domain.Models.Parking;
using MvvmCross.ViewModels;
using System;

namespace Torraria.Core.ViewModels.ListItemModels.ParkingListItemModels
{
    public class ParkingSearchPredictionListItem : MvxNotifyPropertyChanged, IParkingSearchPredictionListItem
    {
        private Guid _id;
        public Guid Id
        {
            get => _id;
            // The setter is private, so only the constructor sets the id.
            private set
            {
                if (_id == value) return;
                _id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        private string _parkingMachineId;
        public string ParkingMachineId
        {
            get => _parkingMachineId;
            set
            {
                if (string.Equals(_parkingMachineId, value, StringComparison.Ordinal)) return;
                _parkingMachineId = value;
                RaisePropertyChanged(() => ParkingMachineId);
            }
        }

        private string _address;
        public string Address
        {
            get => _address;
            set
            {
                if (string.Equals(_address, value, StringComparison.Ordinal)) return;
                _address = value;
                RaisePropertyChanged(() => Address);
            }
        }

        public string Latitude { get; }
        public string Longitude { get; }

        public ParkingSearchPredictionListItem(ParkingSearchPrediction parkingSearchPrediction)
        {
            Id = parkingSearchPrediction.Id;
            // Stored as the ToString text of the selling point id, so the machine id is always a
            // string.
            ParkingMachineId = parkingSearchPrediction.SellingPointId.ToString();
            Address = parkingSearchPrediction.Location.ToString();
            Latitude = parkingSearchPrediction.Latitude;
            Longitude = parkingSearchPrediction.Longitude;
        }
    }
}
