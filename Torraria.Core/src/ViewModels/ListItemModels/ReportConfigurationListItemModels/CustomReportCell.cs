/*
 * Shows one custom report with a title, an edit label and a selection flag. Changing Selected
 * raises a notice and also runs the edit command with the current title and the new flag, so
 * toggling the cell reports back to its creator. Viewing the report runs a separate command.
 */
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels.Contracts;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;

namespace Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels
{
    public class CustomReportCell : MvxNotifyPropertyChanged, ICustomReportCell
    {
        public CustomReportCell(Guid id, string title, bool selected, IMvxAsyncCommand<Tuple<string, bool>> editCommand, IMvxAsyncCommand viewReportCommand)
        {
            Id = id;
            Title = title;
            // Selected is set before EditReportCommand is assigned. The starting value therefore
            // reaches the setter while the command is still null, and no edit runs at
            // construction.
            Selected = selected;
            EditReportCommand = editCommand;
            ViewReportCommand = viewReportCommand;
        }

        public Guid Id { get; }

        private string _title;
        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal)) return;
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        private IMvxAsyncCommand _viewReportCommand;
        public IMvxAsyncCommand ViewReportCommand
        {
            get => _viewReportCommand;
            set
            {
                if (object.Equals(_viewReportCommand, value)) return;
                _viewReportCommand = value;
                RaisePropertyChanged(() => ViewReportCommand);
            }
        }

        /// <summary>
        /// Private and fixed at construction; only the Selected setter uses it.
        /// </summary>
        private IMvxAsyncCommand<Tuple<string, bool>> EditReportCommand { get; }

        public string EditLabel => AppResources.Edit;

        private bool _selectedCommand;
        public bool Selected
        {
            get => _selectedCommand;
            set
            {
                if (_selectedCommand == value) return;
                _selectedCommand = value;
                RaisePropertyChanged(() => Selected);
                // Runs only after a real change; for example, a cell titled Weekly that is
                // switched on passes ("Weekly", true).
                EditReportCommand?.Execute(new Tuple<string, bool>(Title, value));
            }
        }
    }
}
