namespace Torraria.Domain.Models.FormInputListItem
{
    /// <summary>
    /// Determines common aspects of auto correct
    /// </summary>
    public enum FormInputAutoCorrectionType
    {
        /// <summary>
        /// Default is 0, so an unset value means platform behaviour.
        /// </summary>
        Default = 0,
        Enabled = 1,
        Disabled = 2,
        No = Disabled,
    }
}
