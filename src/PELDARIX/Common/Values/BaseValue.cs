/*
 * An empty abstract base for the value classes, which only subclasses can construct.
 */
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common.Values
{
    public abstract class BaseValue
    {
        protected BaseValue()
        {
        }
    }
}
