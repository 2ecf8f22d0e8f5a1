using PELDARIX.Edge.Common.Definition;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Common.Notification;

// ReSharper disable once InconsistentNaming
public record EndpointBatchNotification2(IEndPointDevice Device,
        ListCollection<BatchNotificationDetail> Notifications) 
{ }
