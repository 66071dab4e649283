/*
 * Holds an advert section of a car report for the view. It copies the ad unit ids for iOS and
 * Android, the custom targeting values and the remove-ad label from the domain section. The
 * command behind the remove-ad button is supplied later through a notifying setter.
 */
namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    using System.Collections.Generic;
    using MvvmCross.Commands;
    using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
    using Torraria.Domain.Models.CarReports;

    public class CarReportAdvertSection : BaseCarReportSection, ICarReportAdvertSection
    {
        public CarReportAdvertSection(Domain.Models.CarReports.CarReportAdvertSection carReportAdvertSection) : base(carReportAdvertSection)
        {
            DFPAdUnitIdIOS = carReportAdvertSection.DFPAdUnitIdIOS;
            DFPAdUnitIdAndroid = carReportAdvertSection.DFPAdUnitIdAndroid;
            CustomTargets = carReportAdvertSection.CustomTargets;
            RemoveAdButtonLabel = carReportAdvertSection.RemoveAdText;
        }

        public string DFPAdUnitIdIOS { get; }

        public string DFPAdUnitIdAndroid { get;  }

        /// <summary>
        /// Maps each targeting key to one or more values, which are passed through unchanged from
        /// the domain section.
        /// </summary>
        public IDictionary<string, IList<string>> CustomTargets { get;  }

        public string RemoveAdButtonLabel { get; }

        private IMvxAsyncCommand _removeAdButtonCommand;
        /// <summary>
        /// This is not set by the constructor and stays null until a caller assigns it.
        /// </summary>
        public IMvxAsyncCommand RemoveAdButtonCommand
        {
            get => _removeAdButtonCommand;
            set => SetProperty(ref _removeAdButtonCommand, value);
        }
    }
}
