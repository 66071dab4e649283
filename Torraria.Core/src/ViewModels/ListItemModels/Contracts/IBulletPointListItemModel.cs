/*
 * A list item pairing a settable TorrariaIcon with a settable text string.
 */
using Torraria.Dto;

namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface IBulletPointListitemModel : IListItem
    {
        TorrariaIcon Icon { get; set; }

        string Text { get; set; }
    }
}
