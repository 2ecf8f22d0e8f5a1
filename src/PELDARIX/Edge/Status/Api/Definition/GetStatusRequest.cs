/*
 * Immutable query for edge statuses, keyed by DCA identifiers, a product type and an optional
 * status filter. It has value equality, so two requests carrying the same three values compare
 * equal and hash alike.
 */
using PELDARIX.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Edge.Status.Api.Definition
{
    public class GetStatusRequest : IEquatable<GetStatusRequest>
    {
        public GetStatusRequest(DcaIdentifiers dcaIdentifiers, ProductTypeID productTypeID, StatusID? statusID)
        {
            DcaIdentifiers = dcaIdentifiers;
            ProductTypeID = productTypeID;
            StatusID = statusID;
        }

        public DcaIdentifiers DcaIdentifiers { get; }
        public ProductTypeID ProductTypeID { get; }
        public StatusID? StatusID { get; }

        public override bool Equals(object? obj)
        {
            return Equals(obj as GetStatusRequest);
        }

        public bool Equals([AllowNull] GetStatusRequest other)
        {
            if (other != null)
            {
                // The checks run in turn, and any mismatch or a null other falls through to false.
                if (DcaIdentifiers.Equals(other.DcaIdentifiers))
                {
                    if (ProductTypeID.Equals(other.ProductTypeID))
                    {
                        // Nullable.Equals treats two absent status IDs as equal, and treats one
                        // absent and one present ID as different.
                        return Nullable.Equals(StatusID, other.StatusID);
                    }
                }
            }

            return false;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(DcaIdentifiers, ProductTypeID, StatusID);
        }

        /// <summary>
        /// The default comparer handles nulls before it calls Equals: two nulls are equal, and one
        /// null is not.
        /// </summary>
        public static bool operator ==(GetStatusRequest left, GetStatusRequest right)
        {
            return EqualityComparer<GetStatusRequest>.Default.Equals(left, right);
        }

        public static bool operator !=(GetStatusRequest left, GetStatusRequest right)
        {
            return !(left == right);
        }
    }
}
