/*
 * Positional record that pairs a device and its DcaIdentifiers with send and notification times
 * and with changed and not-changed results; record equality compares all six members.
 */
using PELDARIX.Common;
using PELDARIX.Edge.Common.Definition;
using System;

namespace PELDARIX.Edge.Common.Notification;

public record BatchNotificationItem(
    DateTime SentAt,
    DcaIdentifiers DcaIdentifiers,
    IEndPointDevice Device,
    DateTime NotificationTimestamp,
    CollectGroupChangedNotification Changed,
    CollectGroupNotChangedNotification NotChanged
);
