/*
 * Holds one DcaIdentifiers value, fixed by the primary constructor and exposed read-only.
 */
#nullable enable
using PELDARIX.Common;

namespace PELDARIX.Edge.Api.Unregsiter.Definition;

public class PostUnregsiterRequest(DcaIdentifiers dcaIdentifiers)
{
    public DcaIdentifiers DcaIdentifiers { get; } = dcaIdentifiers;
}
