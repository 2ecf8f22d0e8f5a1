/*
 * Declares an internal, sealed, parameterless attribute with no members.
 */
namespace Microsoft.CodeAnalysis;

using System;

#pragma warning disable

internal sealed class EmbeddedAttribute : Attribute
{
	public EmbeddedAttribute()
	{
	}
}
