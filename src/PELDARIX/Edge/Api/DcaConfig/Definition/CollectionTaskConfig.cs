namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	/// <summary>
	/// Inherits TaskConfig defaults unchanged. Its MaxEndPointsPerQuery default of 100 is a tenth
	/// of DiscoveryTask's 1000.
	/// </summary>
	public class CollectionTaskConfig : TaskConfig
	{
		#region public static string SectionName = "CollectionTask"

		public static string SectionName = "CollectionTask";

		#endregion public static string SectionName = "CollectionTask"

		/// <summary>
		/// Maximum number of endpoints that we will request per 'collection query'
		///
		/// This is capped at 100,000 minus the 64 byte overhead.
		/// </summary>
		public int MaxEndPointsPerQuery { get; set; } = 100;

		/// <summary>
		/// Constructor
		/// </summary>
		public CollectionTaskConfig()
		{
		}
	}
}
