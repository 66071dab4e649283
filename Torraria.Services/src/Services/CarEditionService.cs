/*
 * Keeps a preferred edition code per license plate in the preferences cache, and checks edition
 * code strings against a list of allowed integers. Get, set and remove build the same key from the
 * plate, so a stored code is found again by that plate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torraria.Domain.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;

namespace Torraria.Services.Services
{
    public class CarEditionService : ICarEditionService
    {
        private readonly IPreferencesCache _preferencesCache;
        public CarEditionService(IPreferencesCache preferencesCache)
        {
            _preferencesCache = preferencesCache;
        }

        public bool HasPreferredEditionCode(string licensePlateNumber)
        {
            // Null and empty cache results both count as no preference.
            return !string.IsNullOrEmpty(GetReportPreferedEditionCode(licensePlateNumber));
        }

        public string GetReportPreferedEditionCode(string licensePlateNumber)
        {
            return _preferencesCache.Get(string.Format(Config.LicensePlatePreferredEditionCacheKey, licensePlateNumber));
        }

        public void SetReportPreferedEditionCode(string licensePlateNumber, string editionCode)
        {
            _preferencesCache.Insert(string.Format(Config.LicensePlatePreferredEditionCacheKey, licensePlateNumber), editionCode, true);
        }

        public void RemoveReportPreferedEditionCode(string licensePlateNumber)
        {
            _preferencesCache.Remove(string.Format(Config.LicensePlatePreferredEditionCacheKey, licensePlateNumber));
        }

        public bool IsValidEditionCode(List<int> validEditionCodes, string editionCode)
        {
            // A null or empty code passes, before any parsing or list check.
            if (String.IsNullOrEmpty(editionCode)) return true;
            // Example: "7" with [3, 7] passes; "x" fails parsing; a null list makes the comparison
            // null, not true, so it fails.
            return int.TryParse(editionCode, out int editionCodeInt)
                   && validEditionCodes?.Any(ec => ec == editionCodeInt) == true;
        }
    }
}
