/*
 * Empty response for a DcaInfo put; it carries no data.
 */
namespace PELDARIX.Edge.Api.Definition
{
    public class PutDcaInfoResponse
    {
        public PutDcaInfoResponse()
        {
        }
    }
}
