/*
 * Keeps a toggleable item that puts one car into, or takes it out of, a car list. The subclass
 * decides which cars count as the same car. The constructor records whether the car was already in
 * the list. Each change to CarIsInList updates the list and IsDirty, then raises change
 * notifications for CarIsInList and Icon. Save does nothing by default and returns false;
 * subclasses override the overload that applies to them.
 */
namespace Torraria.Core.ViewModels.ListItemModels.AddToListListItemModels
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Torraria.Core.ViewModels.ListItemModels.AddToListListItemModels.Contracts;
    using Torraria.Domain.Models;
    using Torraria.Services.Services.Contracts;
    using MvvmCross.ViewModels;

    internal abstract class AddToListListItemModel<TCar> : MvxNotifyPropertyChanged, IAddToListListItemModel
    {
        protected readonly TCar Car;
        protected IList<TCar> CarList;
        private readonly bool _originallyInCarList;
        private bool _carIsInList;
        private bool isDirty;

        protected abstract bool CarLicensePlatesAreEqual(TCar car1, TCar car2);

        public abstract Icon Icon { get; }

        public string Title { get; }

        public bool IsDirty
        {
            get => isDirty;
            protected set
            {
                if (isDirty == value) return;
                isDirty = value;
                RaisePropertyChanged(() => IsDirty);
            }
        }

        protected AddToListListItemModel(string title, TCar car, IList<TCar> carList)
        {
            Title = title;
            Car = car;
            CarList = carList;

            // This virtual call runs before any subclass constructor body, so overrides must not
            // depend on subclass fields.
            _originallyInCarList = carList.Any(c => CarLicensePlatesAreEqual(c, Car));
            _carIsInList = _originallyInCarList;
        }

        public bool CarIsInList
        {
            get => _carIsInList;
            set
            {
                if (_carIsInList == value) return;
                _carIsInList = value;
                RaisePropertyChanged(() => CarIsInList);
                UpdateCarList();
                RaisePropertyChanged(nameof(Icon));
            }
        }

        private void UpdateCarList()
        {
            // Dirty means the state differs from the one at construction: originally in the list,
            // toggled off gives true, and toggled back on gives false again.
            IsDirty = !(_originallyInCarList == CarIsInList);
            // Membership is checked against the list itself rather than the flag, so a car already
            // present is not added twice.
            bool carInCarList = CarList.Any(c => CarLicensePlatesAreEqual(c, Car));

            if (CarIsInList)
            {
                if (!carInCarList)
                {
                    CarList.Add(Car);
                }
            }
            else
            {
                if (carInCarList)
                {
                    // This removes every matching entry, and it assigns a new list instead of
                    // changing the one passed to the constructor.
                    CarList = CarList.Where(c => !CarLicensePlatesAreEqual(c, Car)).ToList();
                }
            }
        }

        public virtual Task<bool> Save(ICarListService carListService)
        {
            return Task.FromResult(false);
        }

        public virtual Task<bool> Save(IMyCarService myCarService)
        {
            return Task.FromResult(false);
        }
    }
}
