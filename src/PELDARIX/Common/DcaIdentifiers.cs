/*
 * Combines a DCA instance, an account and a database into one value key. Equality requires all
 * three IDs to match, the hash combines the same three so hashed collections agree with that
 * equality, and ToDebugString prints the raw wrapped values.
 */
using System;
using PELDARIX.ClientStore.Enums;

namespace PELDARIX.Common;

public readonly struct DcaIdentifiers : IEquatable<DcaIdentifiers>
{
    /// <summary>
    /// Built from each part's EMPTY instance, so it equals any DcaIdentifiers whose three parts
    /// each equal their own EMPTY value.
    /// </summary>
    public static DcaIdentifiers EMPTY = new DcaIdentifiers(DcaInstanceID.EMPTY, AccountID.EMPTY, DatabaseID.EMPTY);
    /// <summary>
    /// The in parameters pass the IDs by read-only reference; the constructor still stores copies
    /// in its own properties.
    /// </summary>
    public DcaIdentifiers(in DcaInstanceID dcaInstanceID, in AccountID accountID, in DatabaseID databaseID)
    {
        DcaInstanceID = dcaInstanceID;
        AccountID = accountID;
        DatabaseID = databaseID;
    }
    public DcaInstanceID DcaInstanceID { get; }
    public AccountID AccountID { get; }
    public DatabaseID DatabaseID { get; }

    public override bool Equals(object obj)
    {
        if (obj is DcaIdentifiers c)
        {
            return Equals(c);
        }
        return false;
    }

    public bool Equals(DcaIdentifiers other)
    {
        if (DcaInstanceID.Equals(other.DcaInstanceID))
        {
            if (AccountID.Equals(other.AccountID))
            {
                return DatabaseID.Equals(other.DatabaseID);
            }
        }
        return false;
    }

    public override int GetHashCode() => HashCode.Combine(DcaInstanceID, AccountID, DatabaseID);

    public static bool operator ==(DcaIdentifiers left, DcaIdentifiers right) => left.Equals(right);

    public static bool operator !=(DcaIdentifiers left, DcaIdentifiers right) => !(left == right);

    public string ToDebugString()
    {
        return $"DatabaseID: {DatabaseID.Value}, AccountID: {AccountID.Value}, DcaInstanceID: {DcaInstanceID.Value}";
    }
}
