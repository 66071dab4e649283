/*
 * Cell view model that exposes the domain cell's Image as ImageUrl. It contributes no default
 * display text.
 */
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;
using MvvmCross.ViewModels;
using System.Diagnostics.CodeAnalysis;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionImageCell : CarReportSectionCell, IMvxNotifyPropertyChanged, ICarReportSectionImageCell
    {
        private string _imageUrl;

        public CarReportSectionImageCell(CarReportImageCell carReportSectionCell) : base(carReportSectionCell)
        {
            ImageUrl = carReportSectionCell.Image;
        }

        public string ImageUrl
        {
            get => _imageUrl;
            set
            {
                if (string.Equals(_imageUrl, value)) return;
                _imageUrl = value;
                RaisePropertyChanged(() => ImageUrl);
            }
        }
        /// <summary>
        /// The empty string means a dual cell's value text stays blank for an image child.
        /// CarReportSectionDualCell reads ImageUrl separately through ICarReportSectionImageCell.
        /// </summary>
        protected override string GetDefaultDisplayValue()
        {
            return string.Empty;
        }
    }
}
