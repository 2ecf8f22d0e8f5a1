/*
 * Declares an empty internal sealed attribute class, with nullable annotations enabled.
 */
#nullable enable

namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : System.Attribute
    {
        public EmbeddedAttribute()
        {
        }
    }
}
