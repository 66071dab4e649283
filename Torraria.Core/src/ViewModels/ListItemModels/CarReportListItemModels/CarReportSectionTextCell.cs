/*
 * A view model for a report cell that shows text. It has two constructors: one reads a domain text
 * cell, and the other starts from any domain cell with empty text. UpdateData refreshes the base
 * cell data, then copies the text only when the source is also a text cell view model.
 */
using System;
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionTextCell : CarReportSectionCell, ICarReportSectionTextCell
    {
        private string _text;

        public CarReportSectionTextCell(CarReportTextCell carReportTextCell)
            : base(carReportTextCell)
        {
            // ContentLocked comes from the base class, whose constructor has already run.
            // HiddenText is given the lock state before NAIfNull is applied.
            Text = carReportTextCell.Text.HiddenText(ContentLocked).NAIfNull();
        }

        public CarReportSectionTextCell(Domain.Models.CarReports.Cells.CarReportSectionCell carReportSectionCell) 
            : base(carReportSectionCell)
        {
            // A generic domain cell has no text, so an empty string is passed through NAIfNull
            // instead.
            Text = string.Empty.NAIfNull();
        }

        public string Text
        {
            get => _text;
            set
            {
                if (string.Equals(_text, value, StringComparison.Ordinal))
                    return;

                _text = value;
                RaisePropertyChanged(() => Text);
            }
        }

        protected override string GetDefaultDisplayValue()
        {
            return Text;
        }

        public override void UpdateData(ICarReportSectionCell carReportSectionCell)
        {
            // The base data is updated first. If the source is any other cell type, this cell's
            // text stays as it was.
            base.UpdateData(carReportSectionCell);

            if (carReportSectionCell is CarReportSectionTextCell carReportSectionTextCell)
            {
                Text = carReportSectionTextCell.Text;
            }
        }
    }
}
