/*
 * Maps an ICollectHttpReply to and from a JSON shape where success is encoded only by whether
 * LfpData is present: a non-null LfpData means an OK reply carrying LFP data, and an absent one
 * means failure.
 */
using System.Text.Json.Serialization;
using PELDARIX.Edge.Collector.HTTP.Definition;
using PELDARIX.Edge.Collector.HTTP.LFP.Definition.ApiModel;

namespace PELDARIX.Edge.Collector.HTTP.ApiModel;

public class CollectHttpReply_ApiModel
{
    public LfpData_ApiModel? LfpData { get; set; }

    public ICollectHttpReply ToModel()
    {
        var lfp = LfpData;
        return lfp is not null
            ? new CollectHttpReplyOk<LFP.Definition.LfpData>(lfp.ToModel())
            : new CollectHttpReplyFail();
    }

    public static CollectHttpReply_ApiModel FromModel(ICollectHttpReply reply)
    {
        var reply_ = new CollectHttpReply_ApiModel();

        // Any other reply, including CollectHttpReplyFail, leaves LfpData null, which ToModel
        // reads back as a failure.
        if (reply is CollectHttpReplyOk<LFP.Definition.LfpData> data)
            reply_.LfpData = LfpData_ApiModel.FromModel(data.Data);
        
        return reply_;
    }
}
