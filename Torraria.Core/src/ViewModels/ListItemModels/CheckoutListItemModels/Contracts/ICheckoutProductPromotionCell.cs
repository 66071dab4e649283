/*
 * A checkout list item with a leading icon, a title, a subtitle, button text and an async
 * button-click command. It exposes no setters, so callers cannot change any of these through this
 * contract.
 */
using Torraria.Dto;
using MvvmCross.Commands;
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels.Contracts
{
    public interface ICheckoutProductPromotionCell : IListItem
    {
        TorrariaIcon LeadingIcon { get; }

        string Title { get; }

        string SubTitle { get; }

        string ButtonText { get; }

        IMvxAsyncCommand ButtonClickCommand { get; }
    }
}
