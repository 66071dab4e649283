/*
 * Base model for one question row in an input form. It holds the title, subtitle, required flag,
 * error text and the user's answer, and raises property-changed only on real changes. Setting
 * IsRequired rewrites Title and setting Answer clears ErrorMessage, so these properties are linked
 * rather than independent.
 */
using System;
using System.Diagnostics;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    internal abstract class FormInputListItem : MvxNotifyPropertyChanged, IFormInputListItem
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _title;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _subTitle;
        private bool _isRequired;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _errorMessage;

        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public string SubTitle
        {
            get => _subTitle;
            set
            {
                if (string.Equals(_subTitle, value, StringComparison.Ordinal))
                    return;

                _subTitle = value;
                RaisePropertyChanged(() => SubTitle);
            }
        }

        public bool IsRequired
        {
            get => _isRequired;
            set
            {
                if (_isRequired == value)
                    return;

                _isRequired = value;
                RaisePropertyChanged(() => IsRequired);
                // The marker is appended to whatever Title is now, so Title must be set first. For
                // example, Title "Name" followed by IsRequired true gives "Name*", while setting
                // the flag back to false appends nothing and leaves "Name*".
                Title += IsRequired ? "*" : string.Empty;
            }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal))
                    return;

                _errorMessage = value;
                RaisePropertyChanged(() => ErrorMessage);
            }
        }

        public string _answer;
        public string Answer
        {
            get => _answer;
            set
            {
                if (string.Equals(_answer, value, StringComparison.Ordinal))
                    return;

                _answer = value;

                RaisePropertyChanged(() => Answer);

                // Any new answer wipes the previous validation message, and the message becomes an
                // empty string, not null.
                ErrorMessage = string.Empty;
            }
        }

        /// <summary>
        /// This flag is kept separately from Answer, and nothing here sets it when Answer changes.
        /// </summary>
        private bool _isAnswered;
        public bool IsAnswered
        {
            get => _isAnswered;
            set
            {
                if (_isAnswered == value)
                    return;

                _isAnswered = value;
                RaisePropertyChanged(() => IsAnswered);
            }
        }
    }
}
