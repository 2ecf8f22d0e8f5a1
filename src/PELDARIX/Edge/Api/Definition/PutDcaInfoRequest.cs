/*
 * Wraps one DcaInfo for a put request and compares by reference, not by content.
 */
using PELDARIX.Edge.Api.Definition;

namespace PELDARIX.Edge.Api.Definition
{
    public class PutDcaInfoRequest
    {
        public PutDcaInfoRequest(DcaInfo dcaInfo)
        {
            DcaInfo = dcaInfo;
        }

        public DcaInfo DcaInfo { get; }
    }
}
