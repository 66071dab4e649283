/*
 * Navigation view model that takes a title and a dictionary of label/value texts from its
 * parameter object and exposes them for binding, with a localized close label; the parameter class
 * only carries the two values from caller to view model.
 */
using Torraria.Core.Localization.Translations;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using System.Collections.Generic;

namespace Torraria.Core.ViewModels.Common
{
    public sealed class SectionCellsViewModel : NavigationViewModel<TextDetailViewModelParameter>
    {
        public SectionCellsViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService)
            : base(mvxLogProvider, mvxNavigationService)
        {
        }

        private Dictionary<string, string> _keyValueTexts;
        public Dictionary<string, string> KeyValueTexts
        {
            get => _keyValueTexts;
            private set
            {
                // Dictionary does not override Equals, so this is a reference check: handing over
                // a different dictionary with identical contents still raises the change
                // notification.
                if (Equals(KeyValueTexts, value)) return;
                _keyValueTexts = value;
                RaisePropertyChanged(() => KeyValueTexts);
            }
        }

        public string CloseLabel => AppResources.Close;

        /// <summary>
        /// Only the dictionary reference is stored here, so the view model and the caller share the
        /// same instance.
        /// </summary>
        public override void Prepare(TextDetailViewModelParameter parameter)
        {
            Title = parameter.Title; 
            KeyValueTexts = parameter.KeyValueTexts;
        }
    }

    public class TextDetailViewModelParameter
    {
        public TextDetailViewModelParameter(string title, Dictionary<string, string> keyValueTexts)
        {
            Title = title;
            KeyValueTexts = keyValueTexts;
        }
        
        public string Title { get; }

        public Dictionary<string, string> KeyValueTexts { get; }
    }
}
