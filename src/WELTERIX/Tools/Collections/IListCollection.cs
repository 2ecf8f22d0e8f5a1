namespace WELTERIX.Tools.Collections;

using System.Collections.Generic;

/// <summary>
/// Read-only list whose equality is by content and position.
/// </summary>
public interface IListCollection<T> : IEnumerable<T>
{
}
