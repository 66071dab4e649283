/*
 * Default aliases Done, so an unset value of zero means Done.
 */
namespace Torraria.Domain.Models.FormInputListItem
{
    public enum FormInputReturnKeyType
    {
        Done = 0,
        Next = 1,
        Send = 2,
        Search = 3,
        Go = 4,
        Default = Done,
    }
}
