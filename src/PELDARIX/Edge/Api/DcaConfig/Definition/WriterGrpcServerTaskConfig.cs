/*
 * gRPC writer server task settings; the constructor cuts the inherited 15-second TaskDelay to 100
 * milliseconds and leaves the other TaskConfig defaults unchanged.
 */
using System;
namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	public class WriterGrpcServerTaskConfig : TaskConfig
	{
		#region public static string SectionName = "WriterGrpcServerTask"

		public static string SectionName = "WriterGrpcServerTask";

		#endregion public static string SectionName = "WriterGrpcServerTask"


		/// <summary>
		/// Constructor
		/// </summary>
		public WriterGrpcServerTaskConfig()
		{
			TaskDelay = TimeSpan.FromMilliseconds(100);
		}
	}
}
