/*
 * Describes a form input row for one checkmark point, with a read-only description.
 */
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;
using Torraria.Domain.Models.EnvironmentSticker.Enum;

namespace Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput
{
    public interface IEnvironmentStickerCheckmarkPointFormInputListItem : IEnvironmentStickerFormInputListItem
    {
        /// <summary>
        /// Get-only here, so code holding this interface cannot change which checkmark point the
        /// row stands for.
        /// </summary>
        EnvironmentStickerCheckmarkPointType CheckmarkPointType { get;  }

        string Description { get; }
    }
}
