/*
 * Holds gRPC settings under the "GrpcConfig" section; EdgeWriter defaults to 33324.
 */
namespace PELDARIX.Edge.Install.Definitions.Configuration
{
    public class GrpcConfig
    {
        public static string SectionName = "GrpcConfig";

        public int EdgeWriter { get; set; } = 33324;
    }
}
