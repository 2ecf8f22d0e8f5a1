/*
 * Declares an empty sealed attribute that can mark classes, structs, enums, interfaces and
 * delegates, at most once each, and is not inherited.
 */
#nullable enable

namespace Microsoft.CodeAnalysis
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate, Inherited = false, AllowMultiple = false)]
	sealed class EmbeddedAttribute : global::System.Attribute
	{
	}
}
