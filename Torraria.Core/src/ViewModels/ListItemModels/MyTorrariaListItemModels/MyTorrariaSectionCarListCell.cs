/*
 * Turns a CarList into a summary cell with a title, a count-based subtitle, and either four
 * thumbnails or a single thumbnail taken from the cars' image URLs. Everything is worked out once
 * in the constructor. Each property raises a change notice only when a new value differs from the
 * old one, and tapping the cell runs the supplied command.
 */
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Models.CarLists;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaSectionCarListCell : MyTorrariaSectionCell, IMyTorrariaSectionCarListCell
    {
        public MyTorrariaSectionCarListCell(CarList carList, IMvxAsyncCommand viewListCommand)
        {
            // Counts every car, including those without an image, so the subtitle count can differ
            // from the number of thumbnails.
            var carCount = carList.Cars.Count();
            // Newest SpotDate first, with null or empty URLs dropped; for example, three cars
            // where the newest has no image leave two URLs, led by the second newest car.
            var listCarsUrlList = carList.Cars?
                                         .OrderByDescending(x => x.SpotDate)?
                                         .Select(cl => cl.ImageUrl)?
                                         .Where(x => !string.IsNullOrEmpty(x));

            // With four or more URLs the first four fill ThumbImageUrls and ThumbImageUrl stays
            // null. Otherwise ThumbImageUrls stays the empty list and ThumbImageUrl gets the first
            // URL, or null when there is none.
            if (listCarsUrlList?.Count() >= 4)
            {
                ThumbImageUrls = listCarsUrlList.Take(4).ToList();
            }
            else
            {
                ThumbImageUrl = listCarsUrlList.FirstOrDefault();
            }

            Id = carList.Id;
            Title = carList.Title;
            // The singular form is used only for exactly one car: 1 gives the lowercased Car text,
            // while 0 and 2 give the lowercased Cars text.
            var cars = carCount != 1 ? AppResources.Cars.ToLower() : AppResources.Car.ToLower();
            SubTitle = $"{carCount} {cars}";
            Command = viewListCommand;
        }

        public Guid Id { get; }

        private string _thumbImageUrl;
        public string ThumbImageUrl
        {
            get => _thumbImageUrl;
            set
            {
                if (string.Equals(_thumbImageUrl, value, StringComparison.Ordinal)) return;
                _thumbImageUrl = value;
                RaisePropertyChanged(() => ThumbImageUrl);
            }
        }

        private IList<string> _thumbImageUrls = new List<string>();
        public IList<string> ThumbImageUrls
        {
            get => _thumbImageUrls;
            set
            {
                // Compares list references, so assigning a new list with the same contents still
                // raises a notice.
                if (Equals(ThumbImageUrls, value)) return;
                _thumbImageUrls = value;
                RaisePropertyChanged(() => ThumbImageUrls);
            }
        }

        private string _title;
        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal)) return;
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        private string _subTitle;
        public string SubTitle
        {
            get => _subTitle;
            set
            {
                if (string.Equals(_subTitle, value, StringComparison.Ordinal)) return;
                _subTitle = value;
                RaisePropertyChanged(() => SubTitle);
            }
        }

        private IMvxAsyncCommand _command;
        public IMvxAsyncCommand Command
        {
            get => _command;
            set
            {
                if (Equals(_command, value)) return;
                _command = value;
                RaisePropertyChanged(() => Command);
            }
        }
    }
}
