/*
 * Language option row with two read-only names plus a settable selection flag.
 */
namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface ISetLanguageListItemModel : IListItem
    {
        string IsoLanguageName { get; }
        string NativeLanguageName { get; }
        bool IsSelected { get; set; }
    }
}
