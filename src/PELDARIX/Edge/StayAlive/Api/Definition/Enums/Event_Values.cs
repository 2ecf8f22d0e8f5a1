using System;

namespace PELDARIX.Edge.StayAlive.Api.Definition.Enums
{
    /// <summary>
    /// Event codes are grouped by range, with the hundreds or thousands digit marking the category;
    /// new codes should go inside the range of their group so the grouping holds.
    /// </summary>
    public enum Event_Values
    {
        /// <summary>
        /// 0 - index access only
        /// </summary>
        Not_Defined = 0,

        #region Discovery - 10s

        /// <summary>
        /// 10 - Force DCA discover request , runs the discover every asked number of seconds.  If the collect is busy the request will be ignored.
        /// </summary>
        ForceDiscoverAll = 10,

        /// <summary>
        /// 11 - Force DCA discover Range request , runs the discover to the requested range, if the collect is busy the request will be ignored.
        /// </summary>
        ForceDiscoverRange = 11,

        #endregion

        #region Collection - 20s

        /// <summary>
        /// 20 - Force DCA collect request , runs the collect every asked number of seconds.  If the collect is busy the request will be ignored.
        /// </summary>
        ForceCollectAll = 20,

        /// <summary>
        /// 21 - Force DCA collect request to a device IP range, if the collect is busy the request will be ignored.
        /// </summary>
        ForceCollectRange = 21,

        /// <summary>
        /// 22 - Force DCA collect request to a specific device IP, if the collect is busy the request will be ignored. This will run regardless of last ignore settings.
        /// </summary>
        ForceCollectDevice = 22,

        /// <summary>
        /// 23 - Triggered by change of device types in AE table. Allows for immediate collection of new OIDs.
        /// </summary>
        DeviceTypeChanged = 23,

        #endregion

        #region Walk - 30s

        /// <summary>
        /// 30 - Force Walk request, runs a full walk to retrieve all OIDs from device.
        /// </summary>
        Walk = 30,

        #endregion

        #region Collect HTTP - 50s

        /// <summary>
        /// 50 - Force HTTP collect request , runs the http collect every asked number of seconds.  If the collect is busy the request will be ignored.
        /// </summary>
        CollectHttp = 50,

        #endregion

        #region Load - 100s

        /// <summary>
        /// 100 - Load Settings Request, loads Service Settings from DCA database.
        /// </summary>
        LoadSettings = 100,

        /// <summary>
        /// 101 - Load Device Ranges Request, refreshes Device Ranges for Discover and Collection schedules.
        /// </summary>
        LoadRanges = 101,

        /// <summary>
        /// 102 - Load Device Types Request, refreshes Device Types used for discovery and collection process.
        /// </summary>
        LoadDeviceType = 102,

        /// <summary>
        /// 103 - Load Standard OIDS Request, refreshes OIDS used for discovery and collection process.
        /// </summary>
        LoadStandardOids = 103,

        #endregion

        #region Seed - 200s

        /// <summary>
        /// 200 - Seed Device Type Request, seeds new Device Types from EWS - this will overwite seeded devices with device specific device types.
        /// </summary>
        SeedDeviceTypes = 200,

        /// <summary>
        /// 201 - Seed Devices Request, seeds new Devices from EWS.
        /// </summary>
        SeedDevices = 201,

        #endregion

        #region   Send - 300s

        /// <summary>
        /// 300 - Force Send Batch Request.
        /// </summary>
        ForceSendBatch = 300,

        #endregion

        #region Event Notification - 400s

        /// <summary>
        /// 400 - Set Event Notification Request, sets Target Url(event notification listener) and timeout values in seconds (H:M:S).
        /// </summary>
        SetEventNotification = 400,

        /// <summary>
        /// 401 - Clear Event Notification Request, target url is unset from EN database table.
        /// </summary>
        ClearEventNotification = 401,

        /// <summary>
        /// 402 - Clear ALL Event Notification Request, request is sent to all DCA instances that have been set to subsribe to event notifications for a 
        /// resource.This is different to Stop out it does not stop anything running only removes the target url from the list.
        /// </summary>
        ClearAllEventNotification = 402,

        #endregion

        #region Log - 2000s

        /// <summary>
        /// 2000 - Request to Upload Logs to target URL, Logs are compressed and encrypted then uploaded to a target URL, the request needs to supply the URL or if empty 
        /// DCA will use the last URL given.
        /// </summary>
        SendLogs = 2000,

        /// <summary>
        /// 2010 - Request to Clear Logs
        /// </summary>
        ClearLogs = 2010,

        /// <summary>
        /// 2020 - Request to Set Log Levels; Double, comma, or character separated integers representing each Log Type. 1 = true, 0 = false.
        /// For example: Debug=1,Message=1,Warning=0,Error=0,Info=1 EF_Debug=1,Packet=1,EF_Info=0,EF_Error=0,EF_Warning=0 WALK=1,Collect=0,Packet=1,Shutdown=0,Internal=1,Marker=0
        /// If a value is not set, the previous value will be reused.
        /// </summary>
        SetLogLevels = 2020,

        /// <summary>
        /// 2030 - Request to Reset Log Levels back to default.
        /// </summary>
        ResetLogLevels = 2030,

        #endregion

        #region Send - 2100s

        /// <summary>
        /// 2100 - Request to Send Settings to BCT. The Target URL must be included in the TaskPayload.
        /// </summary>
        SendSettings = 2100,

        #endregion

        #region Config - 2200s

        /// <summary>
        /// 2200 - Request to Load New Config.
        /// </summary>
        SendConfig = 2200,

        #endregion

        #region EWS Commands - 3000s

        /// <summary>
        /// 3000 - Remote EWS.
        /// </summary>
        RemoteEWS = 3000,

        /// <summary>
        /// 3100 - Reboot Device.
        /// </summary>
        RebootDevice = 3100,

        /// <summary>
        /// 3200 - Update Firmware.
        /// </summary>
        UpdateFirmware = 3200,

        /// <summary>
        /// 3300 - Send Command.
        /// </summary>
        SendCommand = 3300,

        #endregion

        #region DB Reset - 5000s

        /// <summary>
        /// 5000 - Reset DB
        /// </summary>
        ResetDB = 5000,

        #endregion

        #region Service - 6000s

        /// <summary>
        /// 6000 - Service Restart
        /// </summary>
        ServiceRestart = 6000,

        /// <summary>
        /// 6100 - Service Restart with DB Reset
        /// </summary>
        ServiceRestartDBReset = 6100,

        #endregion
    }
}
