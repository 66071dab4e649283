using System.Collections.Generic;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    /// <summary>
    /// An ad slot, with separate unit ids for iOS and Android.
    /// </summary>
    public interface ICarReportAdvertSection : ICarReportSection
    {
        string DFPAdUnitIdIOS { get; }

        string DFPAdUnitIdAndroid { get; }

        /// <summary>
        /// Each key can carry several targeting values.
        /// </summary>
        IDictionary<string, IList<string>> CustomTargets { get; }

        string RemoveAdButtonLabel { get; }

        /// <summary>
        /// Assigned by the report screen after the section is built.
        /// </summary>
        IMvxAsyncCommand RemoveAdButtonCommand { get; set; }
    }
}
