/*
 * Carries the KilometerCheck that KmCheckViewModel.Prepare reads its plate number and completed
 * state from.
 */
using Torraria.Domain.Models.CarReports;

namespace Torraria.Core.ViewModels.KilometerChecks
{
    public class KmCheckViewModelParameter
    {
        public KmCheckViewModelParameter(KilometerCheck kilometerCheck)
        {
            KilometerCheck = kilometerCheck;
        }

        public KilometerCheck KilometerCheck { get; set; }
    }
}
