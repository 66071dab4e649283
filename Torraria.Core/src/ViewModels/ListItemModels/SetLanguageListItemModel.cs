/*
 * Represents one language choice. The given name is kept as is, and the display name comes from
 * the culture named by its first two letters.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.ViewModels;
using System.Globalization;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class SetLanguageListItemModel : MvxNotifyPropertyChanged, ISetLanguageListItemModel
    {
        public SetLanguageListItemModel(string isoLanguageName)
        {
            IsoLanguageName = isoLanguageName;
            // Only the first two characters are used, so "en-GB" gives the culture "en". A name
            // shorter than two characters makes Substring throw.
            NativeLanguageName = new CultureInfo(IsoLanguageName.Substring(0, 2)).NativeName;
        }

        public string IsoLanguageName { get; }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value) return;
                _isSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }

        public string NativeLanguageName { get; }
    }
}
