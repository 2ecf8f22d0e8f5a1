/*
 * Holds two architecture codes and two 64-bit flags as an immutable value with member-wise
 * equality. The second constructor copies a WELTERIX.Tools.SystemInfo.BitnessInfo into it.
 * SystemInfo holds it as one of its four parts, so its Equals and GetHashCode feed into those of
 * SystemInfo and DcaInfo.
 */
using System;
using System.Collections.Generic;
using WELTERIX.Tools.SystemInfo;

namespace PELDARIX.Edge.Api.Definition
{
    public sealed class BitnessInfo : IEquatable<BitnessInfo>
    {
        /// <summary>
        /// Stores the values as given, with no range check, so any int is accepted as an
        /// architecture code.
        /// </summary>
        public BitnessInfo(int oSArchitecture, int processArchitecture, bool is64BitOperatingSystem, bool is64BitProcess)
        {
            OSArchitecture = oSArchitecture;
            ProcessArchitecture = processArchitecture;
            Is64BitOperatingSystem = is64BitOperatingSystem;
            Is64BitProcess = is64BitProcess;
        }

        /// <summary>
        /// Converts each architecture enum to its underlying int. This keeps the wire type free of
        /// the WELTERIX.Tools.SystemInfo enum types.
        /// </summary>
        public BitnessInfo(WELTERIX.Tools.SystemInfo.BitnessInfo value) : this(
            (int)value.OSArchitecture, (int)value.ProcessArchitecture,
             value.Is64BitOperatingSystem, value.Is64BitProcess)
        {

        }

        public int OSArchitecture { get; }
        public int ProcessArchitecture { get; }

        public bool Is64BitOperatingSystem { get; }
        public bool Is64BitProcess { get; }

        /// <summary>
        /// The as-cast yields null for any object that is not a BitnessInfo, so such comparisons
        /// return false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as BitnessInfo);
        }

        public bool Equals(BitnessInfo other)
        {
            return other != null &&
                OSArchitecture == other.OSArchitecture &&
                ProcessArchitecture == other.ProcessArchitecture &&
                Is64BitOperatingSystem == other.Is64BitOperatingSystem &&
                Is64BitProcess == other.Is64BitProcess;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(OSArchitecture, ProcessArchitecture, Is64BitOperatingSystem, Is64BitProcess);
        }

        /// <summary>
        /// EqualityComparer.Default treats two nulls as equal and one null as unequal, and
        /// otherwise calls Equals(BitnessInfo), so == never throws on null operands.
        /// </summary>
        public static bool operator ==(BitnessInfo left, BitnessInfo right)
        {
            return EqualityComparer<BitnessInfo>.Default.Equals(left, right);
        }

        public static bool operator !=(BitnessInfo left, BitnessInfo right)
        {
            return !(left == right);
        }
    }
}
