/*
 * Holds a single line of text and the command run when the row is tapped. Both stay settable after
 * construction.
 */
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaSectionTextCell : MyTorrariaSectionCell, IMyTorrariaSectionTextCell
    {
        public MyTorrariaSectionTextCell(string text, IMvxAsyncCommand clickCommand)
        {
            Text = text;
            ClickCommand = clickCommand;
        }

        /// <inheritdoc />
        public string Text { get; set; }

        public IMvxAsyncCommand ClickCommand { get; set; }
    }
}
