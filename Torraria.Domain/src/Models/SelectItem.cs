using System.Collections.Generic;

namespace Torraria.Domain.Models
{
    /// <summary>
    /// Content for a pick-one dialog; SelectedItem is expected to match one of the entries in
    /// Items.
    /// </summary>
    public class SelectItem
    {
        //! Title of dialog, "Choose a color"
        public string Title { get; set; }

        //! Text for cancel button, could be "Cancel"
        public string CancelButtontext { get; set; }

        //! Confirm button text
        public string ConfirmButtontext { get; set; }

        //! Items of dialog
        public IEnumerable<string> Items { get; set; }

        //! Reference for default item
        public string SelectedItem { get; set; }

        //! Cache Id
        public string CacheKey { get; set; }
    }
}
