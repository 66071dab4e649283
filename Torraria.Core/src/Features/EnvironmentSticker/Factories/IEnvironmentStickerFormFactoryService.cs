/*
 * Declares the factory that builds list items for the environment sticker screens: a list of
 * sticker types to choose from, and a list of form input rows built from an order request and a
 * list of checkmark points to exclude.
 */
using System.Collections.Generic;
using Torraria.Core.Features.EnvironmentSticker.ListItemModels;
using Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;

namespace Torraria.Core.Features.EnvironmentSticker.Factories
{
    public interface IEnvironmentStickerFormFactoryService
    {
        List<IEnvironmentStickerTypeListItem> GenerateStickerTypeListItems();

        List<IEnvironmentStickerFormInputListItem> GenerateFormFillListItems(
            OrderEnvironmentStickerRequest orderEnvironmentStickerRequest,
            List<EnvironmentStickerCheckmarkPointType> excludedCheckmarkPoints);
    }
}
