/*
 * Holds a label and its value for a two-part row, plus an optional tap command.
 */
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaSectionKeyValueCell : MyTorrariaSectionCell, IMyTorrariaSectionKeyValueCell
    {
        /// <summary>
        /// clickCommand defaults to null, which gives a row with no command attached. All three
        /// properties stay settable afterward.
        /// </summary>
        public MyTorrariaSectionKeyValueCell(string key, string value, IMvxAsyncCommand clickCommand = null)
        {
            Key = key;
            Value = value;
            ClickCommand = clickCommand;
        }

        /// <inheritdoc />
        public string Key { get; set; }

        /// <inheritdoc />
        public string Value { get; set; }

        public IMvxAsyncCommand ClickCommand { get; set; }
    }
}
