/*
 * Top-level report for one car: the car, a premium flag, APK expiry, sections, edition options,
 * premium prompt texts, and whether TCO and kilometre checks are possible. The car, collections
 * and texts are initialized, so a new report holds no null list or text.
 */
using System;
using System.Collections.Generic;

namespace Torraria.Domain.Models.CarReports
{
    public class CarReport
    {
        public Car Car { get; set; } = new Car();

        public bool IsPremiumReport { get; set; }

        public DateTime? ApkExpiryDate { get; set; }

        public IList<CarReportSection> CarReportSections { get; set; } = new List<CarReportSection>();

        public Dictionary<int, string> EditionOptions { get; set; } = new Dictionary<int, string>();

        public string BuyPremiumButtonText { get; set; } = string.Empty;

        public string PremiumBarTitle { get; set; } = string.Empty;

        public bool IsTcoCheckPossible { get; set; }

        public bool IsKmCheckPossible { get; set; }
    }
}
