/*
 * Declares a Preserve attribute for the Xamarin linker. Placed on a code element, it asks the
 * linker to keep that element, and AllMembers extends this to all of its members.
 */
using System;

namespace Torraria.Droid.RefitInternalGenerated;

[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Delegate)]
sealed class PreserveAttribute : Attribute
{
    public bool AllMembers;

    /// <summary>
    /// Conditional asks the linker to keep the member only when its containing type is kept.
    /// </summary>
    public bool Conditional;

    public PreserveAttribute()
    {
    }
}
