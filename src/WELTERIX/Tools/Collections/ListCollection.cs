/*
 * Wraps a List<T> copied in the constructor and exposes it only for enumeration, with
 * order-sensitive value equality, and is serialized through ListCollectionJsonConverter. The
 * operators and the implicit List<T> conversion use the same equality.
 */
namespace WELTERIX.Tools.Collections;

using System;
using System.Collections;
using System.Collections.Generic;

[System.Text.Json.Serialization.JsonConverter(typeof(ListCollectionJsonConverter))]
public sealed class ListCollection<T> : IListCollection<T>, IEquatable<ListCollection<T>>
{
    #region Private Static Method

    /// <summary>
    /// XOR ignores order, so [1, 2] and [2, 1] hash alike though they are unequal; this is allowed
    /// because equal lists still share a hash. Duplicates cancel out: [5, 5] gives 0, as does an
    /// empty list.
    /// </summary>
    private static int GetHashCodeLocal<I>(List<I> ts)
    {
        int result = 0;
        foreach (var item in ts)
            if (item != null)
                result ^= item.GetHashCode();

        return result;
    }

    /// <summary>
    /// Compares position by position with the default comparer for I, so the same items in a
    /// different order are unequal.
    /// </summary>
    private static bool EqualsLocal<I>(List<I> s1, List<I> s2)
    {
        if (s1.Count != s2.Count)
            return false;

        for (int i = 0; i < s1.Count; i++)
            if (!EqualityComparer<I>.Default.Equals(s1[i], s2[i]))
                return false;

        return true;
    }

    #endregion Private Static Method

    #region Public Static Fields

    public static ListCollection<T> EMPTY = new ListCollection<T>(new T[] { });

    #endregion Public Static Fields

    #region Private Readonly Fields

    private readonly List<T> _Items;

    #endregion Private Readonly Fields

    #region Public Constructors

    public ListCollection(IEnumerable<T> items)
    {
        // Copies items, so later changes to the source sequence do not reach this collection.
        _Items = new List<T>(items);
    }

    public ListCollection(params T[] items)
    {
        _Items = new List<T>(items);
    }

    #endregion Public Constructors

    #region Public Methods

    public override bool Equals(object obj) => Equals(obj as ListCollection<T>);

    public bool Equals(ListCollection<T> other) =>
        other is not null && EqualsLocal(_Items, other._Items);

    public IEnumerator<T> GetEnumerator() => _Items.GetEnumerator();

    public override int GetHashCode() => GetHashCodeLocal(_Items);

    IEnumerator IEnumerable.GetEnumerator() => _Items.GetEnumerator();

    #endregion Public Methods

    #region Public Operators

    public static bool operator ==(ListCollection<T> left, ListCollection<T> right) =>
        (left is not null) ? EqualityComparer<ListCollection<T>>.Default.Equals(left, right) : (right is null);

    public static bool operator !=(ListCollection<T> obj1, ListCollection<T> obj2) => !(obj1 == obj2);

    public static implicit operator ListCollection<T>(List<T> list) => new ListCollection<T>(list);

    #endregion Public Operators
}
