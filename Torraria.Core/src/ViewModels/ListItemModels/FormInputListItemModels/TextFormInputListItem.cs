/*
 * Holds the input settings for one text entry row, on top of the title, answer and error state
 * shared through FormInputListItem. Each property follows the same pattern: the setter compares
 * the new value with the stored one, returns early when they are equal, and otherwise stores it
 * and raises a change for that property alone. No property here reads or changes another, so they
 * can be set in any order, and none of them touches Answer or ErrorMessage.
 */
using System;
using System.Diagnostics;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using Torraria.Domain.Models.FormInputListItem;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    /// <summary>
    /// Text field with a hint and keyboard settings that the view reads through bindings.
    /// </summary>
    internal class TextFormInputListItem : FormInputListItem, ITextFormInputListItem
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _hint;
        public string Hint
        {
            get => _hint;
            set
            {
                // The comparison is ordinal, so a change in case alone, such as "Name" to "name",
                // counts as new and notifies. Null and an empty string also count as different.
                if (string.Equals(_hint, value, StringComparison.Ordinal))
                    return;

                _hint = value;
                // The change is raised only after the field is stored, so handlers that read Hint
                // see the new text.
                RaisePropertyChanged(() => Hint);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _decimalsOnly;
        /// <summary>
        /// Only a bindable flag. Nothing here filters or checks the answer.
        /// </summary>
        public bool DecimalsOnly
        {
            get => _decimalsOnly;
            set
            {
                // Setting true twice in a row raises only one notification, because the second
                // call matches the stored value and returns.
                if (_decimalsOnly == value)
                    return;

                _decimalsOnly = value;
                RaisePropertyChanged(() => DecimalsOnly);
            }
        }

        /// <summary>
        /// Enum fields start at their zero value until set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FormInputKeyboardType _keyboardType;
        public FormInputKeyboardType KeyboardType
        {
            get => _keyboardType;
            set
            {
                // Enum equality compares the underlying values, so assigning the current keyboard
                // type again raises nothing.
                if (_keyboardType == value)
                    return;

                _keyboardType = value;
                RaisePropertyChanged(() => KeyboardType);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FormInputCapitalizationType _capitalizationType;
        public FormInputCapitalizationType CapitalizationType
        {
            get => _capitalizationType;
            set
            {
                if (_capitalizationType == value)
                    return;

                _capitalizationType = value;
                RaisePropertyChanged(() => CapitalizationType);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FormInputReturnKeyType _returnKeyType;
        public FormInputReturnKeyType ReturnKeyType
        {
            get => _returnKeyType;
            set
            {
                if (_returnKeyType == value)
                    return;

                _returnKeyType = value;
                RaisePropertyChanged(() => ReturnKeyType);
            }
        }

        /// <summary>
        /// Left null unless the owner assigns it. Views must handle the case where no command is
        /// set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IMvxAsyncCommand _returnKeyCommand;

        /// <summary>
        /// Equals compares references, so assigning a new command instance always notifies.
        /// </summary>
        public IMvxAsyncCommand ReturnKeyCommand
        {
            get => _returnKeyCommand;
            set
            {
                if (Equals(_returnKeyCommand, value))
                    return;

                // A view bound to this property picks up the new command only when the change
                // below is raised.
                _returnKeyCommand = value;
                RaisePropertyChanged(() => ReturnKeyCommand);
            }
        }

        /// <summary>
        /// Unlike the fields above, this field and the auto-correction field have no
        /// DebuggerBrowsable attribute, so they show in the debugger next to their properties.
        /// </summary>
        private FormInputSpellCheckingType _spellCheckingType;
        public FormInputSpellCheckingType SpellCheckingType
        {
            get => _spellCheckingType;
            set
            {
                if (_spellCheckingType == value)
                    return;

                _spellCheckingType = value;
                RaisePropertyChanged(() => SpellCheckingType);
            }
        }

        private FormInputAutoCorrectionType _autoCorrectionType;
        public FormInputAutoCorrectionType AutoCorrectionType
        {
            get => _autoCorrectionType;
            set
            {
                // The same early return applies, so repeated assignments from the view or the
                // owner do not cause extra binding updates.
                if (_autoCorrectionType == value)
                    return;

                _autoCorrectionType = value;
                RaisePropertyChanged(() => AutoCorrectionType);
            }
        }
    }
}
