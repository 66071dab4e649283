namespace Torraria.Domain.Models.FormInputListItem
{
    /// <summary>
    /// Determines common aspects of text capitalization
    /// </summary>
    public enum FormInputCapitalizationType
    {
        /// <summary>
        /// Default (0) differs from None (4), which turns capitalization off.
        /// </summary>
        Default = 0,
        All = 1,
        Words = 2,
        Sentences = 3,
        None = 4,
        AllCharacters = All,
    }
}
