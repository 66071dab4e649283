/*
 * Wraps one CustomReport as a list cell. The id and title are copied once at construction and
 * never change. IsDefaultReport stays observable, so it can be flipped later and raise a change
 * notice. Opening the report runs the command supplied by whoever creates the cell.
 */
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Models.CustomReportConfigurations;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaCustomReportCell : MyTorrariaSectionCell, IMyTorrariaCustomReportCell
    {
        public MyTorrariaCustomReportCell(CustomReport customReport, bool isDefaultReport, IMvxAsyncCommand viewCustomReportCommand)
        {
            Id = customReport.Id;
            Title = customReport.Title;
            IsDefaultReport = isDefaultReport;
            ViewCustomReportCommand = viewCustomReportCommand;
        }

        public Guid Id { get; }

        public string Title { get; }

        private bool _isDefaultReport;
        public bool IsDefaultReport
        {
            get => _isDefaultReport;
            set
            {
                if (_isDefaultReport == value) return;
                _isDefaultReport = value;
                // Raised only when the flag really changes, so setting the same value again causes
                // no redraw.
                RaisePropertyChanged(() => IsDefaultReport);
            }
        }

        public IMvxAsyncCommand ViewCustomReportCommand { get; }

        public string DefaultLabel => AppResources.Enabled;
    }
}
