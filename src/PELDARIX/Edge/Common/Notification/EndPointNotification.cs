/*
 * Base notification holding an endpoint result; EMPTY is an EndPointNotificationEmtpy instance,
 * and NotificationMessage tells the kinds apart by runtime subtype.
 */
using PELDARIX.Edge.Common.Result;
namespace PELDARIX.Edge.Common.Notification
{
    public class EndPointNotification
    {
        public EndPointNotification(EndPointNotificationResult endPointNotificationResult)
        {
            EndPointNotificationResult = endPointNotificationResult;
        }

        public static EndPointNotification EMPTY = new EndPointNotificationEmtpy();
        public EndPointNotificationResult EndPointNotificationResult { get; }
    }
    /// <summary>
    /// Subtype that marks the empty case and is always built on EndPointNotificationResult.EMPTY.
    /// </summary>
    public class EndPointNotificationEmtpy : EndPointNotification
    {
        public EndPointNotificationEmtpy() : base(EndPointNotificationResult.EMPTY)
        {
        }
    }
}
