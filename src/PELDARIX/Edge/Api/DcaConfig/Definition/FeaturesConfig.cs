namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
    /// <summary>
    /// Every switch defaults to true, so configuration that leaves a key out keeps that feature on.
    /// Only an explicit false turns it off.
    /// </summary>
    public class FeaturesConfig
    {
        public static string SectionName = "Features";

        /// <summary>
        /// Is device discovery enabled?
        /// </summary>
        public bool DiscoveryEnabled { get; set; } = true;

        /// <summary>
        /// Is device collection enabled?
        /// </summary>
        public bool CollectionEnabled { get; set; } = true;

        /// <summary>
        /// Will ranging work with only LocalIPv4 and no service configured ?
        /// </summary>
        public bool RangeFromLocalIPv4 { get; set; } = true;

        /// <summary>
        /// StayAlive
        /// </summary>
        public bool StayAliveEnabled { get; set; } = true;

        /// <summary>
        /// AutoUpdate
        /// </summary>
        public bool AutoUpdateEnabled { get; set; } = true;

		/// <summary>
		/// Will DCA bring up our little web UI
		/// </summary>
		public bool HostWebUI { get; set; } = true;

		/// <summary>
		/// Is device walk enabled?
		/// </summary>
		public bool WalkEnabled { get; set; } = true;


    }
}
