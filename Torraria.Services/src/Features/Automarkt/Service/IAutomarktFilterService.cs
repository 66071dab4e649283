/*
 * Declares the Automarkt search filter contract. It reads and stores the current filter and sort
 * order. It also supplies the lists of choices for price, mileage, construction year, make, model,
 * transmission and fuel.
 */
using System.Collections.Generic;

using Torraria.Domain.Models.Automarkt;

namespace Torraria.Services.Features.Automarkt.Service
{
    public interface IAutomarktFilterService
    {
        AutomarktAdvertisementsFilter GetFilter();
        void UpdateFilter(AutomarktAdvertisementsFilter filter);
        /// <summary>
        /// The sort order is kept as a plain string, separate from the filter object.
        /// </summary>
        string GetOrder();
        void UpdateOrder(string order);
        List<int> GetMinimumPriceOptions();
        List<int> GetMaximumPriceOptions();
        List<int> GetMinimumMileageOptions();
        List<int> GetMaximumMileageOptions();
        List<int> GetMinimumConstructionYearOptions();
        List<int> GetMaximumConstructionYearOptions();
        List<string> GetMakeOptions();
        List<string> GetModelOptions();
        List<string> GetTransmissionOptions();
        List<string> GetFuelOptions();
    }
}
