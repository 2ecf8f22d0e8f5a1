/*
 * Converts the connector's internal endpoint, notification, query, walk and SNMP protocol models
 * into the API model objects that are sent outward. Most overloads are named FromModel and call
 * each other, so a batch or walk request converts its nested devices, endpoints and notifications
 * by recursing through the matching overloads. The injected hostname resolver is the only state,
 * and it is read only when converting a DnsEndPoint. Batch and walk payloads are handed to helper
 * classes that encode them with a chosen TransferEncoding, and the parameterless overloads default
 * to AsJsonZipped64.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using WELTERIX.Hostname;
using WELTERIX.Hostname.Definition;
using PELDARIX.Edge.Collector.Definition;
using PELDARIX.Edge.Collector.SNMP.Definition;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef.ApiModel;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef;
using PELDARIX.Edge.Common;
using PELDARIX.Edge.Common.Definition;
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Edge.Connector.Common.ApiModel.Notification;
using PELDARIX.Edge.Connector.Common.ApiModel.Query;
using PELDARIX.Edge.Connector.Common.ApiModel.Result;
using PELDARIX.Edge.Connector.Common.Notification;
using PELDARIX.Edge.Connector.Common.Query;
using PELDARIX.Edge.Connector.Common.Result;
using PELDARIX.Edge.Connector.Common.Walk;
using PELDARIX.Edge.Collector.HTTP.Definition;
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using WELTERIX.Snmp.Enums;

namespace PELDARIX.Edge.Connector.Common.ApiModel;

public class ApiModelConverter : IApiModelConverter
{
    /// <summary>
    /// Looked up only when a DnsEndPoint is converted; all other conversions leave it untouched.
    /// </summary>
    private readonly IHostNameResolved _HostNameResolved;

    public ApiModelConverter(IHostNameResolved hostNameResolved)
    {
        _HostNameResolved = hostNameResolved;
    }

    /// <summary>
    /// Builds a converter with no resolver, so it supports every conversion except turning a
    /// DnsEndPoint into an address.
    /// </summary>
    public static IApiModelConverter CreateForTest()
    {
        return new ApiModelConverter(null);
    }

    /// <summary>
    /// The address string never carries a port, only the IP or host part.
    /// </summary>
    public EndPointAddress_ApiModel FromModel(EndPoint value)
    {
        // Plain IP endpoints have no host name, so DnsValue stays unset.
        if (value is IPEndPoint ip)
        {
            return new EndPointAddress_ApiModel { Value = ip.Address.ToString() };
        }
        if (value is DnsEndPoint dep)
        {
            var resolved = _HostNameResolved.ResolvedTo(dep);
            // When the resolver has no answer, the host name fills both fields, so Value may hold
            // a name rather than an IP.
            if (resolved is null)
            {
                return new EndPointAddress_ApiModel { Value = dep.Host, DnsValue = dep.Host };
            }
            return new EndPointAddress_ApiModel { Value = resolved.ToString()!, DnsValue = dep.Host };
        }
        // Already-resolved endpoints carry both parts themselves, so the resolver is skipped.
        if (value is DnsResolvedEndPoint drep)
        {
            return new EndPointAddress_ApiModel { Value = drep.IPEndPoint.Address.ToString(), DnsValue = drep.DnsHostname };
        }
        // Any other EndPoint subtype yields an empty address rather than an exception.
        return new EndPointAddress_ApiModel { Value = string.Empty };
    }

    /// <summary>
    /// The (int) casts drop fractional milliseconds. For example, a 1.5 s packet timeout becomes
    /// 1500, and 2.7 ms becomes 2.
    /// </summary>
    public EndPointDevice_ApiModel FromModel(IEndPointDevice value)
    {
        return new EndPointDevice_ApiModel { 
            EndPoint = FromModel(value.EndPoint),
            Protocol = Protocol_ApiModel.FromModel(value.Protocol),
            SnmpPacketTimeoutMSec = (int)value.SnmpOperationOptions.SnmpPacketTimeout.TotalMilliseconds,
            SnmpPingPacketTimeoutMSec = (int)value.SnmpOperationOptions.SnmpPingPacketTimeout.TotalMilliseconds
        };
    }

    /// <summary>
    /// Each notification detail goes through the NotificationDetails overload, keeping the source
    /// order in the list.
    /// </summary>
    public Notification.EndpointBatchNotification_ApiModel FromModel(EndpointBatchNotification value)
    {
        return new Notification.EndpointBatchNotification_ApiModel { EndpointDevice = FromModel(value.Device),
            Notifications = value.Notifications.Select(p => FromModel(p)).ToList()
        };
    }

    public Result.DeviceTypeCollectedResultV2_ApiModel FromModel(DeviceTypeCollectedResultV2 value)
    {
        return new Result.DeviceTypeCollectedResultV2_ApiModel {
            DcaIdentifiers = DcaIdentifiers_ApiModel.FromModel(value.DcaIdentifiers),
            EndPointDevice = FromModel(value.EndPoint),
            Result = Result.DeviceTypeCollectedResult_ApiModel.FromModel(value.Result)
        };
    }

    /// <summary>
    /// The DCA identifiers are flattened into three separate fields, and the account and database
    /// IDs are narrowed to int.
    /// </summary>
    public Result.EndPointNotificationResult_ApiModel FromModel(EndPointNotificationResult value)
    {
        return new Result.EndPointNotificationResult_ApiModel {
            DcaID = value.DcaIdentifiers.DcaInstanceID.Value,
            AccountID = (int)value.DcaIdentifiers.AccountID.Value,
            DatabaseID = (int)value.DcaIdentifiers.DatabaseID.Value,
            EndpointDevice = FromModel(value.EndpointDevice),
            NotificationTimestamp = value.NotificationTimestamp
        };
    }

    public Notification.CollectGroupChangedNotification_ApiModel FromModel(CollectGroupChangedNotification_OLD value)
    {
        return new Notification.CollectGroupChangedNotification_ApiModel {
            EndPointNotificationResult = FromModel(value.EndPointNotificationResult),
            OidGroupChangeResult = CollectGroupChangeResult_ApiModel.FromModel(value.CollectGroupChangeResult),
            LastTimeSend = value.LastTimeSend
        };
    }

    public Notification.CollectGroupNotChangedNotification_ApiModel FromModel(CollectGroupNotChangedNotification_OLD value)
    {
        return new Notification.CollectGroupNotChangedNotification_ApiModel {
            EndPointNotificationResult = FromModel(value.EndPointNotificationResult),
            OidGroupNotChangeResult = CollectGroupNotChangeResult_ApiModel.FromModel(value.OidGroupNotChangeResult)
        };
    }

    public Notification.EndPointOfflineNotification_ApiModel FromModel(EndPointOfflineNotification value)
    {
        return new Notification.EndPointOfflineNotification_ApiModel {
            EndPointNotificationResult = FromModel(value.EndPointNotificationResult)
        };
    }

    public Notification.EndPointOnlineNotification_ApiModel FromModel(EndPointOnlineNotification value)
    {
        return new Notification.EndPointOnlineNotification_ApiModel {
            DeviceTypeCollectedResult = Result.DeviceTypeCollectedResult_ApiModel.FromModel(value.DeviceTypeCollectedResult),
            EndPointNotificationResult = FromModel(value.EndPointNotificationResult)
        };
    }

    /// <summary>
    /// Dispatches on the runtime type to the matching typed overload. A new EndPointNotification
    /// subtype needs an arm both here and in GetType, or FromModel2 throws.
    /// </summary>
    private EndPointNotification_ApiModel FromModel_(EndPointNotification endPointNotification)
    {
        return endPointNotification switch
        {
            EndPointOfflineNotification eoNotification       => FromModel(eoNotification),
            EndPointOnlineNotification eonNotification       => FromModel(eonNotification),
            CollectGroupChangedNotification_OLD cgcNotification   => FromModel(cgcNotification),
            CollectGroupNotChangedNotification_OLD cgncNotification => FromModel(cgncNotification),
            _ => throw new Exception("Unknown endpointNotification")
        };
    }

    /// <summary>
    /// Supplies the type tag that lets the receiver pick the concrete notification class. It must
    /// agree with FromModel_ for the same input.
    /// </summary>
    private static NotificationType GetType(EndPointNotification endPointNotification)
    {
        return endPointNotification switch
        {
            EndPointOfflineNotification eoNotification => NotificationType.EndPointOffline,
            EndPointOnlineNotification eonNotification => NotificationType.EndPointOnline,
            CollectGroupChangedNotification_OLD cgcNotification => NotificationType.CollectGroupChanged,
            CollectGroupNotChangedNotification_OLD cgncNotification => NotificationType.CollectGroupNotChanged,
            _ => throw new Exception("Unknown endpointNotification")
        };
    }

    public Notification.NotificationMessage_ApiModel FromModel2(NotificationMessage value)
    {
        return new Notification.NotificationMessage_ApiModel {
            NotificationType = GetType(value.Notification),
            Notification = FromModel_(value.Notification)
        };
    }

    /// <summary>
    /// Wraps a single message in a request whose list always holds exactly one element.
    /// </summary>
    public Notification.PostNotificationMessagesRequest_ApiModel FromModel(NotificationMessage value)
    {
        return new Notification.PostNotificationMessagesRequest_ApiModel {
            NotificationMessages = new List<Notification.NotificationMessage_ApiModel>{FromModel2(value)}
        };
    }

    public Notification.CollectGroupChangedNotificationSimple_ApiModel FromModel(CollectGroupChangedNotification value)
    {
        return new Notification.CollectGroupChangedNotificationSimple_ApiModel {
            OidGroupChangeResult = CollectGroupChangeResult_ApiModel.FromModel(value.CollectGroupChangeResult),
            LastTimeSend = value.LastTimeSend
        };
    }

    public Notification.CollectGroupNotChangedNotificationSimple_ApiModel FromModel(CollectGroupNotChangedNotification value)
    {
        return new Notification.CollectGroupNotChangedNotificationSimple_ApiModel {
            OidGroupNotChangeResult = CollectGroupNotChangeResult_ApiModel.FromModel(value.CollectGroupNotChangeResult)
        };
    }

    public Query.FindGroupToCollectResponse_ApiModel FromModel(FindGroupsToCollectResponse value)
    {
        return new Query.FindGroupToCollectResponse_ApiModel {
            OidGroupCollects = GroupCollectCollection_ApiModel.FromModel(value.GroupsToCollectForDeviceType.GroupCollects),
            DeviceTypeID = value.GroupsToCollectForDeviceType.DeviceType.DeviceTypeID
        };
    }

    /// <summary>
    /// A null Changed or NotChanged part stays null instead of producing an empty object.
    /// </summary>
    public Notification.EndpointBatchNotification_ApiModel.NotificationDetails_ApiModel FromModel(EndpointBatchNotification.NotificationDetails value)
    {
        return new Notification.EndpointBatchNotification_ApiModel.NotificationDetails_ApiModel {
            NotificationTimestamp = value.NotificationTimestamp,
            Changed = value.Changed is not null ? FromModel(value.Changed) : null,
            NotChanged = value.NotChanged is not null ? FromModel(value.NotChanged) : null,
        };
    }

    public Query.FindStandardOidsResponse_ApiModel FromModel(FindStandardOidsResponse value)
    {
        return new Query.FindStandardOidsResponse_ApiModel { PingOid = Collector.SNMP.ApiModel.Oid_ApiModel.FromModel(value.PingOid),
            DiscoverOids = Collector.SNMP.ApiModel.OidCollection_ApiModel.FromModel(value.DiscoverOids),
            IdentifyOids = Collector.SNMP.ApiModel.OidCollection_ApiModel.FromModel(value.IdentifyOids),
        };
    }

    /// <summary>
    /// Converts every endpoint batch first, then encodes the whole list in one step. The result is
    /// stored as EndpointHistoriesCompressed, and the batch itself is never sent as a plain list.
    /// </summary>
    public Notification.PostBatchNotificationRequest_ApiModel FromModelWithEncoding(BatchNotification value, TransferEncoding encoding)
    {
        var endpointHistoriesCompressed = EndpointBatchNotificationHelper.ToTransferObject(value.Notifications.Select(p => FromModel(p)).ToList(), encoding);
        return new Notification.PostBatchNotificationRequest_ApiModel
        {
            SentAt = value.SentAt,
            AccountID = (int)value.DcaIdentifiers.AccountID.Value,
            DatabaseID = (int)value.DcaIdentifiers.DatabaseID.Value,
            DcaID = value.DcaIdentifiers.DcaInstanceID.Value,
            EndpointHistoriesCompressed = endpointHistoriesCompressed
        };
    }

    public Notification.PostBatchNotificationRequest_ApiModel FromModel(BatchNotification value) => FromModelWithEncoding(value, TransferEncoding.AsJsonZipped64);

    /// <summary>
    /// The walk result is converted to PduTagCollection_ApiModel and then encoded.
    /// </summary>
    public Notification.PostWalkNotificationRequest_ApiModel FromModelWithEncoding(WalkNotification value, TransferEncoding encoding)
    {
        var walkResultCompressed = WalkNotificationHelper.ToTransferObject(PduTagCollection_ApiModel.FromModel(value.WalkResult), encoding);
        // When the helper produces no encoded walk result, no request is built and null is
        // returned, so callers of both walk overloads must handle null.
        if (walkResultCompressed is null) return null;
        return new Notification.PostWalkNotificationRequest_ApiModel { 
            SentAt = value.SentAt,
            AccountID = (int)value.DcaIdentifiers.AccountID.Value,
            DatabaseID = (int)value.DcaIdentifiers.DatabaseID.Value,
            DcaID = value.DcaIdentifiers.DcaInstanceID.Value,
            EndPointDevice = FromModel(value.EndPointDevice),
            WalkIdentifiers = FromModel(value.WalkIdentifiers),
            WalkResultCompressed = walkResultCompressed
        };
    }

    public Notification.PostWalkNotificationRequest_ApiModel FromModel(WalkNotification value) => FromModelWithEncoding(value, TransferEncoding.AsJsonZipped64);



    public Walk.WalkIdentifiers_ApiModel FromModel(WalkIdentifiers model)
    {
        return new Walk.WalkIdentifiers_ApiModel { 
            RequestID = Walk.WalkRequestID_ApiModel.FromModel(model.RequestID),
            AccountID = AccountID_ApiModel.FromModel(model.AccountID),
            DeviceID = DeviceID_ApiModel.FromModel(model.DeviceID),
            DeviceTypeID = DeviceTypeID_ApiModel.FromModel(model.DeviceTypeID)
        };
    }

    public Notification.WalkRequestBasic_ApiModel FromModel(WalkRequestBasic model)
    {
        return new Notification.WalkRequestBasic_ApiModel { 
            IpAddress = model.IpAddress.ToString(),
            WalkIdentifiers = FromModel(model.WalkIdentifiers)
        };
    }

    /// <summary>
    /// The port is fixed at 161 whatever the protocol says.
    /// </summary>
    public Protocol_ApiModel FromModel(SnmpProtocol value)
    {
        // Only the details matching the version are filled. V1 and V2 fill V1V2, V3 fills V3, and
        // any other version leaves both null.
        return new Protocol_ApiModel { Version = value.VersionID,
            Port = 161,
            ProtocolID = ProtocolID_ApiModel.FromModel(value.ProtocolID),
            V1V2 = value.VersionID == ProtocolVersion_Values.V1 || value.VersionID == ProtocolVersion_Values.V2 ? V1V2Details_ApiModel.FromModel(value.ProtocolV1) : null,
            V3 = value.VersionID == ProtocolVersion_Values.V3 ? V3Details_ApiModel.FromModel(value.ProtocolV3) : null,
        };
    }
}
