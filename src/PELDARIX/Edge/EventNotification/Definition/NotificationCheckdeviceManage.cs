using PELDARIX.Edge.EventNotification.Definition.Notifications;
using System;
using System.Net;

namespace PELDARIX.Edge.EventNotification.Definition;

//immutable record
public record DeviceOnline(DateTime DateTime, EndPoint EndPoint, string Message) : IEventNotificationForDevice, IEventNotificationMessage;

//immutable record
public record DeviceOffline(DateTime DateTime, EndPoint EndPoint, string Message) : IEventNotificationForDevice, IEventNotificationMessage;
