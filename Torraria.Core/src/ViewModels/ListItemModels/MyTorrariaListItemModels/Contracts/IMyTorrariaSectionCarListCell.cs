/*
 * Row contract keyed by a read-only Guid, with a settable title, subtitle, one thumbnail URL and a
 * list of thumbnail URLs, plus one async command.
 */
using System;
using System.Collections.Generic;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    public interface IMyTorrariaSectionCarListCell : IListItem
    {
        Guid Id { get; }
        string ThumbImageUrl { get; set; }
        IList<string> ThumbImageUrls { get; set; }
        string Title { get; set; }
        string SubTitle { get; set; }
        IMvxAsyncCommand Command { get; set; }
    }
}
