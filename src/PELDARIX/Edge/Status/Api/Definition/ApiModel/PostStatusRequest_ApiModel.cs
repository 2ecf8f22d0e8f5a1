/*
 * Converts a status post request between its API shape and the domain model, carrying only the
 * batch status notification; the response shape has no fields.
 */
using PELDARIX.Edge.Status.Definition.ApiModel;

namespace PELDARIX.Edge.Status.Api.Definition.ApiModel
{
    public class PostStatusResponse_ApiModel
    {
    }
    public class PostStatusRequest_ApiModel
    {
        /// <summary>
        /// Starts as a new instance so ToModel has an object to convert when none was set.
        /// </summary>
        public BatchStatusNotification_ApiModel BatchStatusNotification { get; set; } = new BatchStatusNotification_ApiModel();

        public PostStatusRequest ToModel()
        {
            return new PostStatusRequest(
                BatchStatusNotification.ToModel());
        }

        public static PostStatusRequest_ApiModel FromModel(PostStatusRequest value)
        {
            return new PostStatusRequest_ApiModel
            {
                BatchStatusNotification = BatchStatusNotification_ApiModel.FromModel(value.BatchStatusNotification),
            };
        }
    }
}
