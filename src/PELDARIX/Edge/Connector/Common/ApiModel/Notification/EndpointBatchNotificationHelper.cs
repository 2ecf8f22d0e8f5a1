/*
 * Packs a list of batch notification models into a TransferObject_ApiModel and unpacks it again.
 * Writing serializes the list with System.Text.Json. It then either stores the text as is or
 * compresses it to Base64 through Base64CompressionHelper, and tags the result with the matching
 * TransferEncoding. Reading checks that tag, reverses the same steps, and returns null instead of
 * throwing when the encoding is unknown.
 */
using WELTERIX.Tools.Compression;
using System.Collections.Generic;
using System.Text.Json;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class EndpointBatchNotificationHelper
    {
        private static string ToJson(List<EndpointBatchNotification_ApiModel> endpointBatchNotifications)
        {
            // Null properties are left out of the JSON. On reading, those absent properties keep
            // their initializer defaults.
            var options = new JsonSerializerOptions()
            {
                IgnoreNullValues = true
            };
            return JsonSerializer.Serialize<List<EndpointBatchNotification_ApiModel>>(endpointBatchNotifications, options);
        }

        private static List<EndpointBatchNotification_ApiModel> FromJson(string jsonString)
        {
            // Uses the default options, so property names must match case exactly, as they do in
            // text written by ToJson. A JSON null yields a null list.
            return JsonSerializer.Deserialize<List<EndpointBatchNotification_ApiModel>>(jsonString);
        }

        public static TransferObject_ApiModel ToTransferObjectJson(List<EndpointBatchNotification_ApiModel> endpointBatchNotifications)
        {
            return new TransferObject_ApiModel()
            {
                Value = ToJson(endpointBatchNotifications),
                Encoding = TransferEncoding.AsJson
            };
        }

        public static TransferObject_ApiModel ToTransferObjectJsonZipped64(List<EndpointBatchNotification_ApiModel> endpointBatchNotifications)
        {
            string jsonString = ToJson(endpointBatchNotifications);
            string zippedBatch64 = Base64CompressionHelper.ZipBase64(jsonString);

            return new TransferObject_ApiModel()
            {
                Value = zippedBatch64,
                Encoding = TransferEncoding.AsJsonZipped64
            };
        }

        public static TransferObject_ApiModel ToTransferObject(List<EndpointBatchNotification_ApiModel> endpointBatchNotifications, TransferEncoding encoding)
        {
            switch (encoding)
            {
                case TransferEncoding.AsJson:
                    return ToTransferObjectJson(endpointBatchNotifications);
                case TransferEncoding.AsJsonZipped64:
                    return ToTransferObjectJsonZipped64(endpointBatchNotifications);
                default:
                    // Only the two listed encodings are accepted here, and any other value throws.
                    // FromTransferObject returns null for the same input instead.
                    throw new System.Exception(string.Format("Invalid encoding {0}", encoding));
            }
        }

        public static List<EndpointBatchNotification_ApiModel> FromTransferObject(TransferObject_ApiModel transferObject)
        {
            if (transferObject.Encoding == TransferEncoding.AsJson)
            {
                return FromJson(transferObject.Value);
            }
            else if (transferObject.Encoding == TransferEncoding.AsJsonZipped64)
            {
                string unzipped = Base64CompressionHelper.UnzipBase64(transferObject.Value);
                // A null from UnzipBase64 becomes a null list rather than an exception, so callers
                // must check the result for null.
                if (unzipped == null)
                {
                    return null;
                }
                return FromJson(unzipped);
            }
            else
            {
                return null;
            }
        }
    }
}
