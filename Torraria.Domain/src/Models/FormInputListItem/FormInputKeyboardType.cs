/*
 * EmailAddress and Numeric alias Email and NumberPad, values 2 and 1.
 */
namespace Torraria.Domain.Models.FormInputListItem
{
    public enum FormInputKeyboardType
    {
        Default = 0,
        NumberPad = 1,
        Email = 2,
        Phone = 3,
        EmailAddress = Email,
        Numeric = NumberPad
    }
}
