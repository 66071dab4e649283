/*
 * Declares a Preserve attribute with AllMembers and Conditional flags that can be put on most
 * kinds of code element. Xamarin linkers recognize attributes by this name to keep the marked
 * code.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Torraria.Core.RefitInternalGenerated
{
    [ExcludeFromCodeCoverage]
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Interface)]
    sealed class PreserveAttribute : System.Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }
}
