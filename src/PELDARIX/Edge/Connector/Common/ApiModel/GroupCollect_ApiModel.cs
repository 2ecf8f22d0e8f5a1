/*
 * Maps group collection definitions between API models and the collector model in two shapes. In
 * the first shape a group's on-trigger part nests full request collections and further groups, so
 * conversion recurses through OnTriggerDetails_ApiModel and GroupCollectCollection_ApiModel. The
 * second shape uses V2 identity, trigger and on-trigger models, and its on-trigger model writes
 * requests compactly as string lists, while its nested groups still use the first shape. The
 * remaining classes carry an identity with a send time and a trigger's request list. Each ToModel
 * has a FromModel mirror that a new field must join.
 */
using System.Collections.Generic;
using System.Linq;
using PELDARIX.Edge.Collector;
using PELDARIX.Edge.Collector.ApiModel;
using PELDARIX.Edge.Collector.Definition;
using PELDARIX.Edge.Collector.HTTP.LFP.Definition;
using PELDARIX.Edge.Collector.SNMP;
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using PELDARIX.Edge.Collector.SNMP.Definition;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Connector.Common.ApiModel
{
  public class GroupCollect_ApiModel
  {
    public CollectGroupIdentityDetails_ApiModel Identity { get; set; } = new CollectGroupIdentityDetails_ApiModel();
    public TriggerDetails_ApiModel Trigger { get; set; } = new TriggerDetails_ApiModel();
    public OnTriggerDetails_ApiModel OnTrigger { get; set; } = new OnTriggerDetails_ApiModel();
    public TriggerSchedule_ApiModel DefaultSchedule { get; set; } = new TriggerSchedule_ApiModel();

    /// <summary>
    /// Each part converts itself, and the four results go to GroupCollect's constructor in
    /// identity, trigger, on-trigger, schedule order.
    /// </summary>
    public IGroupCollect ToModel()
    {
      return new GroupCollect(Identity.ToModel(), Trigger.ToModel(), OnTrigger.ToModel(), DefaultSchedule.ToModel());
    }

    public static GroupCollect_ApiModel FromModel(IGroupCollect value)
    {
      return new GroupCollect_ApiModel
      {
        Identity = CollectGroupIdentityDetails_ApiModel.FromModel(value.Identity),
        Trigger = TriggerDetails_ApiModel.FromModel(value.Trigger),
        OnTrigger = OnTriggerDetails_ApiModel.FromModel(value.OnTrigger),
        DefaultSchedule = TriggerSchedule_ApiModel.FromModel(value.DefaultSchedule)
      };
    }

    public override string ToString()
    {
      // The default schedule is left out of this text.
      return Identity.ToString() + " " + Trigger.ToString() + " " + OnTrigger.ToString();
    }
  }

  public class GroupCollect_ApiModel_V2
  {
    public CollectGroupIdentityDetails_ApiModel_V2 Identity { get; set; } = new CollectGroupIdentityDetails_ApiModel_V2();
    public TriggerDetails_ApiModel_V2 Trigger { get; set; } = new TriggerDetails_ApiModel_V2();
    public OnTriggerDetails_ApiModel_V2 OnTrigger { get; set; } = new OnTriggerDetails_ApiModel_V2();
    public TriggerSchedule_ApiModel DefaultSchedule { get; set; } = new TriggerSchedule_ApiModel();

    /// <summary>
    /// Works like the first shape but with the V2 part models. DefaultSchedule uses the shared
    /// schedule model in both shapes.
    /// </summary>
    public IGroupCollect ToModel()
    {
      return new GroupCollect(Identity.ToModel(), Trigger.ToModel(), OnTrigger.ToModel(), DefaultSchedule.ToModel());
    }

    public static GroupCollect_ApiModel_V2 FromModel(IGroupCollect value)
    {
      return new GroupCollect_ApiModel_V2
      {
        Identity = CollectGroupIdentityDetails_ApiModel_V2.FromModel(value.Identity),
        Trigger = TriggerDetails_ApiModel_V2.FromModel(value.Trigger),
        OnTrigger = OnTriggerDetails_ApiModel_V2.FromModel(value.OnTrigger),
        DefaultSchedule = TriggerSchedule_ApiModel.FromModel(value.DefaultSchedule)
      };
    }

    public override string ToString()
    {
      return Identity.ToString() + " " + Trigger.ToString() + " " + OnTrigger.ToString();
    }
  }

  /// <summary>
  /// Pairs a group identity with a time, which is copied unchanged in both directions.
  /// </summary>
  public class GroupLastSendData_ApiModel
  {
    public CollectGroupIdentityDetails_ApiModel OidGroupIdentityDetails { get; set; } = new CollectGroupIdentityDetails_ApiModel();
    public System.DateTime Time { get; set; }

    public static GroupLastSendData_ApiModel FromModel(CollectGroupLastSendData model)
    {
      return new GroupLastSendData_ApiModel()
      {
        OidGroupIdentityDetails = CollectGroupIdentityDetails_ApiModel.FromModel(model.CollectGroupIdentityDetails),
        Time = model.Time,
      };
    }

    public CollectGroupLastSendData ToModel()
    {
      return new CollectGroupLastSendData(OidGroupIdentityDetails.ToModel(), Time);
    }
  }

  public class OnTriggerDetails_ApiModel
  {
    public CollectDetailsCollection_ApiModel CollectDetails { get; set; } = new CollectDetailsCollection_ApiModel();
    /// <summary>
    /// Each group listed here is itself a full GroupCollect_ApiModel, so nesting can go to any
    /// depth, and ToModel and FromModel recurse through it.
    /// </summary>
    public GroupCollectCollection_ApiModel OidGroups { get; set; } = new GroupCollectCollection_ApiModel();

    public IOnTriggerDetails ToModel()
    {
      return new GroupCollect.OnTriggerDetails(CollectDetails.ToModel(), OidGroups.ToModel());
    }

    public static OnTriggerDetails_ApiModel FromModel(IOnTriggerDetails value)
    {
      return new OnTriggerDetails_ApiModel
      {
        CollectDetails = CollectDetailsCollection_ApiModel.FromModel(value.CollectDetails),
        OidGroups = GroupCollectCollection_ApiModel.FromModel(value.GroupCollects)
      };
    }

    public override string ToString()
    {
      // Prints counts only, for example "OnTrigger[CollectDetails: 3, OidGroups: 1]".
      return string.Format(
          "OnTrigger[CollectDetails: {0}, OidGroups: {1}]",
          CollectDetails.CollectDetailsList.Count, OidGroups.GroupCollects.Count);
    }
  }

  public class OnTriggerDetails_ApiModel_V2
  {
    /// <summary>
    /// G and W hold compact OID strings for Get and SubTree requests. L holds one entry per LFP
    /// request; its text is never read, and only the count matters. Any of the lists may be null.
    /// </summary>
    public List<string> G { get; set; }
    public List<string> W { get; set; }
    public List<string> L { get; set; }

    /// <summary>
    /// Yields the G requests first, then W, then L. When a list is null, the null-conditional hands
    /// null to Create instead of a list.
    /// </summary>
    private IEnumerable<ICollectDetails> GetCollectDetails()
    {
      foreach (var l in HashSetCollection<ICollectDetails>.Create(G?.Select(p => (ICollectDetails)new CollectSnmpRequest(Oid_ApiModel.FromCompactStr(p), CollectKind_Values.Get)).ToList()))
        yield return l;
      foreach (var l in HashSetCollection<ICollectDetails>.Create(W?.Select(p => (ICollectDetails)new CollectSnmpRequest(Oid_ApiModel.FromCompactStr(p), CollectKind_Values.SubTree)).ToList()))
        yield return l;
      // Each L entry, whatever its text, becomes a new parameterless LFP request, so two entries
      // give two requests.
      foreach (var l in HashSetCollection<ICollectDetails>.Create(L?.Select(p => (ICollectDetails)new CollectLfpRequest()).ToList()))
        yield return l;
    }

    public List<GroupCollect_ApiModel> Groups { get; set; }
    /// <summary>
    /// A null Groups list gives an empty collection, so the compact form may leave it out.
    /// </summary>
    private IHashSetCollection<IGroupCollect> ToModel(List<GroupCollect_ApiModel> value)
    {
      return value != null ? new HashSetCollection<IGroupCollect>(from p in value select p.ToModel()) : new HashSetCollection<IGroupCollect>();
    }

    public IOnTriggerDetails ToModel()
    {
      return new GroupCollect.OnTriggerDetails(new HashSetCollection<ICollectDetails>(GetCollectDetails()), ToModel(Groups));
    }

    /// <summary>
    /// Only SNMP requests of kind Get or SubTree and LFP requests are written, because other
    /// request kinds have no list here. Empty lists become null: for example, two Get OIDs and
    /// nothing else give G with two strings, and W, L and Groups are null.
    /// </summary>
    public static OnTriggerDetails_ApiModel_V2 FromModel(IOnTriggerDetails value)
    {
      var g = value.CollectDetails.OfType<CollectSnmpRequest>().Where(p => p.Kind == CollectKind_Values.Get).Select(p => Oid_ApiModel.ToCompactStr(p.Oid)).ToList();
      var w = value.CollectDetails.OfType<CollectSnmpRequest>().Where(p => p.Kind == CollectKind_Values.SubTree).Select(p => Oid_ApiModel.ToCompactStr(p.Oid)).ToList();
      // LFP requests are written as empty strings, which keeps only their count.
      var l = value.CollectDetails.OfType<CollectLfpRequest>().Select(p => string.Empty).ToList();

      return new OnTriggerDetails_ApiModel_V2
      {
        G = g.Any() ? g : null,
        W = w.Any() ? w : null,
        L = l.Any() ? l : null,
        Groups = value.GroupCollects.Any() ? value.GroupCollects.Select(p => GroupCollect_ApiModel.FromModel(p)).ToList() : null
      };
    }

    public override string ToString()
    {
      return "OnTrigger]";
    }
  }
  /// <summary>
  /// Wraps the trigger's request collection. Unlike the on-trigger part, it holds no nested groups.
  /// </summary>
  public class TriggerDetails_ApiModel
  {
    public CollectDetailsCollection_ApiModel CollectDetails { get; set; } = new CollectDetailsCollection_ApiModel();

    public ITriggerDetails ToModel()
    {
      return new GroupCollect.TriggerDetails(CollectDetails.ToModel());
    }

    public static TriggerDetails_ApiModel FromModel(ITriggerDetails value)
    {
      return new TriggerDetails_ApiModel
      {
        CollectDetails = CollectDetailsCollection_ApiModel.FromModel(value.CollectDetails)
      };
    }

    public override string ToString()
    {
      // For example, "Trigger[CollectDetails: 2]" for two requests.
      return string.Format(
          "Trigger[CollectDetails: {0}]",
          CollectDetails.CollectDetailsList.Count);
    }
  }
}
