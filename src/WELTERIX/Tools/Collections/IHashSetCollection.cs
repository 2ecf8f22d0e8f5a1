namespace WELTERIX.Tools.Collections;

using System.Collections.Generic;

/// <summary>
/// Read-only set whose equality is by content, in any order.
/// </summary>
public interface IHashSetCollection<T> : IEnumerable<T>
{
}
