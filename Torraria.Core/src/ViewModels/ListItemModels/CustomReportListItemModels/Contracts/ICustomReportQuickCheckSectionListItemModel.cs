/*
 * Quick-check custom report section that extends the section contract. It adds a read-only list of
 * CustomReportQuickCheckCell items, a settable overview-text toggle with its read-only label, and
 * a reset command with its label. It also has ten numbered position slots. The number of slots is
 * fixed by the interface and does not depend on the cell list.
 */
using System.Collections.Generic;
using Torraria.Domain.Models.CustomReportConfigurations;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels.Contracts
{
    public interface ICustomReportQuickCheckSectionListItemModel : ICustomReportSectionListItemModel
    {
        IList<CustomReportQuickCheckCell> QuickCheckCells { get; }
        string EnableOverviewTextLabel { get; }
        bool EnableOverviewText { get; set; }
        string ResetAllLabel { get; }
        /// <summary>
        /// Each title from One to Ten pairs by ordinal with ChangePositionOneCell to
        /// ChangePositionTenCell below. Adding a slot takes both a new title and a new command.
        /// </summary>
        string PositionOneTitle { get; set; }
        string PositionTwoTitle { get; set; }
        string PositionThreeTitle { get; set; }
        string PositionFourTitle { get; set; }
        string PositionFiveTitle { get; set; }
        string PositionSixTitle { get; set; }
        string PositionSevenTitle { get; set; }
        string PositionEightTitle { get; set; }
        string PositionNineTitle { get; set; }
        string PositionTenTitle { get; set; }
        IMvxAsyncCommand ChangePositionOneCell { get; set; }
        IMvxAsyncCommand ChangePositionTwoCell { get; set; }
        IMvxAsyncCommand ChangePositionThreeCell { get; set; }
        IMvxAsyncCommand ChangePositionFourCell { get; set; }
        IMvxAsyncCommand ChangePositionFiveCell { get; set; }
        IMvxAsyncCommand ChangePositionSixCell { get; set; }
        IMvxAsyncCommand ChangePositionSevenCell { get; set; }
        IMvxAsyncCommand ChangePositionEightCell { get; set; }
        IMvxAsyncCommand ChangePositionNineCell { get; set; }
        IMvxAsyncCommand ChangePositionTenCell { get; set; }
        IMvxAsyncCommand ResetAllCommand { get; set; }
    }
}
