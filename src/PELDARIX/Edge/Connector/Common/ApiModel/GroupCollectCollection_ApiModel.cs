/*
 * Converts a list of group collection API models to the model's collection and back, one element
 * at a time through GroupCollect_ApiModel. An empty list gives an empty collection, and the list
 * follows the collection's enumeration order.
 */
using System.Collections.Generic;
using System.Linq;
using PELDARIX.Edge.Collector;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Connector.Common.ApiModel
{
  public class GroupCollectCollection_ApiModel
  {
    public List<GroupCollect_ApiModel> GroupCollects { get; set; } = new List<GroupCollect_ApiModel>();

    public IHashSetCollection<IGroupCollect> ToModel()
    {
      return new HashSetCollection<IGroupCollect>(from p in GroupCollects select p.ToModel());
    }

    public static GroupCollectCollection_ApiModel FromModel(IHashSetCollection<IGroupCollect> value)
    {
      return new GroupCollectCollection_ApiModel
      {
        GroupCollects = (from p in value select GroupCollect_ApiModel.FromModel(p)).ToList()
      };
    }
  }
}
