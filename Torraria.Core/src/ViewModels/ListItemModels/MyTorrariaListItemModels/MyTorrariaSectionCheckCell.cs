/*
 * Models a toggle row whose shown text follows its on/off state. Each real change of that state is
 * first passed to SelectedCommand, and then bindings are notified of both Selected and the derived
 * Text.
 */
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaSectionCheckCell : MyTorrariaSectionCell, IMyTorrariaSectionCheckCell
    {
        private bool _selected;

        public MyTorrariaSectionCheckCell(string onText, string offtext, bool selected, IMvxAsyncCommand<bool> selectedCommand)
        {
            OnText = onText;
            OffText = offtext;
            // This goes through the setter while SelectedCommand is still null. An initial true
            // therefore updates the field and raises notifications but runs no command, and an
            // initial false matches the default field value and returns early.
            Selected = selected;
            SelectedCommand = selectedCommand;
        }

        /// <inheritdoc />
        public string Text => Selected ? OnText : OffText;

        public string OnText { get; }

        public string OffText { get; }

        /// <inheritdoc />
        public bool Selected
        {
            get => _selected;
            set
            {
                // Returning early on an unchanged value keeps a repeated binding write from
                // running the command again.
                if (_selected == value)
                {
                    return;
                }

                _selected = value;
                SelectedCommand?.Execute(value);
                RaisePropertyChanged(nameof(Selected));
                RaisePropertyChanged(nameof(Text));
            }
        }

        /// <inheritdoc />
        public IMvxAsyncCommand<bool> SelectedCommand { get; }
    }
}
