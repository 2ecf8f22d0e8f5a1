/*
 * Bundles one status, one usage and a list of accounting entries, each mapped by its own ApiModel,
 * so conversion recurses down to XmlContent and Hash.
 */
using System.Collections.Generic;
using System.Linq;

namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition.ApiModel;

public class LfpData_ApiModel
{
    public static LfpData_ApiModel FromModel(LfpData value)
    {
        return new LfpData_ApiModel()
        {
            Accounting = value.Accountings.Select(p => LfpAccounting_ApiModel.FromModel(p)).ToList(),
            Status = LfpStatus_ApiModel.FromModel(value.Status),
            Usage = LfpUsage_ApiModel.FromModel(value.Usage),
        };
    }

    public LfpData ToModel()
    {
        return new(this.Status.ToModel(), this.Usage.ToModel(), this.Accounting.Select(p => p.ToModel()).ToList());
    }

    public LfpStatus_ApiModel Status { get; set; } = new LfpStatus_ApiModel();
    public LfpUsage_ApiModel Usage { get; set; } = new LfpUsage_ApiModel();
    public List<LfpAccounting_ApiModel> Accounting { get; set; } = new List<LfpAccounting_ApiModel>();
}
