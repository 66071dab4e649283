/*
 * Wraps a checkout product promotion as an immutable cell for the view. It has a leading icon,
 * title, subtitle, button text and an optional button command, all fixed at construction.
 */
namespace Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels
{
    using Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels.Contracts;
    using Torraria.Domain.Models.Checkout;
    using Torraria.Dto;
    using MvvmCross.Commands;
    using MvvmCross.ViewModels;

    public class CheckoutProductPromotionCell : MvxNotifyPropertyChanged, ICheckoutProductPromotionCell
    {
        /// <summary>
        /// The button command defaults to null, so views must handle a cell with no action.
        /// </summary>
        public CheckoutProductPromotionCell(CheckoutProductPromotion productPromotionDto, IMvxAsyncCommand buttonAction = null)
        {
            LeadingIcon = productPromotionDto.Icon;
            Title = productPromotionDto?.Title;
            SubTitle = productPromotionDto?.SubTitle;
            ButtonText = productPromotionDto?.ActionButtonText;
            ButtonClickCommand = buttonAction;
        }

        public TorrariaIcon LeadingIcon { get; }

        public string Title { get; }

        public string SubTitle { get; }

        public string ButtonText { get; }

        public IMvxAsyncCommand ButtonClickCommand { get; }
    }
}
