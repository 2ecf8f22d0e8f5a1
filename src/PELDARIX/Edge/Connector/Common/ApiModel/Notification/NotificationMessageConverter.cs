/*
 * Newtonsoft.Json converter that reads and writes a NotificationMessage_ApiModel as an object with
 * two properties, NotificationType and Notification. Reading loads the whole object and uses the
 * NotificationType value to pick which EndPointNotification_ApiModel subclass to build from
 * Notification. It throws on a missing property, an unknown type or a null notification. Writing
 * emits both properties from the message. CreateSettings returns serializer settings with this
 * converter registered.
 */
using PELDARIX.Edge.Connector.Basic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class NotificationMessageConverter : JsonConverter<NotificationMessage_ApiModel>
    {
        public override NotificationMessage_ApiModel ReadJson(JsonReader reader, Type objectType, [AllowNull] NotificationMessage_ApiModel existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            JObject jobject = JObject.Load(reader);
            if (jobject == null) 
            { 
                throw new Exception("No JObject");
            }
            // Both properties are required and are looked up by exact, case-sensitive name. A
            // missing one throws before any conversion starts.
            JToken notificationType = jobject["NotificationType"];
            if (notificationType == null)
            {
                throw new Exception("No JToken named NotificationType");
            }
            JToken notificationObject = jobject["Notification"];
            if (notificationObject == null)
            {
                throw new Exception("No JToken named Notification");
            }

            // Goes through the passed serializer so the enum is read with its settings. This
            // converter only handles NotificationMessage_ApiModel, so these nested ToObject calls
            // never re-enter it.
            NotificationType notificationTypeValue = notificationType.ToObject<NotificationType>(serializer);
            EndPointNotification_ApiModel notification;
            switch (notificationTypeValue)
            {
                case NotificationType.EndPointOffline:
                    notification = notificationObject.ToObject<EndPointOfflineNotification_ApiModel>(serializer);
                    break;
                case NotificationType.EndPointOnline:
                    notification = notificationObject.ToObject<EndPointOnlineNotification_ApiModel>(serializer);
                    break;
                case NotificationType.CollectGroupNotChanged:
                    notification = notificationObject.ToObject<CollectGroupNotChangedNotification_ApiModel>(serializer);
                    break;
                case NotificationType.CollectGroupChanged:
                    notification = notificationObject.ToObject<CollectGroupChangedNotification_ApiModel>(serializer);
                    break;
                default:
                    throw new Exception("Unknown notificationtype");
            }
            // ToObject yields null when Notification holds a JSON null, and this check turns that
            // into an exception.
            if (notification == null)
            {
                throw new Exception("Unable to deserialize notification");
            }
            return new NotificationMessage_ApiModel()
            {
                NotificationType = notificationTypeValue,
                Notification = notification
            };
        }

        public override void WriteJson(JsonWriter writer, [AllowNull] NotificationMessage_ApiModel value, JsonSerializer serializer)
        {
            JObject jObject;
            if (value != null)
            {
                jObject = new JObject();
                jObject.Add("NotificationType", JToken.FromObject(value.NotificationType, serializer));
                // FromObject serializes the runtime subclass, so its extra fields are written.
                // NotificationType is written as stored and is not checked against that subclass.
                jObject.Add("Notification", JToken.FromObject(value.Notification, serializer));
            }
            else
            {
                jObject = new JObject();
                jObject.Add("NotificationType");
                jObject.Add("Notification");
            }
            jObject.WriteTo(writer);
        }

        public static JsonSerializerSettings CreateSettings()
        {
            // A new settings object is built on every call. Null properties are omitted when
            // writing.
            var settings = new JsonSerializerSettings()
            {
                Converters =
                 {
                     new NotificationMessageConverter()
                 },
                NullValueHandling = NullValueHandling.Ignore
            };
            return settings;
        }
    }
}
