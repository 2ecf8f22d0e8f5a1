/*
 * Wraps a single DatabaseID as a reference value whose equality and hash depend only on that ID.
 * It has no ToString override, so printing it gives the struct's type name rather than the
 * database value.
 */
using System;
namespace PELDARIX.Common
{
    public readonly struct DatabaseReference : IEquatable<DatabaseReference>
    {
        public DatabaseReference(DatabaseID databaseID)
        {
            DatabaseID = databaseID;
        }
        public DatabaseID DatabaseID { get; }
        public override bool Equals(object obj)
        {
            if (obj is DatabaseReference c)
            {
                return Equals(c);
            }
            return false;
        }
        /// <summary>
        /// Delegates to DatabaseID's value comparison, so two references to the same enum member
        /// are equal.
        /// </summary>
        public bool Equals(DatabaseReference other)
        {
            return DatabaseID.Equals(other.DatabaseID);
        }
        public override int GetHashCode()
        {
            return HashCode.Combine(DatabaseID);
        }
        public static bool operator ==(DatabaseReference left, DatabaseReference right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(DatabaseReference left, DatabaseReference right)
        {
            return !(left == right);
        }
    }
}
