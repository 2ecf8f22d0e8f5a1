/*
 * Wraps a HashSet<T> built once in the constructor and exposes it only for enumeration, with value
 * equality: two instances are equal when they hold the same items in any order. Hash codes come
 * from XOR over the items, so equal sets hash alike, and the operators and List<T> conversions use
 * the same Equals logic.
 */
namespace WELTERIX.Tools.Collections;

using System;
using System.Collections;
using System.Collections.Generic;

public sealed class HashSetCollection<T> : IHashSetCollection<T>, IEquatable<HashSetCollection<T>>
{
    #region Private Static Method

    /// <summary>
    /// XOR does not depend on order, so sets holding the same items give the same value whatever
    /// their iteration order. Null items are skipped, and an empty set yields 0.
    /// </summary>
    private static int GetHashCodeLocal<I>(HashSet<I> ts)
    {
        int result = 0;
        foreach (var item in ts)
            if (item != null)
                result ^= item.GetHashCode();

        return result;
    }

    /// <summary>
    /// Because a set holds no duplicates, equal counts plus every s1 item being found in s2 means
    /// both sets match.
    /// </summary>
    private static bool EqualsLocal<I>(HashSet<I> s1, HashSet<I> s2)
    {
        if (s1.Count != s2.Count)
            return false;

        foreach (var item in s1)
            if (!s2.Contains(item))
                return false;

        return true;
    }

    #endregion Private Static Method

    #region Public Static Fields

    public static HashSetCollection<T> EMPTY = new HashSetCollection<T>(new T[] { });

    #endregion Public Static Fields

    #region Private Readonly Fields

    private readonly HashSet<T> _Items;

    #endregion Private Readonly Fields

    #region Public Constructors

    public HashSetCollection(IEnumerable<T> items)
    {
        // Duplicates in items collapse, so {1, 1, 2} stores two elements.
        _Items = new HashSet<T>(items);
    }

    public HashSetCollection(params T[] items)
    {
        _Items = new HashSet<T>(items);
    }

    #endregion Public Constructors

    #region Public Methods

    public override bool Equals(object obj) => Equals(obj as HashSetCollection<T>);

    public bool Equals(HashSetCollection<T> other) =>
        other is not null && EqualsLocal(_Items, other._Items);

    public IEnumerator<T> GetEnumerator() => _Items.GetEnumerator();

    public override int GetHashCode() => GetHashCodeLocal(_Items);

    IEnumerator IEnumerable.GetEnumerator() => _Items.GetEnumerator();

    #endregion Public Methods

    #region Public Operators

    public static bool operator ==(HashSetCollection<T> left, HashSetCollection<T> right) =>
        (left is not null) ? EqualityComparer<HashSetCollection<T>>.Default.Equals(left, right) : (right is null);

    public static bool operator !=(HashSetCollection<T> obj1, HashSetCollection<T> obj2) => !(obj1 == obj2);

    public static implicit operator HashSetCollection<T>(List<T> list) => new HashSetCollection<T>(list);

    public static HashSetCollection<T> Create(List<T> list)
    {
        // A null list becomes an empty collection instead of reaching the constructor.
        if (list is not null)
            return new HashSetCollection<T>(list);
        else
            return new HashSetCollection<T>(Array.Empty<T>());
    }
    
    #endregion Public Operators
}
