/*
 * Password field row built on the text input row. It adds a TextInvisible flag and a command that
 * flips it, so the view can show or hide the typed text.
 */
using System.Diagnostics;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    internal class PasswordFormInputListItem : TextFormInputListItem, IPasswordFormInputListItem
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _textInvisible;
        public bool TextInvisible
        {
            get => _textInvisible;
            set
            {
                if (_textInvisible == value)
                    return;

                _textInvisible = value;
                RaisePropertyChanged(() => TextInvisible);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IMvxCommand _visibilityButtonCommand; 
        public IMvxCommand VisibilityButtonCommand
        {
            get => _visibilityButtonCommand;
            set
            {
                if (Equals(_visibilityButtonCommand, value))
                    return;

                _visibilityButtonCommand = value;
                RaisePropertyChanged(() => VisibilityButtonCommand);
            }
        }

        public PasswordFormInputListItem()
        {
            // The command toggles the flag each time it runs. The flag starts false, so the first
            // run sets it true.
            VisibilityButtonCommand = new MvxCommand(() => TextInvisible = !TextInvisible);
        }
    }
}
