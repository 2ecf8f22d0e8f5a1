/*
 * Defines immutable record types that describe device events: a device not being found, ping
 * results, collection outcomes and device messages. Each record carries a timestamp and an
 * EndPoint, and all but the four message-less collect-failure records also carry a Message.
 * Consumers can tell the records apart by the set of Notifications interfaces each one implements.
 * Records compare by value, so two instances of the same type with equal properties are equal.
 */
using System;
using System.Net;

namespace PELDARIX.Edge.EventNotification.Definition
{
    /// <summary>
    /// This is the only record here that does not implement IEventNotificationDebug. Code that
    /// selects notifications by that interface will therefore never match it.
    /// </summary>
    public record DeviceNotFound(DateTime DateTime, EndPoint EndPoint, string Message) : Notifications.IEventNotification,
        Notifications.IEventNotificationForDevice, Notifications.IEventNotificationMessage;

    #region Ping

    #region Events
    /// <summary>
    /// PingOkEventNotification Event event
    /// Event: 1.0 Ping OK EndPoint UP: <EndPoint> Time:<yyyy-MM-dd HH:mm:ss.ff> MMs
    /// </summary>
    public record PingOkEventNotification(DateTime DateTime, EndPoint EndPoint, string Message) : Notifications.IEventNotification,
        Notifications.IEventNotificationForDevice, Notifications.IEventNotificationMessage, Notifications.IEventNotificationDebug;

    /// <summary>
    /// PingFailEventNotification Event event
    /// Event: 1.1 Ping FAIL EndPoint Down <EndPoint> Time:<yyyy-MM-dd HH:mm:ss.ff>  (IPStatus-TimedOut)
    /// </summary>
    public record PingFailEventNotification(DateTime DateTime, EndPoint EndPoint, string Message) : Notifications.IEventNotification,
        Notifications.IEventNotificationForDevice, Notifications.IEventNotificationMessage, Notifications.IEventNotificationDebug;
    #endregion
    #endregion
    #region Collection

    #region Events

    /// <summary>
    /// CollectOkEventNotification Event event
    ///  2.0 Collect OK EndPoint <EndPoint> Time:<DateTime>
    /// </summary>
    public record CollectOkEventNotification(DateTime DateTime, EndPoint EndPoint, string Message) :
        Notifications.IEventNotification,  Notifications.IEventNotificationForDevice,
        Notifications.IEventNotificationMessage, Notifications.IEventNotificationDebug;

    /// <summary>
    /// 2.1 CollectFail EndPoint <EndPoint> Time:<DateTime>
    /// </summary>
    public record CollectFailPingEventNotification(DateTime DateTime, EndPoint EndPoint) : Notifications.IEventNotification,
        Notifications.IEventNotificationForDevice, Notifications.IEventNotificationDebug
    {
    }

    /// <summary>
    /// Like the other collect-failure records without a Message, this one holds only the time and
    /// the endpoint. Record equality also compares the runtime type, so a ping failure and a
    /// discovery failure with the same time and endpoint are not equal.
    /// </summary>
    public record CollectFailDiscoveryEventNotification(DateTime DateTime, EndPoint EndPoint) : Notifications.IEventNotification,
        Notifications.IEventNotificationForDevice, Notifications.IEventNotificationDebug
    {
    }

    /// <summary>
    /// This record and the next one have identical positional members and interfaces. Only their
    /// type tells them apart, so consumers must match on the concrete type to distinguish them.
    /// </summary>
    public record CollectFailTriggerEventNotification(DateTime DateTime, EndPoint EndPoint) : Notifications.IEventNotification, Notifications.IEventNotificationForDevice, Notifications.IEventNotificationDebug
    {
    }
    public record CollectFailOnTriggerEventNotification(DateTime DateTime, EndPoint EndPoint) : Notifications.IEventNotification, Notifications.IEventNotificationForDevice, Notifications.IEventNotificationDebug
    {
    }

    /// <summary>
    /// 2.2 CollectFail <EndPoint> Time:<DateTime> (<Message>)
    /// </summary>
    public record CollectFailEventNotification(DateTime DateTime, EndPoint EndPoint, string Message) : Notifications.IEventNotification,
        Notifications.IEventNotificationForDevice, Notifications.IEventNotificationMessage, Notifications.IEventNotificationDebug
    {
    }

    #endregion
    #endregion
    #region Device

    #region Events

    /// <summary>
    /// DeviceMessageEventNotification Event event
    /// Event: 3.0 Message IP:<EndPoint> Time:<DateTime> (Message)  
    /// </summary>
    public record DeviceMessageEventNotification(DateTime DateTime, EndPoint EndPoint, string Message) : Notifications.IEventNotification,
        Notifications.IEventNotificationForDevice, Notifications.IEventNotificationMessage, Notifications.IEventNotificationDebug;

    #endregion
    #endregion
}
