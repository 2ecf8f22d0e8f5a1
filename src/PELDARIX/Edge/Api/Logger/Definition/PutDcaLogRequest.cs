/*
 * Carries one request to send DCA logs, with the identifiers, a request ID, a product type and the
 * logs as one string, all fixed at construction. Requests are equal when all four values match,
 * and the hash combines the same four, so equal requests hash alike.
 */
using PELDARIX.Common.Enums;
using PELDARIX.Common;
using System;

namespace PELDARIX.Edge.Api.Logger.Definition
{
    /// <summary>
    /// Send DCA log
    /// </summary>
    public sealed class PutDcaLogRequest
        : IEquatable<PutDcaLogRequest>
    {
        public PutDcaLogRequest(DcaIdentifiers dcaIdentifiers, Guid requestID, ProductType_Values productType, String zippedlogs)
        {
            DcaIdentifiers = dcaIdentifiers;
            RequestID = requestID;
            ProductType = productType;
            Zippedlogs = zippedlogs;
        }

        public DcaIdentifiers DcaIdentifiers { get; }
        public Guid RequestID { get; }
        public ProductType_Values ProductType { get; }
        /// <summary>
        /// Compared with string ==, so equality is by exact ordinal text, and two null values count
        /// as equal.
        /// </summary>
        public String Zippedlogs { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as PutDcaLogRequest);
        }

        public bool Equals(PutDcaLogRequest other)
        {
            return other is object
                && DcaIdentifiers.Equals(other.DcaIdentifiers)
                && RequestID.Equals(other.RequestID)
                && ProductType == other.ProductType
                && Zippedlogs == other.Zippedlogs;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(DcaIdentifiers, RequestID, ProductType, Zippedlogs);
        }

        public static bool operator ==(PutDcaLogRequest left, PutDcaLogRequest right)
        {
            // A null left side equals only a null right side; otherwise Equals decides, and it
            // returns false for a null right side.
            return left is null ? right is null : left.Equals(right);
        }

        public static bool operator !=(PutDcaLogRequest left, PutDcaLogRequest right)
        {
            return !(left == right);
        }
    }
}
