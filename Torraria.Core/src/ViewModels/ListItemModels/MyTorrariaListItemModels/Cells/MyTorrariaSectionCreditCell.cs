/*
 * Credit entry in a section list, holding a credit name, an amount string and two commands, all
 * fixed at construction.
 */
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts.Cells;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Cells
{
    internal class MyTorrariaSectionCreditCell : MyTorrariaSectionCell, IMyTorrariaSectionCreditCell
    {
        /// <summary>
        /// The values are passed through unchanged. Null commands or strings are stored as given.
        /// </summary>
        public MyTorrariaSectionCreditCell(string creditName, string creditAmount, IMvxAsyncCommand informationCommand, IMvxAsyncCommand buyCreditsCommand)
        {
            CreditName = creditName;
            CreditAmount = creditAmount;
            InformationCommand = informationCommand;
            BuyCreditsCommand = buyCreditsCommand;
        }

        public string CreditName { get; }
        public string CreditAmount { get; }
        public IMvxAsyncCommand InformationCommand { get; }
        public IMvxAsyncCommand BuyCreditsCommand { get; }
    }
}
