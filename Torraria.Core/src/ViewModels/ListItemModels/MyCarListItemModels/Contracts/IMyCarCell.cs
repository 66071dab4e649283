/*
 * Car row contract extending ICarListItem with a settable preview icon, label and value. It also
 * has read-only TCO members: a HasTco flag and three strings.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels.MyCarListItemModels.Contracts
{
    public interface IMyCarCell : ICarListItem
    {

        Icon PreviewIcon { get; set; }
        string PreviewLabel { get; set; }
        string PreviewValue { get; set; }
        bool HasTco { get; }
        string TcoLabel { get; }
        string TcoKeyLabel { get; }
        string TcoValue { get; }
    }
}
