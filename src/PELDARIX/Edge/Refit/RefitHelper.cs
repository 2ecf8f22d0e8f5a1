using Refit;
using System;
using System.Globalization;
using System.Reflection;

namespace PELDARIX.Edge.Refit;

public static class RefitHelper
{
    /// <summary>
    /// Writes an enum in the URL as its number, as the API reads it; every other value is
    /// formatted as Refit's default does.
    /// </summary>
    public class EnumsAsIntegersParameterFormatter : DefaultUrlParameterFormatter
    {
        public override string? Format(object? value, ICustomAttributeProvider attributeProvider, Type type)
        {
            if (value is Enum e)
            {
                return Convert.ToInt64(e, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            }
            return base.Format(value, attributeProvider, type);
        }
    }
}
