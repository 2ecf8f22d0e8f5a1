/*
 * Mirrors the logger's put-log response model, copying its single Message value across in both
 * directions.
 */
using Model = PELDARIX.Edge.Api.Logger.Definition.PutDcaLogResponse;

namespace PELDARIX.Edge.Api.Logger.Definition.ApiModel
{
    public class PutDcaLogResponse
    {
        public string Message { get; set; }

        public Model ToModel()
        {
            return new Model(
                Message
                );
        }

        public static PutDcaLogResponse FromModel(Model value)
        {
            // A null value argument throws NullReferenceException here.
            return new PutDcaLogResponse
            {
                Message = value.Message
            };
        }
    }
}
