/*
 * Header row model for a custom report list. It carries a title, the clear button's text and an
 * async clear command, and inherits PositionEditable from CustomReportListItemModel. Each setter
 * raises a property-changed notification only when the value really changes, so bound views
 * refresh once per change.
 */
using System.Diagnostics;
using Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels
{
    internal class CustomReportHeaderListItemModel : CustomReportListItemModel, ICustomReportHeaderListItemModel
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _title;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _clearButtontext;

        public CustomReportHeaderListItemModel(string title)
        {
            // Goes through the setter rather than the field, so the equality check and
            // notification run here too.
            Title = title;
        }

        public string Title
        {
            get => _title;
            set
            {
                // The comparison is ordinal, so "Total" and "total" count as different and notify,
                // while two nulls count as equal and do not.
                if (string.Equals(_title, value, System.StringComparison.Ordinal))
                    return;

                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public string ClearButtontext
        {
            get => _clearButtontext;
            set
            {
                if (string.Equals(_clearButtontext, value, System.StringComparison.Ordinal))
                    return;

                _clearButtontext = value;
                RaisePropertyChanged(() => ClearButtontext);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IMvxAsyncCommand _clearCommand;
        public IMvxAsyncCommand ClearCommand
        {
            get => _clearCommand;
            set
            {
                // object.Equals handles nulls and compares references unless the command type
                // overrides Equals, so only assigning a different instance notifies.
                if (Equals(_clearCommand, value))
                    return;

                _clearCommand = value;
                RaisePropertyChanged(() => ClearCommand);
            }
        }
    }
}
