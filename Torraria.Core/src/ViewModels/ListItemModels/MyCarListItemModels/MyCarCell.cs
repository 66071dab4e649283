/*
 * Car list cell that extends CarListItem with a preview row and a total-cost-of-ownership summary.
 * The preview row shows the APK expiry date and can be changed later with change notification. The
 * TCO values are computed once in the constructor and never change.
 */
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.MyCarListItemModels.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;

namespace Torraria.Core.ViewModels.ListItemModels.MyCarListItemModels
{
    public class MyCarCell : CarListItem, IMyCarCell
    {
        private Icon _previewIcon;
        public Icon PreviewIcon
        {
            get => _previewIcon;
            set
            {
                if (_previewIcon == value)
                {
                    return;
                }

                _previewIcon = value;
                RaisePropertyChanged();
            }
        }

        private string _previewLabel;
        public string PreviewLabel
        {
            get => _previewLabel;
            set
            {
                if (string.Equals(_previewLabel, value))
                {
                    return;
                }

                _previewLabel = value;
                RaisePropertyChanged();
            }
        }

        private string _previewValue;
        public string PreviewValue
        {
            get => _previewValue;
            set
            {
                if (string.Equals(_previewValue, value))
                {
                    return;
                }

                _previewValue = value;
                RaisePropertyChanged();
            }
        }

        public bool HasTco { get; }
        public string TcoLabel { get; }
        public string TcoValue { get; }
        public string TcoKeyLabel { get; }

        /// <summary>
        /// myCar is dereferenced for the base call, so it must not be null, while
        /// totalCostOfOwnership may be null.
        /// </summary>
        public MyCarCell(MyCar myCar, TotalCostOfOwnership totalCostOfOwnership) : base(myCar.Car)
        {
            PreviewIcon = Icon.DateRange;
            PreviewLabel = AppResources.APKDate;
            // NAIfNull supplies the fallback text when AsString yields null for the expiry date.
            PreviewValue = myCar.ApkExpiryDate.AsString().NAIfNull();

            // HasTco lets the view decide whether to show the TCO block. TcoLabel and TcoValue are
            // still filled when it is false.
            HasTco = totalCostOfOwnership != null;
            TcoLabel = AppResources.TotalCostOfOwnership;
            TcoKeyLabel = AppResources.IncludingFuel;
            // With a null totalCostOfOwnership the null-conditional passes null as the format
            // argument, and string.Format renders that as an empty string inside the pattern
            // instead of throwing.
            TcoValue = string.Format(AppResources.EuroPatternShortDash, totalCostOfOwnership?.TotalCostsIncludingFuel);
        }
    }
}
