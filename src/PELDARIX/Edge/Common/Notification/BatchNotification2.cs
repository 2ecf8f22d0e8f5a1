/*
 * A record carrying a send time, DCA identifiers and endpoint notifications. Disposing it disposes
 * the notifications it holds.
 */
using PELDARIX.Common;
using PELDARIX.Edge.Common.Result;
using PELDARIX.Edge.Common.Definition;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Common.Notification;

// ReSharper disable once InconsistentNaming
public record BatchNotification2(DateTime SentAt, 
    DcaIdentifiers DcaIdentifiers,
    IEndpointBatchNotifications Notifications) 
    : IDisposable
{
    /// <summary>
    /// Only Notifications owns resources. SentAt and DcaIdentifiers need no cleanup.
    /// </summary>
    public void Dispose()
    {
        Notifications.Dispose();
    }
}
