/*
 * Value type wrapping a backup file path and compared by ordinal equality of that path. Equals,
 * GetHashCode and both operators all rest on Value, so equal paths also hash alike.
 */
using System;
using System.IO;

namespace PELDARIX.Edge.Install.Definitions.Interfaces
{
    public readonly struct BackupFile : IEquatable<BackupFile>
    {
        /// <summary>
        /// EMPTY holds an empty path. A default(BackupFile) has a null Value, so it is not equal to
        /// EMPTY.
        /// </summary>
        public static BackupFile EMPTY = new BackupFile(string.Empty);

        public BackupFile(string value)
        {
            Value = value;
        }

        /// <summary>
        /// Joins directory and file name with Path.Combine; a rooted filename replaces the path.
        /// </summary>
        public BackupFile(string path, string filename) : this(Path.Combine(path, filename)) { }

        public string Value { get; }

        public override bool Equals(object obj)
        {
            if (obj is BackupFile b)
            {
                return Equals(b);
            }
            return false;
        }

        public bool Equals(BackupFile other)
        {
            return Value == other.Value;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Value);
        }

        public static bool operator ==(BackupFile left, BackupFile right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(BackupFile left, BackupFile right)
        {
            return !(left == right);
        }
    }
}
