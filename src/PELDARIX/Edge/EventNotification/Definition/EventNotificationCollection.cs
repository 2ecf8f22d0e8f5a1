using PELDARIX.Edge.EventNotification.Definition.Notifications;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.EventNotification.Definition;

//immutable record
public record EventNotificationCollection(Guid DcaInstanceID, int AccountID, int DatabaseID, IEnumerable<IEventNotification> EventNotifications);
