/*
 * Holds an optional message as the answer to a DCA log request; responses compare and hash by that
 * message alone, so two with null messages are equal.
 */
using System;

namespace PELDARIX.Edge.Api.Logger.Definition
{
    /// <summary>
    /// Send DCA log response items
    /// </summary>
    public class PutDcaLogResponse
        : IEquatable<PutDcaLogResponse>
    {
        /// <summary>
        /// Calling with no argument gives a response whose Message is null.
        /// </summary>
        public PutDcaLogResponse(String? message = null)
        {
            Message = message;
        }

        public String? Message { get; }

        public override bool Equals(object obj)
        {
            // Null or any other type becomes null through as, so this returns false.
            return Equals(obj as PutDcaLogResponse);
        }

        public bool Equals(PutDcaLogResponse other)
        {
            return other is object && Message == other.Message;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Message);
        }

        public static bool operator ==(PutDcaLogResponse left, PutDcaLogResponse right)
        {
            return left is null ? right is null : left.Equals(right);
        }

        public static bool operator !=(PutDcaLogResponse left, PutDcaLogResponse right)
        {
            return !(left == right);
        }
    }
}
