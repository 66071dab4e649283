/*
 * Describes one selectable report type: a type key, a title, a subtitle, an icon and a selected
 * flag, plus the command run when the type is chosen. All values come from the constructor. Each
 * property raises a change notice only when the new value differs, so a single cell can update in
 * place.
 */
using Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels.Contracts;
using Torraria.Domain.Models;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;

namespace Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels
{
    public class ReportTypeCell : MvxNotifyPropertyChanged, IReportTypeCell
    {
        /// <summary>
        /// The values are stored as given and nothing is checked, so null text or a null command is
        /// kept.
        /// </summary>
        public ReportTypeCell(string reportType,
                              string title,
                              string subtitle,
                              Icon icon,
                              bool isSelected,
                              IMvxAsyncCommand reportTypeSelectedCommand)
        {
            ReportType = reportType;
            Title = title;
            SubTitle = subtitle;
            Icon = icon;
            IsSelected = isSelected;
            ReportTypeSelectedCommand = reportTypeSelectedCommand;
        }

        private string _reportType;
        public string ReportType
        {
            get => _reportType;
            set
            {
                // Ordinal comparison, so a difference in case alone counts as a change.
                if (string.Equals(_reportType, value, StringComparison.Ordinal)) return;
                _reportType = value;
                RaisePropertyChanged(() => ReportType);
            }
        }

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

        private string _subTitle;
        public string SubTitle
        {
            get => _subTitle;
            set
            {
                if (string.Equals(_subTitle, value, StringComparison.Ordinal)) return;
                _subTitle = value;
                RaisePropertyChanged(() => SubTitle);
            }
        }

        private Icon _icon;
        public Icon Icon
        {
            get => _icon;
            set
            {
                // Icon is compared with the == operator, using whatever equality that type
                // defines.
                if (_icon == value) return;
                _icon = value;
                RaisePropertyChanged(() => Icon);
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Setting IsSelected only raises a notice and does not run
                // ReportTypeSelectedCommand; the flag and the command are independent.
                if (_isSelected == value) return;
                _isSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }

        private IMvxAsyncCommand _reportTypeSelectedCommand;
        public IMvxAsyncCommand ReportTypeSelectedCommand
        {
            get => _reportTypeSelectedCommand;
            set
            {
                // Commands are compared with Equals, so assigning the same instance again raises
                // nothing.
                if (Equals(_reportTypeSelectedCommand, value)) return;
                _reportTypeSelectedCommand = value;
                RaisePropertyChanged(() => ReportTypeSelectedCommand);
            }
        }
    }
}
