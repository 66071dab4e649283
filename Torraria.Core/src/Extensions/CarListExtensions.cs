/*
 * Chooses a display title for a car list: its own title when set, otherwise a localized name based
 * on the list type.
 */
using Torraria.Domain.Models.CarLists;
using Torraria.Dto.CarReports;
using Torraria.Core.Localization;
using Torraria.Core.Localization.Translations;

namespace Torraria.Core.Extensions
{
    public static class CarListExtensions
    {
        public static string TitleTranslation(this CarList carList)
        {
            if (!string.IsNullOrEmpty(carList.Title))
                return carList.Title;

            if (carList.ListType == CarListType.History)
                return AppResources.History;

            if (carList.ListType == CarListType.Premium)
                return AppResources.Premium;

            // Lists with no title and a type other than History or Premium get an empty title.
            return string.Empty;
        }
    }
}
