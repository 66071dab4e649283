using System.Collections.Generic;

namespace Torraria.Dto.CarReports
{
    /// <summary>
    /// Ad slot section; these properties have no JsonProperty, so their keys are the C# names.
    /// </summary>
    public class CarReportAdvertSectionDto : CarReportSectionDto
    {
        public string DFPAdUnitIdIOS { get; set; }

        public string DFPAdUnitIdAndroid { get; set; }

        public IDictionary<string, IList<string>> CustomTargets { get; set; }

        /// <summary>
        /// The label of the "remove ads" link, which the domain section (RemoveAdText) shows.
        /// </summary>
        public string RemoveAdText { get; set; }
    }
}
