/*
 * Lists date picker styles. Spinner has the same value as Wheels, so the two compare equal and
 * cannot both be case labels in one switch.
 */
namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Enums
{
    public enum DatePickerStyleTypes
    {
        Calendar = 0,
        Wheels = 1,
        Spinner = Wheels
    }
}
