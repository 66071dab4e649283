/*
 * Section holding ad placement data: separate ad unit ids for iOS and Android, a targeting map
 * from key to values, and remove-ad text.
 */
using System.Collections.Generic;

namespace Torraria.Domain.Models.CarReports
{
    public class CarReportAdvertSection : CarReportSection
    {
        public string DFPAdUnitIdIOS { get; set; }

        public string DFPAdUnitIdAndroid { get; set; }

        public IDictionary<string, IList<string>> CustomTargets { get; set; }

        public string RemoveAdText { get; set; }
    }
}
