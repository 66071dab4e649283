/*
 * Credit row contract with read-only name and amount strings, one async command for information
 * and one for buying credits.
 */
using MvvmCross.Commands;
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts.Cells
{
    public interface IMyTorrariaSectionCreditCell : IListItem
    {
        string CreditName { get; }
        string CreditAmount { get; }
        IMvxAsyncCommand InformationCommand { get; }
        IMvxAsyncCommand BuyCreditsCommand { get; }

    }
}
