using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Models;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    /// <summary>
    /// Represents a Header with Title and Subtitle
    /// </summary>
    /// <seealso cref="MyTorrariaSectionCell" />
    /// <seealso cref="IMyTorrariaSectionHeaderCell" />
    internal class MyTorrariaSectionHeaderCell : MyTorrariaSectionCell, IMyTorrariaSectionHeaderCell
    {
        #region Properties

        /// <inheritdoc />
        public Icon Icon { get; set; }

        /// <inheritdoc />
        public string Title { get; set; }

        /// <inheritdoc />
        public string SubTitle { get; set; }

        /// <inheritdoc />
        public bool IsExpandable { get; set; } = true;

        #endregion Properties
    }
}
