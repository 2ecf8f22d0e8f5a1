using System;
using System.Reflection;

namespace WELTERIX.Tools.Enums
{
    public static class EnumHelper
    {
        /// <summary>
        /// The attribute of type TAttribute on the field that declares value, or null when the
        /// field has none or value is not a named member.
        /// </summary>
        public static TAttribute? GetAttribute<TAttribute>(Enum value) where TAttribute : Attribute
        {
            FieldInfo? field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<TAttribute>();
        }
    }
}
