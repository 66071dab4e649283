/*
 * Marker attribute that the Xamarin linker recognizes by its name, so code carrying it is kept
 * when the linker strips unused members. AllMembers extends this to every member of a marked type,
 * and Conditional keeps a member only when its declaring type is kept. It is internal and excluded
 * from code coverage.
 */
using System;
using System.CodeDom.Compiler;
using System.Net.Http;
using Newtonsoft.Json;
using Refit;
namespace Torraria.Services.RefitInternalGenerated {
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.AttributeUsage (global::System.AttributeTargets.Class | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Delegate | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Event | global::System.AttributeTargets.Field | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Struct)]
    sealed class PreserveAttribute : global::System.Attribute {
        public bool AllMembers;

        public bool Conditional;
    }
}
