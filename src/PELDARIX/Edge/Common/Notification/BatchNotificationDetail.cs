namespace PELDARIX.Edge.Common.Notification;

// ReSharper disable once InconsistentNaming
public record BatchNotificationDetail(DateTime NotificationTimestamp, CollectGroupChangedNotification Changed, CollectGroupNotChangedNotification NotChanged)
{
}
