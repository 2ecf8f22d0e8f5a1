/*
 * Root settings object that gathers global intervals, logging, firmware, per-task, feature,
 * batching-logger and SNMP callback client options into one tree. Every property starts as a fresh
 * default instance, so a newly built object can be read at any depth without null checks unless a
 * caller assigns null.
 */
using PELDARIX.Edge.Logging.Batching.Definition;
using WELTERIX.SNMP.CallbackClient.Options.Definition;

namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
    public class DcaConfiguration
    {
        #region Global Intervals, Storage limits, Timeouts, etc.

        public DefaultIntervals DefaultIntervals { get; set; } = new DefaultIntervals();
		public LoggingConfig Logging { get; set; } = new LoggingConfig();
		public FirmwareConfig Firmware { get; set; } = new FirmwareConfig();

        #endregion Global Intervals, Storage limits, Timeouts, etc.

        #region Tasks

        /// <summary>
        /// Five of these sections derive from TaskConfig and share its LogStatistics, MaxTasks and
        /// TaskDelay. NotificationBatch and StatusBatch do not derive from it and declare their own
        /// TaskDelay.
        /// </summary>
        public DiscoveryTaskConfig DiscoveryTask { get; set; } = new DiscoveryTaskConfig();
        public CollectionTaskConfig CollectionTask { get; set; } = new CollectionTaskConfig();
        public NotificationBatchConfig NotificationBatch { get; set; } = new NotificationBatchConfig();
        public StatusBatchConfig StatusBatch { get; set; } = new StatusBatchConfig();
        public WriterGrpcServerTaskConfig WriterGrpcServerTask { get; set; } = new WriterGrpcServerTaskConfig();
		public FwUpdateTaskServiceConfig FwUpdateTask { get; set; } = new FwUpdateTaskServiceConfig();
        public WalkTaskConfig WalkTask { get; set; } = new WalkTaskConfig();

        #endregion Tasks

        #region Features

        public FeaturesConfig Features { get; set; } = new FeaturesConfig();
        #endregion Features

        #region Logging

		public BatchingLoggerOptions BatchingLogger { get; set; } = new BatchingLoggerOptions();

		#endregion Logging

		#region Connectors

		public SnmpCallbackClient2Options SnmpCallbackClient { get; set; } = new SnmpCallbackClient2Options();

		#endregion Connectors
    }
}
