/*
 * Declares how ICarListItem lists are built from Car domain objects and then enriched.
 * GenerateCarListItems maps cars to items, and GenerateMyCarCells needs no input. Each Set* method
 * takes items and returns them with one aspect filled in: favourite state, vehicle status,
 * notifications, user comment, plate validity or commands. The last two are synchronous, and the
 * rest return Tasks.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyCarListItemModels.Contracts;
using Torraria.Domain.Models.CarReports;

namespace Torraria.Core.Services.Contracts
{
    public interface ICarListFactoryService
    {
        Task<IList<ICarListItem>> GenerateCarListItems(IEnumerable<Car> cars);

        Task<IList<IMyCarCell>> GenerateMyCarCells();

        Task<IEnumerable<ICarListItem>> SetCarListItemsFavouritedState(IEnumerable<ICarListItem> carListItems);

        /// <summary>
        /// Unlike its siblings, this takes an IList rather than an IEnumerable, so a lazy sequence
        /// must be materialised before it is passed.
        /// </summary>
        Task<IEnumerable<ICarListItem>> SetUserVehicleStatusType(IList<ICarListItem> carListItems);

        Task<IEnumerable<ICarListItem>> SetCarListItemsNotificationsState(IEnumerable<ICarListItem> carListItems);

        Task<IEnumerable<ICarListItem>> SetCarListItemsUserComment(IEnumerable<ICarListItem> carListItems);

        IEnumerable<ICarListItem> SetCarListItemsIsValidLicensePlateNumber(IEnumerable<ICarListItem> carListItems);

        IEnumerable<ICarListItem> SetCarListItemsCommands(IEnumerable<ICarListItem> carListItems);
    }
}
