/*
 * View model for a cell that shows two other cells side by side. The constructor asks
 * CarReportSectionCellFactory for a view model for each child domain cell. It then flattens each
 * child's leading icon, label and default display value into separate bindable properties. It also
 * takes the image URL when the first child is an image cell. The dual cell's own default display
 * value is empty, so nesting it inside another dual cell yields no text.
 */
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Dto;
using MvvmCross.ViewModels;
using System.Diagnostics.CodeAnalysis;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionDualCell : CarReportSectionCell, IMvxNotifyPropertyChanged, ICarReportSectionDualCell
    {
        #region Variables
        /// <summary>
        /// The child view models are kept alongside the flattened values, so views can bind either
        /// to the children or to the copied fields.
        /// </summary>
        private ICarReportSectionCell _firstCell;
        private ICarReportSectionCell _secondCell;
        private TorrariaIcon _firstIcon;
        private string _firstLabel;
        private string _firstValue;
        private TorrariaIcon _secondIcon;
        private string _secondLabel;
        private string _secondValue;
        private string _firstImageUrl;
        #endregion

        public CarReportSectionDualCell(CarReportDualCell carReportDualCell) : base(carReportDualCell)
        {
            SetPreviewProperties(carReportDualCell);
        }


        /// <summary>
        /// Runs after the base constructor, so the dual cell's own label, icons and lock state are
        /// set before the children are built. When the factory returns null for a child, that
        /// side's icon, label and value keep their defaults.
        /// </summary>
        private void SetPreviewProperties(CarReportDualCell carReportDualCell)
        {
            FirstCell = CarReportSectionCellFactory.GetSectionCell(carReportDualCell.FirstCell);
            if (FirstCell != null)
            {
                FirstIcon = FirstCell.LeadingIcon;
                FirstLabel = FirstCell.Label;
                // The child's DefaultDisplayValue comes from its own GetDefaultDisplayValue: a
                // date child gives its date text, an icon list child its label, and an image or
                // dual child an empty string. The result is then passed through NAIfNull.
                FirstValue = FirstCell.DefaultDisplayValue.NAIfNull();
            }
            SecondCell = CarReportSectionCellFactory.GetSectionCell(carReportDualCell.SecondCell);
            if (SecondCell != null)
            {
                SecondIcon = SecondCell.LeadingIcon;
                SecondLabel = SecondCell.Label;
                SecondValue = SecondCell.DefaultDisplayValue.NAIfNull();
            }

            // Only the first child is checked for an image. An image in the second child leaves
            // FirstImageUrl unset, and a null FirstCell fails the type test, so FirstImageUrl
            // stays null.
            if (FirstCell is ICarReportSectionImageCell imageCell)
            {
                FirstImageUrl = imageCell.ImageUrl;
            }
        }

        /// <summary>
        /// The dual cell shows its content through the First and Second properties, so it
        /// contributes no single display value.
        /// </summary>
        protected override string GetDefaultDisplayValue()
        {
            return string.Empty;
        }

        public ICarReportSectionCell FirstCell
        {
            get => _firstCell;
            set
            {
                if (Equals(_firstCell, value)) return;
                _firstCell = value;
                RaisePropertyChanged(() => FirstCell);
            }
        }
        public ICarReportSectionCell SecondCell
        {
            get => _secondCell;
            set
            {
                if (Equals(_secondCell, value)) return;
                _secondCell = value;
                RaisePropertyChanged(() => SecondCell);
            }
        }
        public TorrariaIcon FirstIcon
        {
            get => _firstIcon;
            set
            {
                if (_firstIcon == value) return;
                _firstIcon = value;
                RaisePropertyChanged(() => FirstIcon);
            }
        }
        public string FirstLabel
        {
            get => _firstLabel;
            set
            {
                if (string.Equals(_firstLabel, value)) return;
                _firstLabel = value;
                RaisePropertyChanged(() => FirstLabel);
            }
        }
        public string FirstValue
        {
            get => _firstValue;
            set
            {
                if (string.Equals(_firstValue, value)) return;
                _firstValue = value;
                RaisePropertyChanged(() => FirstValue);
            }
        }
        public TorrariaIcon SecondIcon
        {
            get => _secondIcon;
            set
            {
                if (_secondIcon == value) return;
                _secondIcon = value;
                RaisePropertyChanged(() => SecondIcon);
            }
        }
        public string SecondLabel
        {
            get => _secondLabel;
            set
            {
                if (string.Equals(_secondLabel, value)) return;
                _secondLabel = value;
                RaisePropertyChanged(() => SecondLabel);
            }
        }
        public string SecondValue
        {
            get => _secondValue;
            set
            {
                if (string.Equals(_secondValue, value)) return;
                _secondValue = value;
                RaisePropertyChanged(() => SecondValue);
            }
        }
        public string FirstImageUrl
        {
            get => _firstImageUrl;
            set
            {
                if (string.Equals(_firstImageUrl, value)) return;
                _firstImageUrl = value;
                RaisePropertyChanged(() => FirstImageUrl);
            }
        }
    }
}
