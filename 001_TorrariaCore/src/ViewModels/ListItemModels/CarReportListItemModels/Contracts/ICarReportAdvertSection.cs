using System.Collections.Generic;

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
    }
}
