/*
 * Contract that checks collected request and reply sets against current values, yields change
 * sets, and records new values with a time.
 */
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Collector.HTTP.Definition;

public interface IDeviceStorageHttp
{
    bool AnyHttpChangeComparedToCurrentValues(IHashSetCollection<HttpRequestAndReply> collectHttpResults);
    IHashSetCollection<CollectHttpResultChange> GetHttpChangeCollection(IHashSetCollection<HttpRequestAndReply> values);
    IHashSetCollection<SingleCollectHttpResultWithDate> GetHttpCurrentValues(Func<SingleCollectHttpResultWithDate, bool> predicate);
    void SetCurrentValue(IHashSetCollection<HttpRequestAndReply> values, DateTime now);


    /// <summary>
    /// The result fits IDeviceStorageHttpFactory.Create, since DeviceStorageDataHttp implements
    /// IDeviceStorageDataHttp.
    /// </summary>
    DeviceStorageDataHttp GetDataToStore();
    DateTime? LastLfpCollect { get; set; }
}
