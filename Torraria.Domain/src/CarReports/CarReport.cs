using System;
using System.Collections.Generic;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.CarReports
{
    /// <summary>
    /// Represents the information of a public car report page.
    /// </summary>
    public class CarReport
    {
        /// <summary>
        /// The underlying car belonging to the report.
        /// </summary>
        public Car Car { get; set; }

        /// <summary>
        /// The different report sections that are shown on the report page.
        /// These sections are shown with a fold-out/in icon.
        /// </summary>
        public IList<CarReportSection> CarReportSections { get; set; } = new List<CarReportSection>();

        /// <summary>
        /// True if the car is a premium car report, a car is
        /// a premium report when it has been checked before
        /// new criteria or checks were added to the website.
        /// All premium cars are therefore given these new checks for free.
        /// </summary>
        public bool IsPremiumReport { get; set; }

        /// <summary>
        /// Expiry date of the car's APK.
        /// </summary>
        public DateTime? ApkExpiryDate { get; set; }

        /// <summary>
        /// The most relevant edition options belonging
        /// to this car.
        /// </summary>
        public Dictionary<int, string> EditionOptions { get; set; }

        /// <summary>
        /// When false, total cost of ownership cannot be
        /// calculated for this car.
        /// </summary>
        public bool IsTcoCheckPossible { get; set; }

        /// <summary>
        /// When false, the kilometers of a car cannot be
        /// checked because we don't have data on this
        /// car on the dossier api.
        /// </summary>
        public bool IsKmCheckPossible { get; set; }

        /// <summary>
        /// Text of button to buy premium report.
        /// Empty if report is already premium.
        /// </summary>
        public string BuyPremiumButtonText { get; set; }

        /// <summary>
        /// Title of message bar to show on premium page.
        /// Empty if report is already premium.
        /// </summary>
        public string PremiumBarTitle { get; set; }
    }
}
