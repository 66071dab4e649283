namespace Torraria.Domain.Models.FormInputListItem
{
    /// <summary>
    /// In-app spell checking support
    /// </summary>
    public enum FormInputSpellCheckingType
    {
        /// <summary>
        /// Default is 0; note Disabled is 1 here, unlike the autocorrect enum.
        /// </summary>
        Default = 0,
        Disabled = 1,
        Enabled = 2,
        No = Disabled,
    }
}
