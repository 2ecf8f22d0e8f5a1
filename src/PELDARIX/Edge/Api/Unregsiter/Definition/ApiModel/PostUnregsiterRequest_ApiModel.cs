/*
 * Converts between a request object holding a DcaIdentifiers_ApiModel and the
 * PostUnregsiterRequest model, handing the identifier conversion to DcaIdentifiers_ApiModel in
 * both directions.
 */
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Common;

namespace PELDARIX.Edge.Api.Unregsiter.Definition.ApiModel
{
    public class PostUnregsiterRequest_ApiModel
    {
        /// <summary>
        /// Starts as a new instance so ToModel can dereference it without a null check, unless a
        /// caller sets it to null.
        /// </summary>
        public DcaIdentifiers_ApiModel DcaIdentifiers { get; set; } = new DcaIdentifiers_ApiModel();

        public PostUnregsiterRequest ToModel()
        {
            return new PostUnregsiterRequest
            (
                dcaIdentifiers: this.DcaIdentifiers.ToModel()
            );
        }

        /// <summary>
        /// Reads value.DcaIdentifiers directly, so passing a null value throws a
        /// NullReferenceException.
        /// </summary>
        public static PostUnregsiterRequest_ApiModel FromModel(PostUnregsiterRequest value)
        {
            return new PostUnregsiterRequest_ApiModel()
            {
                DcaIdentifiers = DcaIdentifiers_ApiModel.FromModel(value.DcaIdentifiers)
            };
        }
    }
}
