using System;

namespace Torraria.Core.ViewModels
{
    /// <summary>
    /// Marks a view model property whose setter raises PropertyChanged when the value changes, so
    /// bindings follow it; the setter does so through SetProperty on the property's backing field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class NotifyPropertyChangesAttribute : Attribute
    {
    }
}
