/*
 * Kinds of notification, with zero reserved for an unassigned value.
 */
namespace PELDARIX.Edge.Common;

public enum NotificationType
{
    _NotAssigned = 0,
    EndPointOffline = 1,
    EndPointOnline = 2,
    OidGroupNotChanged = 3,
    OidGroupChanged = 4,
    Empty = 5,
}
