/*
 * Backs the title row of a custom report editor. It holds an editable title and a default-report
 * flag, both raising change notifications only when their values differ. The label and hint text
 * come from localized resources.
 */
namespace Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels
{
    using Torraria.Core.Localization.Translations;
    using Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels.Contracts;

    internal class CustomReportTitleListItemModel : CustomReportListItemModel, ICustomReportTitleListItemModel
    {
        private string title;
        private bool setAsDefaultReport;

        /// <summary>
        /// Assigning through the setters gives the initial values the same change checks as later
        /// edits.
        /// </summary>
        public CustomReportTitleListItemModel(string title, bool isDefaultReport)
        {
            Title = title;
            SetAsDefaultReport = isDefaultReport;
        }

        /// <summary>
        /// The label and hint texts are re-read from AppResources on each get and never raise
        /// change notifications.
        /// </summary>
        public string TitleLabel => AppResources.Title;

        public string Title
        {
            get => title;
            set
            {
                // With an ordinal comparison, a change that only alters letter case still counts
                // as a change and notifies.
                if (string.Equals(title, value, System.StringComparison.Ordinal)) return;
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public string TitleHint => AppResources.CustomReportTitleHint;

        public string SetAsDefaultReportLabel => AppResources.SetAsDefaultReport;

        public bool SetAsDefaultReport
        {
            get => setAsDefaultReport;
            set
            {
                if (setAsDefaultReport == value) return;
                setAsDefaultReport = value;
                RaisePropertyChanged(() => SetAsDefaultReport);
            }
        }
    }
}
