/*
 * Describes a view model for filling in the order form for one environment sticker type. Prepare
 * is the only member that receives the sticker type and license plate number, and Initialize runs
 * asynchronously without arguments. The form rows come from GetFormFillListItems,
 * GetOrderEnvironmentStickerRequest returns the order request, and a FluentValidation result for
 * that request can be turned into per-field errors. The caller supplies the buy command used for
 * the promotion model.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.Features.EnvironmentSticker.Dtos;
using Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput;
using Torraria.Core.Features.ProductPurchasePromotions;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using FluentValidation.Results;
using MvvmCross.Commands;

namespace Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFillType
{
    public interface IEnvironmentStickerFormFillTypeViewModel
    {
        string Title { get; }
        string EnvironmentStickerPurchasedTitle { get; }
        void Prepare(EnvironmentStickerType environmentStickerType, string licensePlateNumber);
        Task Initialize();
        bool CanUseViewModel(EnvironmentStickerType environmentStickerType);

        string GetPurchaseCompletedAlertDescription { get; }

        IList<IEnvironmentStickerFormInputListItem> GetFormFillListItems();

        IList<EnvironmentStickerFormInputError> GetEnvironmentStickerFormInputFieldErrors(
            ValidationResult orderEnvironmentStickerRequestValidationResult);

        OrderEnvironmentStickerRequest GetOrderEnvironmentStickerRequest();

        Task<IProductPurchasePromotionModel> GetProductPricePromotionModel(IMvxAsyncCommand buyCommand);

        /// <summary>
        /// Takes the same request type that GetOrderEnvironmentStickerRequest returns.
        /// </summary>
        void ExcludeFromCache(OrderEnvironmentStickerRequest orderEnvironmentStickerRequest);
    }
}
